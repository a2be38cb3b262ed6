/*
 * Loads upgrade icon sprite rectangles from a CSV file into a static table indexed by IconType,
 * and maps the icon names used in data to that enum. LoadIconData must run before anything reads
 * icons_Info, such as UpgradeIcon, which takes its DrawRect from there.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.FileInOut;

namespace CampaignClicker.UIWindow.UpgradesTab.Icon_Data
{
    class IconData
    {

     

        /// <summary>
        /// One entry for each IconType below Count; an entry with no CSV row keeps a default
        /// Rectangle.
        /// </summary>
        internal static IconeDataEntry[] icons_Info;

        internal static void LoadIconData()
        {
            CSVFileReader csvFileReader = new CSVFileReader();
            csvFileReader.Read("Data/UpgradeIcons.csv");
            int Name_Position = -1;
            int DrawRect_Position = -1;





            // Every slot is filled before parsing so lookups for types absent from the file never
            // hit a null entry.
            icons_Info = new IconeDataEntry[ (int)IconType.Count];
            for (int i = 0; i < icons_Info.Length; i++)
            {
                icons_Info[i] = new IconeDataEntry();
            }

            // Header row 0 is scanned so the Name and DrawRect columns can appear in any order.
            for (int i = 0; i < csvFileReader.GetColumnCount(); i++)
            {
                if (csvFileReader.GetCell(0, i) == "Name")
                {
                    Name_Position = i;

                }
                else if (csvFileReader.GetCell(0, i) == "DrawRect")
                {
                    DrawRect_Position = i;

                }
            }
            // Data starts at row 1. Rows are placed by name, so a later row with the same name
            // replaces an earlier one, and any unrecognized name falls back to Box and overwrites
            // Box's rectangle.
            for (int i = 1; i < csvFileReader.GetRowCount(); i++)
            {
                IconType iconType = GetStringToIconType(csvFileReader.GetCell(i, Name_Position));

                icons_Info[(int)iconType] = new IconeDataEntry();
                icons_Info[(int)iconType].DrawRect = StringParser.GetStringToRectangle(csvFileReader.GetCell(i, DrawRect_Position));
             

            }

        }




        /// <summary>
        /// Exact, case-sensitive match against the spellings used in the data, including "CUrsor2"
        /// and "CUrsor7"; any other string, null included, yields Box, so Count is never returned.
        /// </summary>
        internal static IconType GetStringToIconType(string DisplayName)
        {
            IconType Reto = IconType.Count;

            if (DisplayName == "Box")
            {
                Reto = IconType.Box;
            }
            else if (DisplayName == "Cursor1")
            {
                Reto = IconType.Cursor1;
            }
            else if (DisplayName == "CUrsor2")
            {
                Reto = IconType.CUrsor2;
            }
            else if (DisplayName == "Cursor3")
            {
                Reto = IconType.Cursor3;
            }
            else if (DisplayName == "Cursor4")
            {
                Reto = IconType.Cursor4;
            }
            else if (DisplayName == "Cursor5")
            {
                Reto = IconType.Cursor5;
            }
            else if (DisplayName == "Cursor6")
            {
                Reto = IconType.Cursor6;
            }
            else if (DisplayName == "CUrsor7")
            {
                Reto = IconType.CUrsor7;
            }
            else if (DisplayName == "Cursor8")
            {
                Reto = IconType.Cursor8;
            }
            else if (DisplayName == "Cursor9")
            {
                Reto = IconType.Cursor9;
            }
            else if (DisplayName == "Cursor10")
            {
                Reto = IconType.Cursor10;
            }
            else
            {
                Reto = IconType.Box;

            }


            return Reto;
        }
    }

    class IconeDataEntry
    {
        public Rectangle DrawRect;

       
    }



}
