using System;
using System.Collections.Generic;
using System.Linq;

using GalvoVio.FileInOut;
using Java.Util;

namespace GalvoVio.Localization
{
    /// <summary>
    /// Holds string tables indexed by string ID, loaded from one CSV per language. All state is
    /// static.
    /// </summary>
    public static class Localization
    {
        private static string[] languageToString;

        private static string setupError = "SETUP NOT COMPLETE";

        private static readonly string stringIDColumnName = "Enum";

        /// <summary>
        /// These single-entry placeholders last until setup, when RegisterWords replaces them with
        /// arrays of at least maxStringIDs entries.
        /// </summary>
        private static string[] stringConversionTable = new string[1];
        private static string[] stringConversionBackupTable = new string[1];
        private static string[] stringConversionStringIDTable = new string[1];

        private static string localizationRootFilePath = "Languages";

        private static int selectedLanguage = 0;
        private static int stringIDCount = 0;
        private static int languageCount = 0;

        private static bool isSetup = false;

        private static string CurrentLanguage = "English";

        private static bool usingLocalizedText = false;

        public static bool AddIDToAllStringsForCrowdSource = false;

        /// <summary>
        /// Maps an enum index to its language name. An index past the end falls back to the first
        /// name, and an empty name list fails.
        /// </summary>
        public static bool SetupLocalization(int language, int maxStringIDs, int maxLanguages, string[] languageEnumToString, string localizationRootPath)
        {
            string currentLangString;
            if (language < Enumerable.Count(languageEnumToString))
            {
                currentLangString = languageEnumToString[language];
            }
            else if (Enumerable.Count(languageEnumToString) > 0)
            {
                currentLangString = languageEnumToString[0];
            }
            else
            {
                return false;
            }
            return SetupLocalization(currentLangString, maxStringIDs, maxLanguages, languageEnumToString, localizationRootPath);
        }

        /*
         *   sets up localization
         *  uses an enum to identify each word and a pass in csv file
         *   @param language The language that you want returned
         *   @param maxStringIDs The number of string ids that you can localize
         *   @param maxLanguages The number of languages that you have localized
         *   @param languageEnumToString This is an array conversion between language enum value and the language string that identifies a language in the localization csv
         *   @param localizationRootPath Gives the root folder of the path for localizationPath, the language csv files will be there
         *  @return Returns success if the localization was set correctly
         */
        public static bool SetupLocalization(string language, int maxStringIDs, int maxLanguages, string[] languageEnumToString, string localizationRootPath)
        {
            // An unknown language name falls back to the first entry, which is also the default
            // language used for the backup table.
            int currentLangValue = Array.IndexOf(languageEnumToString, language);
            if (currentLangValue < 0)
            {
                if (Enumerable.Count(languageEnumToString) > 0)
                {
                    currentLangValue = 0;
                    language = languageEnumToString[currentLangValue];
                }
                else
                {
                    return false;
                }
            }
            
            CSVFileReader csvFile = new CSVFileReader();
            // With root "Languages" and language "French", this reads
            // "Languages\\French\\French.csv", which then goes through CSVFileReader's path rules.
            if (csvFile.Read(localizationRootPath + "\\" + GetLanguageFileSubdirectoryPath(language)))
            {
                List<string> table;
                int columnIndex = csvFile.GetColumnIndexFromName(language);
                if (columnIndex != -1)
                {
                    //default to the default language if there is one
                    if (csvFile.GetColumn(columnIndex, 1, out table))
                    {
                        RegisterWords(table, maxStringIDs, ref stringConversionTable);
                        // The backup table comes from the first language's column and is loaded
                        // only when another language is selected.
                        if (currentLangValue != 0)
                        {
                            columnIndex = csvFile.GetColumnIndexFromName(languageEnumToString[0]);
                            if (columnIndex != -1 && csvFile.GetColumn(columnIndex, 1, out table))
                            {
                                RegisterWords(table, maxStringIDs, ref stringConversionBackupTable);
                            }
                        }

                        // The "Enum" column is required. Without it setup returns false, even when
                        // the text columns loaded.
                        columnIndex = csvFile.GetColumnIndexFromName(stringIDColumnName);
                        if (columnIndex != -1)
                        {
                            if (csvFile.GetColumn(columnIndex, 1, out table))
                            {
                                RegisterWords(table, maxStringIDs, ref stringConversionStringIDTable);
                                // These values are recorded and isSetup is set only on full
                                // success.
                                selectedLanguage = currentLangValue;
                                stringIDCount = maxStringIDs;
                                languageCount = maxLanguages;
                                languageToString = languageEnumToString;
                                localizationRootFilePath = localizationRootPath;
                                isSetup = true;
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /*
         *   sets up localization
         *   uses the language in the backing field and an enum to identify each word and a pass in csv file
         *   @param maxStringIDs The number of string ids that you can localize
         *   @param maxLanguages The number of languages that you have localized
         *   @param languageEnumToString This is an array conversion between language enum value and the language string that identifies a language in the localization csv
         *   @param localizationRootPath Gives the root folder of the path for localizationPath, the language csv files will be there
         *  @return Returns success if the localization was set correctly
         */
        public static bool SetupLocalization(int maxStringIDs, int maxLanguages, string[] languageEnumToString, string localizationRootPath)
        {
            return SetupLocalization(selectedLanguage, maxStringIDs, maxLanguages, languageEnumToString, localizationRootPath);
        }

        /*
         *   Reloads the current language
         *     
         *  @return Returns true if language was reloaded successfully
         */
        public static bool ReloadLocalization()
        {
            // Reuses the stored arguments, so it needs an earlier successful setup. Before one,
            // languageToString is null and the count in SetupLocalization throws.
            return SetupLocalization(selectedLanguage, stringIDCount, languageCount, languageToString, localizationRootFilePath);
        }

        /*
         *   Gives the string corresponding to the ID for the currently selected language
         *   @param id An ID corresponding to a predetermined phrase of text
         *   @return The string with the corresponding ID for the currently specified language
         */
        public static string GetText(int id)
        {
            // Falls back in order: the selected language, the default language, the Enum name of
            // the ID, then setupError. Empty cells count as missing. With the crowd-source flag
            // the ID is prefixed, so ID 12 with "Play" returns "12Play".
            if (isSetup)
            {
                if (id < Enumerable.Count(stringConversionTable) && Enumerable.Count(stringConversionTable[id]) > 0)
                {
                    if (AddIDToAllStringsForCrowdSource)
                    {
                        return id + stringConversionTable[id];
                    }
                    return stringConversionTable[id];
                }
                // The selectedLanguage check ignores a backup table left over from an earlier
                // setup once the default language is selected.
                if (selectedLanguage != 0 && id < Enumerable.Count(stringConversionBackupTable) && Enumerable.Count(stringConversionBackupTable[id]) > 0)
                {
                    if (AddIDToAllStringsForCrowdSource)
                    {
                        return id + stringConversionBackupTable[id];
                    }
                    return stringConversionBackupTable[id];
                }
                if (id < Enumerable.Count(stringConversionStringIDTable) && Enumerable.Count(stringConversionStringIDTable[id]) > 0)
                {
                    if (AddIDToAllStringsForCrowdSource)
                    {
                        return id + stringConversionStringIDTable[id];
                    }
                    return stringConversionStringIDTable[id];
                }
            }
            return setupError;
        }

        /*
         *   This returns a string that is set in the code (not localized).
         */
        public static string GetText(string str)
        {
            return str;
        }

        /*
         *    Returns the localized text for id when UsingLocalizedText is true, otherwise returns str.
         */
        public static string GetText(string str, int id)
        {
            if (usingLocalizedText)
            {
                return GetText(id);
            }
            return str;
        }

        public static void SetUsingLocalizedText(bool isUsingLocalizedText)
        {
            usingLocalizedText = isUsingLocalizedText;
        }

        public static bool GetUsingLocalizedText()
        {
            return usingLocalizedText;
        }

        public static void SetUserLanguage(Language language)
        {
            // Only stores the index, and the tables change on the next SetupLocalization or
            // ReloadLocalization. The enum value indexes languageEnumToString, so their orders
            // must match.
            selectedLanguage = (int)language;
        }

        public static int GetLanguage()
        {
            return selectedLanguage;
        }
        

        //This could also be handled by importing a csv file that defines the subdirectories of the languages
        private static string GetLanguageFileSubdirectoryPath(string language)
        {
            return language + "\\" + language + ".csv";
        }




        public static void SetLanguageString(string NewLanguage)
        {
            // Names not found in SystemLanguage.LanguageToString are ignored, and CurrentLanguage
            // keeps its value.
            bool isValid = false;
            for (int i = 0; i < SystemLanguage.LanguageToString.Length; i++)
            {
                if (NewLanguage == SystemLanguage.LanguageToString[i])
                {
                    isValid = true;
                }
            }

            if (isValid)
            {
                CurrentLanguage = NewLanguage;
            }
        }

        public static string GetSystemLanguage()
        {
            return "English";
        }

        private static void RegisterWords(List<string> words, int maxSize, ref string[] table)
        {
            // The table grows to maxSize but never shrinks. Every slot is rewritten, with "" once
            // the words run out, so maxSize 3 and words {a,b} give {a,b,""}.
            if (Enumerable.Count(table) < maxSize)
            {
                table = new string[maxSize];
            }
            for (int i = 0; i < Enumerable.Count(table); i++)
            {
                table[i] = i < words.Count ? words[i] : string.Empty;
            }
        }
        

    }

    public class SystemLanguage
    {
        public static string[] LanguageToString = new string[] {"English",
                                                                "German",
                                                                "Spanish",
                                                                "Portuguese",
                                                                "French",
                                                                "Italian",
                                                                "Russian"
        };

        public static Language GetSystemLanguage()
        {
            return AndroidLanguageParser.GetAndroidLanguage();

        }
    }

    class AndroidLanguageParser
    {
        public static Language GetAndroidLanguage()
        {
            Language Lang = Language.English;

            string CurrentLanguage = Java.Util.Locale.Default.DisplayLanguage;

            // DisplayLanguage is compared exactly. Any other name, including a different spelling
            // or case, gives English.
            switch (CurrentLanguage)
            {
                case "Deutsch":
                    Lang = Language.German;
                    break;
                case "español":
                    Lang = Language.Spanish;
                    break;
                case "português":
                    Lang = Language.Portuguese;
                    break;
                case "français":
                    Lang = Language.French;
                    break;
                case "italiano":
                    Lang = Language.Italian;
                    break;
                case "русский":
                    Lang = Language.Russian;
                    break;
            }

            return Lang;
        }


    }

}
