/*
 * Turns file paths into other forms: a bare file name, a "CSV/" path with or without its
 * extension, or an absolute path under the Android app's external files folder. None of the
 * methods keep state.
 */
using Android.App;
using Microsoft.Xna.Framework;
using System;
using System.IO;
using System.Linq;

namespace GalvoVio.FileInOut
{
    public static class FilePathUtils
    {

        /*
        *    Strips away the subdirectories and returns file name with extension
        *    @param _originalFilePath the filepath to strip
        */
        public static string StripToFileNameOnly(string _originalFilePath)
        {
            // RemoveEmptyEntries drops empty pieces, so "a/b/" gives "b". A path that is empty or
            // holds only separators leaves no entries, and Last then throws.
            string[] subdirectories = _originalFilePath.Split(new string[] { "/", "\\" }, System.StringSplitOptions.RemoveEmptyEntries);
            return subdirectories.Last();
        }

        public static string GetFilePath_UnityWebPlayer(string fileName)
        {
            string path = fileName;
            string[] splitPath;
            // Only one separator is split on, and any '/' wins, so "a/b\\c.csv" yields the name
            // "b\\c.csv".
            if (path.Contains('/'))
            {
                splitPath = path.Split('/');
            }
            else
            {
                splitPath = path.Split('\\');
            }
            string CSVMainFilePath = "CSV/";
            // Keeps only the text before the first dot, so "Data/en.csv" becomes "CSV/en".
            path = splitPath[Enumerable.Count(splitPath) - 1].Split('.')[0];
            path = CSVMainFilePath + path;
            return path;
        }

        public static string GetFilePath_Server(string fileName)
        {
            string path = fileName;
            string[] splitPath;
            if (path.Contains('/'))
            {
                splitPath = path.Split('/');
            }
            else
            {
                splitPath = path.Split('\\');
            }
            // The extension is kept here, so "Languages/English.csv" becomes "CSV/English.csv".
            path = splitPath[Enumerable.Count(splitPath) - 1];
            path = "CSV/" + path;

            return path;
        }

        public static string GetWritableFilePath_Android(string _originalPath)
        {
            string root = Android.App.Application.Context.GetExternalFilesDir(null).Path;

            return Path.Combine(root, _originalPath);

        }
    }
}
