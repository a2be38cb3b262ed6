using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using GalvoVio.Ads;

using Microsoft.Xna.Framework;

namespace GalvoVio.FileInOut
{
    /// <summary>
    /// Loads a CSV file into rows of cells, one row per text line. The column lookups treat row 0
    /// as the header.
    /// </summary>
    public class CSVFileReader
    {
        /// <summary>
        /// Indexed as csvFile[row][column]. Rows may have different lengths and nothing pads them.
        /// </summary>
        public List<List<string>> csvFile = new List<List<string>>();
        /// <summary>
        /// Both settings are static, so they apply to every reader, not just one instance.
        /// </summary>
        private static string CSVMainFilePath = "";
        private static bool CSVFromServer = false;



        //sets a path that the CSV will try and load from
        public static void CSVSetCustomFilePath(string inFilePath, bool isServer = true)
        {
            CSVMainFilePath = inFilePath;
            CSVFromServer = isServer;
        }

        public static Stream GenerateStreamFromString(string s)
        {
            // The writer is not disposed because disposing it would also close the stream being
            // returned.
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            // Rewinds so the caller reads from the start instead of from the end of what was
            // written.
            stream.Position = 0;
            return stream;
        }

        public void ReadFromStreamReader(StreamReader sr)
        {
            // Clears first, so reading a stream replaces the earlier contents rather than
            // appending to them.
            csvFile.Clear();

            int i = -1;
            // Each physical line becomes one row, so a quoted cell cannot hold a line break. An
            // empty line becomes a row with one empty cell.
            while (sr.Peek() != -1)
            {
                csvFile.Add(new List<string>());
                i++;

                string[] currentRow = ParseRow(ReadRow(sr));
                foreach (string str in currentRow)
                {
                    csvFile[i].Add(str);
                }
            }
        }

        /*
        *   Opens and reads a csv file
        *   @param fileName The path and name of the csv file, for example "Data/CSV/data.csv"
        *   @return success bool for getting the file
        */
        public bool Read(string fileName)
        {
            // Server mode keeps only the file name and prefixes "CSV/". With an empty custom path,
            // "Languages\\French\\French.csv" ends up as "Content/CSV/CSV/French.csv".
            if (CSVFromServer)
            {
                fileName = FilePathUtils.GetFilePath_Server(fileName);
            }

            fileName = CSVMainFilePath + fileName;

            // Any failure, including a missing file, is logged and reported as false. If opening
            // fails, the previous contents of csvFile are kept.
            try
            {
                string path = Path.Combine("Content/CSV", fileName);

                using (StreamReader sr = new StreamReader(TitleContainer.OpenStream(path)))
                {
                    ReadFromStreamReader(sr);
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.Print("CSVFileReader::Read exception: " + e.Message);
            }

            return false;
        }

        /*
        *   Gets the number of rows
        *   @return the count of rows
        */
        public int GetRowCount()
        {
            return Enumerable.Count(csvFile);
        }

        /*
        *   Gets the number of columns that are populated (in the given index)
        *   @param _index The row index
        *   @return the number of columns under the specific row
        */
        public int GetNumberOfPopulatedCellsInRow(int _index)
        {
            return Enumerable.Count(csvFile[_index]);
        }

        /*
        *   Gets the number of columns
        *   @return the number of columns
        */
        public int GetColumnCount()
        {
            // The column count is the width of the header row. Later rows may be shorter or
            // longer.
            if (Enumerable.Count(csvFile) > 0)
            {
                return Enumerable.Count(csvFile[0]);
            }
            return 0;
        }

        private bool GetColumnName(int index, out string columnName)
        {
            if (Enumerable.Count(csvFile) > 0 && index < Enumerable.Count(csvFile[0]))
            {
                columnName = csvFile[0].ElementAt(index);
                return true;
            }
            columnName = "";
            return false;
        }

        public int GetColumnIndexFromName(string columnName)
        {
            if (Enumerable.Count(csvFile) > 0)
            {
                // Matches the first header that contains columnName, not one equal to it, so "Eng"
                // would match "English". Returns -1 when nothing matches or there are no rows.
                return csvFile[0].FindIndex(x => x.Contains(columnName));
            }
            return -1;
        }

        /*
        *   Gets a row of the specified index
        *   @param index The row index
        *   @param row The string values of the row
        *   @return success bool for getting the row
        */
        public bool GetRow(int index, out List<string> row)
        {
            // The returned list is the stored row itself, so changing it changes the reader's
            // data.
            if (index < Enumerable.Count(csvFile))
            {
                row = csvFile.ElementAt(index);
                return true;
            }
            //So the code doesn't throw a warning for not assigning row
            row = new List<string>();
            return false;
        }

        /*
        *   Gets a row of the specified index starting at the specified index 
        *   @param index The row index
        *   @param startColumn The index to start the returned row 
        *   @param row The string values of the row
        *   @return success bool for getting the row
        */
        public bool GetRow(int index, int startColumn, out List<string> row)
        {
            // On success the row holds the cells from startColumn to the end. For example, row
            // {a,b,c} with startColumn 1 gives {b,c}.
            row = new List<string>();
            if (index < Enumerable.Count(csvFile))
            {
                if (startColumn < Enumerable.Count(csvFile[index]))
                {
                    List<string> tmp = csvFile.ElementAt(index);
                    for (int i = 0; i < Enumerable.Count(tmp); i++)
                    {
                        if (i >= startColumn)
                        {
                            row.Add(tmp[i]);
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        /*
        *   Gets a column of the specified index
        *   @param index The column index
        *   @param column The string values of the column
        *   @return success bool for getting the column
        */
        public bool GetColumn(int index, out List<string> column)
        {
            column = new List<string>();
            // The index is checked only against the header width. A row shorter than that gives ""
            // for the missing cell.
            if (Enumerable.Count(csvFile) > 0 && index < Enumerable.Count(csvFile[0]))
            {
                for (int i = 0; i < Enumerable.Count(csvFile); i++)
                {
                    column.Add(csvFile[i].ElementAtOrDefault(index) ?? "");
                }
                return true;
            }
            return false;
        }
        
        // gets the string at the given index, returns "Cell Empty" if not found
        public string GetCell(int Row, int Column)
        {
            // "Cell Empty" is returned when the row does not exist, when the column is beyond the
            // header width, or when this row is shorter than the column.
            string whatIsIt = "Cell Empty";

            if (GetRowCount() > Row && GetColumnCount() > Column && GetNumberOfPopulatedCellsInRow(Row) > Column)
            {
                whatIsIt = csvFile[Row].ElementAt(Column);
            }

            return whatIsIt;
        }


        /*
        *   Gets a column of the specified index starting at the specified index 
        *   @param index The column index
        *   @param startrow The index to start the returned column 
        *   @param column The string values of the column
        *   @return success bool for getting the column
        */
        public bool GetColumn(int index, int startRow, out List<string> column)
        {
            column = new List<string>();

            // Works like GetColumn but skips rows before startRow, so startRow 1 drops the header
            // row.
            if ((Enumerable.Count(csvFile) > 0) && (index < Enumerable.Count(csvFile[0])) && (startRow < Enumerable.Count(csvFile)))
            {
                column.Clear();
                for (int i = 0; i < Enumerable.Count(csvFile); i++)
                {
                    if (i >= startRow)
                    {
                        column.Add(csvFile[i].ElementAtOrDefault(index) ?? "");
                    }
                }
                return true;
            }
            return false;
        }

        /*
         *   This reads a line from the inputted stream reader for the CSV and returns it
         *   @param sr This is a stream reader for the csv
         *  @return the line of the CSV to string
         */
        private string ReadRow(StreamReader fileStream)
        {
            return fileStream.ReadLine();
        }

        /*
         *   This parses the ascii characters of the csv line into strings based on the , symbol
         *   @param input This is a CSV line that is in ascii
         *  @return the line of the CSV to string splitted by the , symbol which will be used to seperate out cells
         */
        private string[] ParseRow(string input)
        {
            // Splits on commas. A cell that starts with a quote runs past commas until it reaches
            // a comma directly after a closing quote, so a,"b,c",d gives a | b,c | d.
            List<string> returnStrings = new List<string>();
            int startIndex = 0;
            int byteIndex = 0;
            int stopIndex = 0;
            bool isFinalColumn = false;
            if (Enumerable.Count(input) > 0)
            {
                while (byteIndex < Enumerable.Count(input))
                {
                    stopIndex = input.IndexOf(",", byteIndex);
                    if (stopIndex == -1)
                    {
                        stopIndex = Enumerable.Count(input);
                        isFinalColumn = true;
                    }

                    if (IsBreakEndOfColumn(input, startIndex, stopIndex))
                    {
                        returnStrings.Add(CleanString(input, startIndex, stopIndex));
                        startIndex = stopIndex + 1;
                        byteIndex = startIndex;
                    }
                    else
                    {
                        byteIndex = stopIndex + 1;
                    }

                    // A line ending in a comma gets a trailing empty cell, so "a,b," gives three
                    // cells.
                    if (isFinalColumn || byteIndex >= Enumerable.Count(input))
                    {
                        if (Enumerable.Count(input) > 0 && input[Enumerable.Count(input) - 1] == ',')
                        {
                            returnStrings.Add("");
                        }
                    }

                }
            }
            else // if the input string is empty
            {
                // An empty line still yields one empty cell, so every row has at least one entry.
                returnStrings.Add("");
            }


            string[] returnString = new string[Enumerable.Count(returnStrings)];
            for (int i = 0; i < Enumerable.Count(returnStrings); i++)
            {
                returnString[i] = returnStrings.ElementAt(i);
            }
            return returnString;
        }

        /*
         *   This goes through the string region and cleans the " and "" and removes extra " at the beginning and at the end if the 
         *   csv has to do with " or ""
         *   @param input This is a CSV line that is in ascii
         *   @param startIndex This is the index in input to start at
         *   @param stopIndex This is the earliest spot where the clean can end
         *  @return the line of the CSV to string splitted by the , symbol which will be used to seperate out cells
         */
        private string CleanString(string input, int startIndex, int stopIndex)
        {
            // Two commas in a row give an empty cell.
            if (startIndex == stopIndex)
            {
                return "";
            }
            if (input.ElementAt(startIndex) != '"')
            {
                return input.Substring(startIndex, stopIndex - startIndex);
            }
            else
            {
                // A quoted cell loses its outer quotes and each doubled quote becomes one, so "a
                // ""b"" c" gives a "b" c.
                string tmpString = input.Substring(startIndex, stopIndex - startIndex);
                tmpString = tmpString.Remove(0, 1);
                // Removing one quote of a pair moves its partner to position i. The i++ then steps
                // past that partner, so it is kept.
                for (int i = 0; i < Enumerable.Count(tmpString); i++)
                {
                    if ((tmpString[i] == '"') && (i + 1 < Enumerable.Count(tmpString)) && (tmpString[i + 1] == '"'))
                    {
                        tmpString = tmpString.Remove(i, 1);
                    }
                }
                tmpString = tmpString.Remove(Enumerable.Count(tmpString) - 1, 1);
                return tmpString;
            }
        }

        /*
         *   This variably checks if the , is the end of the column or if it's in the middle of the column
         *   @param input This is a CSV line that is in ascii
         *   @param startIndex This is the index in input to start at
         *   @param stopIndex This is the earliest spot where the clean can end
         *  @return whether or not the , is a legitimate splitter for a new entry
         */
        private bool IsBreakEndOfColumn(string input, int startIndex, int stopIndex)
        {
            // The comma at stopIndex ends the cell for empty or unquoted cells. For a quoted cell
            // it ends the cell only when the character before it is a quote that does not follow
            // another quote.
            if (startIndex == stopIndex)
            {
                return true;
            }
            if (input.ElementAt(startIndex) != '"')
            {
                return true;
            }

            if ((Enumerable.Count(input) > 2) && (stopIndex > 2) && (input.ElementAt(stopIndex - 1) == '"') && (input.ElementAt(stopIndex - 2) != '"'))
            {
                return true;
            }

            return false;
        }

        /*
         *   This takes an inputted string and converts any quotes and commas with the excel formatting version
         *   Quotes are a double quote and add in quotes at the beginning and the end
         *   @param input This is a string that is put in
         *  @return the string with changed characters altered for csv
         */
        public static string ConvertStringToCSVFormat(string input)
        {
            // Only quotes and commas trigger quoting, so say "hi", ok becomes "say ""hi"", ok".
            // Line breaks are left in place, and the reader would split them into separate rows.
            if (input.Contains('\"') || input.Contains(','))
            {
                input = input.Replace("\"", "\"\"");
                input = input.Insert(0, "\"");
                input = input.Insert(Enumerable.Count(input), "\"");
            }
            return input;
        }

    }
}
