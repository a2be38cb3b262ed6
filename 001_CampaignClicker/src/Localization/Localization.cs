/*
 * Static string lookup that loads one translation column and one string-ID column from a
 * per-language CSV file into arrays indexed by numeric ID. Every setup overload funnels into the
 * string-language overload. That overload resolves the name against the supplied list, falling
 * back to its first entry, and reads "<root>/<lang>/<lang>.csv". It marks itself set up only after
 * both columns are found. GetText returns the translation, else the ID-column text, else a
 * setup-error marker, and ReloadLocalization repeats setup with the values stored by the last
 * successful call.
 */
using System;
using System.Collections.Generic;
using System.Linq;



using GalvoVio.FileInOut;

namespace CampaignClicker.Localization
{
    static class Localization
    {
        /// <summary>
        /// Returned by GetText before setup succeeds, or when both tables hold an empty entry for
        /// the ID.
        /// </summary>
        private static string setupError = "SETUP NOT COMPLETE";
        /// <summary>
        /// Header of the CSV column holding each row's string ID name, which is used as fallback
        /// text.
        /// </summary>
        private static readonly string stringIDColumnName = "Enum";

        /// <summary>
        /// These start at length one; RegisterWords grows them to maxStringIDs on the first setup.
        /// </summary>
        private static string[] stringConversionTable = new string[1];
        private static string[] stringConversionBackupTable = new string[1];
        private static string[] stringConversionStringIDTable = new string[1];

        private static string localizationRootFilePath = "Languages";

        private static int selectedLanguage = 0;
        private static int stringIDCount = 0;
        private static int languageCount = 0;

        private static bool isSetup = false;
        private static bool usingLocalizedText = true;

        /// <summary>
        /// Stays null until a setup succeeds, which is when ReloadLocalization gets the list it
        /// replays.
        /// </summary>
        private static string[] languageToString = null;

        public static bool SetupLocalization(int language, int maxStringIDs, int maxLanguages, string[] languageEnumToString, string localizationRootPath)
        {
            string languageName = "";
            // An index past the list falls back to its first name; an empty list fails setup.
            if (language < languageEnumToString.Count())
            {
                languageName = languageEnumToString[language];
            }
            else
            {
                if (languageEnumToString.Count() > 0)
                {
                    languageName = languageEnumToString[0];
                }
                else
                {
                    return false;
                }
            }

            return SetupLocalization(languageName, maxStringIDs, maxLanguages, languageEnumToString, localizationRootPath);
        }

        public static bool SetupLocalization(string language, int maxStringIDs, int maxLanguages, string[] languageEnumToString, string localizationRootPath)
        {
            // Example: with LocalizationHelpers' list, "Spanish" gives 2, and a name not in the
            // list falls back to 0, "English".
            int enumID = Array.IndexOf(languageEnumToString, language);

            if (enumID < 0)
            {
                if (languageEnumToString.Count() > 0)
                {
                    enumID = 0;
                    language = languageEnumToString[enumID];
                }
                else
                {
                    return false;
                }
            }

            CSVFileReader reader = new CSVFileReader();

            // Example: root "Languages" and "German" give "Languages/German/German.csv".
            string path = localizationRootPath + "/" + GetLanguageFileSubdirectoryPath(language);

            if (reader.Read(path))
            {
                List<string> headers;

                // The translation column is headed by the language name itself; values are read
                // from index 1 onward.
                int index1 = reader.GetColumnIndexFromName(language);
                if (index1 != -1 && reader.GetColumn(index1, 1, out headers))
                {
                    // The translation table is filled before the ID column is checked. A file
                    // lacking the ID column therefore leaves the new text in place but returns
                    // false without marking setup or storing the language.
                    RegisterWords(headers, maxStringIDs, ref stringConversionTable);

                    int index2 = reader.GetColumnIndexFromName(stringIDColumnName);
                    if (index2 != -1 && reader.GetColumn(index2, 1, out headers))
                    {
                        RegisterWords(headers, maxStringIDs, ref stringConversionStringIDTable);

                        // Stored only on full success, so ReloadLocalization replays the last good
                        // configuration.
                        selectedLanguage = enumID;
                        stringIDCount = maxStringIDs;
                        languageCount = maxLanguages;
                        languageToString = languageEnumToString;
                        localizationRootFilePath = localizationRootPath;

                        isSetup = true;
                        return true;
                    }
                }
            }

            return false;
        }

        public static bool SetupLocalization(int maxStringIDs, int maxLanguages, string[] languageEnumToString, string localizationRootPath)
        {
            string language = GetSystemLanguage();
            return SetupLocalization(language, maxStringIDs, maxLanguages, languageEnumToString, localizationRootPath);
        }

        public static bool ReloadLocalization()
        {
            // Replays the stored language index, sizes and root path through the int overload,
            // re-reading the CSV from disk.
            return SetupLocalization(selectedLanguage, stringIDCount, languageCount, languageToString, localizationRootFilePath);
        }

        public static string GetText(int  id)
        {
            if (isSetup)
            {
                // An empty translation falls back to the ID name from the same row. For example,
                // if row 5 has no text but its ID column reads "MenuStart", GetText(5) returns
                // "MenuStart".
                if ((id < stringConversionTable.Count()) && (stringConversionTable[id].Count() > 0) )
                {                   
                    return stringConversionTable[id];
                }
                else if (id < stringConversionStringIDTable.Count() && stringConversionStringIDTable[id].Count() > 0)
                {
                    return stringConversionStringIDTable[id];
                }
            }
            return setupError;
        }

        internal const int TextCount = (int)LocKey.Count;

        public static string GetText(WordID id)
        {
            return GetText((int)id);
        }

        public static string GetText(LocKey id)
        {
            return GetText((int)id);
        }

        /// <summary>
        /// Returns its argument unchanged, with no lookup.
        /// </summary>
        public static string GetText(string str)
        {
            return str;
        }

        public static string GetText(string str, Languages.StringID stringID)
        {
            // When localized text is switched off, the caller's literal string is returned instead
            // of the table entry.
            if (usingLocalizedText)
            {
                return GetText((int)stringID);
            }
            else
            {
                return str;
            }
        }

        public static string GetText(string str, int id)
        {
            if (usingLocalizedText)
            {
                return GetText(id);
            }
            else
            {
                return str;
            }
        }

        public static void SetUsingLocalizedText(bool isUsingLocalizedText)
        {
            usingLocalizedText = isUsingLocalizedText;
        }

        public static bool GetUsingLocalizedText()
        {
            return usingLocalizedText;
        }

        public static int GetLanguage()
        {
            return selectedLanguage;
        }

        private static string GetLanguageFileSubdirectoryPath(string language)
        {
            return language + "/" + language + ".csv";
        }

        private static string GetSystemLanguage()
        {
            // Always "English", so the system-language overload starts from English, or from the
            // list's first entry if "English" is absent.
            return "English";
        }

        private static void RegisterWords(List<string> words, int maxSize, ref string[] table)
        {
            // Tables only grow: one already at least maxSize keeps its length, and every slot is
            // overwritten.
            if(table.Count() < maxSize)
            {
                table = new string[maxSize];
            }
            
            for(int i = 0; i < table.Count();  ++i)   
            {
                // Slots beyond the words read become empty strings, and words beyond the table's
                // length are dropped. For example, maxSize 4 with 2 words gives [w0, w1, "", ""].
                table[i] = i < words.Count ? words[i] : "";
            }
        }
    }

    class LocalizationHelpers
    {
        /// <summary>
        /// Index order matches the int overload of SetupLocalization, so 0 selects English.
        /// </summary>
        public static string[] LanguageToString = { "English", "German", "Spanish", "Portuguese", "French", "Italian" };
    }
}
