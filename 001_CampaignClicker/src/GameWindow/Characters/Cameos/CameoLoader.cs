/*
 * Builds the cameo table from a CSV file. The first row is read as headers, and the position of
 * each known column is found by its header text. Each later row then becomes a CameoEntry in
 * CameoData's array, with one entry per data row in the same order. The four numeric columns form
 * the drawing rectangle, and the three text columns are copied as they are. A second helper maps a
 * name string to a SpecialCharacterCameo value by exact, case-sensitive comparison.
 */
using System;
using CampaignClicker.GameWindow.Characters.Citizens;
using PixelCharacter;

namespace CampaignClicker.GameWindow.Characters.Cameos
{
    class CameoLoader
    {
        /// <summary>
        /// Must run before CameoManager spawns any cameo, because it creates the array that
        /// CameoManager indexes.
        /// </summary>
        internal static void LoadCameoa()
        {
            // The reader holds the whole parsed file, and cells are then fetched by (row, column).
            GalvoVio.FileInOut.CSVFileReader filereader = new GalvoVio.FileInOut.CSVFileReader();
            filereader.Read("SpecialCharacterCostumeCSV.csv");

            // Each variable stores the column index of one header and stays -1 when that header is
            // absent. Each data row is read through these indices, so a missing column is then
            // looked up at -1.
            int xPosition = -1,
                yPosition = -1,
                Width = -1,
                Height = -1,
                DisplayName = -1,
                Description = -1,
                Quote = -1;
            // Scans only row 0. Header order in the file does not matter, and if a header appears
            // twice, the later column wins.
            for (int i = 0; i < filereader.GetColumnCount(); i++)
            {
                if (filereader.GetCell(0, i) == "xPosition")
                {
                    xPosition = i;
                }
                else if (filereader.GetCell(0, i) == "yPosition")
                {
                    yPosition = i;
                }
                else if (filereader.GetCell(0, i) == "Width")
                {
                    Width = i;
                }
                else if (filereader.GetCell(0, i) == "Height")
                {
                    Height = i;
                }
                else if (filereader.GetCell(0, i) == "DisplayName")
                {
                    DisplayName = i;
                }
                else if (filereader.GetCell(0, i) == "Description")
                {
                    Description = i;
                }
                else if (filereader.GetCell(0, i) == "Quotes")
                {
                    // The CSV header is "Quotes" (plural), but it fills the Quote field.
                    Quote = i;
                }
            }

            // Row 0 is the header, so the array is one shorter than the row count. A file with
            // only a header yields an empty array, while a file with no rows gives a size of -1,
            // which .NET rejects with an exception.
            CameoData.cameoentries_AccessByCpecialCharacterCameo = new CameoEntry[filereader.GetRowCount() - 1];
            // Starts at 1 to skip the header, and data row i is stored at index i - 1.
            for (int i = 1; i < filereader.GetRowCount(); i++)
            {
                CameoData.cameoentries_AccessByCpecialCharacterCameo[i - 1] = new CameoEntry();
                // Convert.ToInt32 turns each text cell into a number: cells "10", "20", "32", "48"
                // give Rectangle(10, 20, 32, 48). Non-numeric text throws a FormatException.
                CameoData.cameoentries_AccessByCpecialCharacterCameo[i - 1].DrawRect = new Microsoft.Xna.Framework.Rectangle(System.Convert.ToInt32(filereader.GetCell(i, xPosition)), System.Convert.ToInt32(filereader.GetCell(i, yPosition)),
                    System.Convert.ToInt32(filereader.GetCell(i, Width)), System.Convert.ToInt32(filereader.GetCell(i, Height)));

                // The text fields are copied exactly as read, with no trimming or conversion.
                CameoData.cameoentries_AccessByCpecialCharacterCameo[i - 1].DisplayName = filereader.GetCell(i, DisplayName);
                CameoData.cameoentries_AccessByCpecialCharacterCameo[i - 1].Description = filereader.GetCell(i, Description);
                CameoData.cameoentries_AccessByCpecialCharacterCameo[i - 1].Quote = filereader.GetCell(i, Quote);
            }
        }

        /// <summary>
        /// Maps the name text used in the data files to a SpecialCharacterCameo. Comparison uses
        /// string ==, so it is exact and case-sensitive: "Obama" or "obama " returns None.
        /// </summary>
        static SpecialCharacterCameo GetExcelNameToCameo(string refname)
        {
            // This is the result for any name that matches none of the branches, including null.
            SpecialCharacterCameo card = SpecialCharacterCameo.None;
            // The first matching branch wins. Every branch tests a different string, so at most
            // one can match.
            if (refname == "unclesam")
            {
                card = SpecialCharacterCameo.unclesam;
            }
            else if (refname == "bernieSanders")
            {
                card = SpecialCharacterCameo.bernieSanders;
            }
            else if (refname == "tedcruzbaconmachinegun")
            {
                card = SpecialCharacterCameo.tedcruzbaconmachinegun;
            }
            else if (refname == "johnglenn")
            {
                card = SpecialCharacterCameo.johnglenn;
            }
            else if (refname == "obama")
            {
                card = SpecialCharacterCameo.obama;
            }
            else if (refname == "clintEastwood")
            {
                card = SpecialCharacterCameo.clintEastwood;
            }
            else if (refname == "abelincoln")
            {
                card = SpecialCharacterCameo.abelincoln;
            }
            else if (refname == "charltonheston")
            {
                card = SpecialCharacterCameo.charltonheston;
            }
            else if (refname == "william")
            {
                card = SpecialCharacterCameo.william;
            }
            else if (refname == "alexanderhamilton")
            {
                card = SpecialCharacterCameo.alexanderhamilton;
            }
            else if (refname == "marcorubio")
            {
                card = SpecialCharacterCameo.marcorubio;
            }
            else if (refname == "arnoldschwarzenegger")
            {
                card = SpecialCharacterCameo.arnoldschwarzenegger;
            }
            else if (refname == "BILLCLINTON")
            {
                card = SpecialCharacterCameo.BILLCLINTON;
            }
            else if (refname == "vladimirputin")
            {
                card = SpecialCharacterCameo.vladimirputin;
            }
            else if (refname == "margaretthatcher")
            {
                card = SpecialCharacterCameo.margaretthatcher;
            }
            else if (refname == "britneyspears")
            {
                card = SpecialCharacterCameo.britneyspears;
            }
            else if (refname == "davidcameron")
            {
                card = SpecialCharacterCameo.davidcameron;
            }
            else if (refname == "richardnixon")
            {
                card = SpecialCharacterCameo.richardnixon;
            }
            else if (refname == "franklinroosevelt")
            {
                card = SpecialCharacterCameo.franklinroosevelt;
            }
            else if (refname == "jamesmunroe")
            {
                card = SpecialCharacterCameo.jamesmunroe;
            }
            else if (refname == "georgewashington")
            {
                card = SpecialCharacterCameo.georgewashington;
            }
            else if (refname == "teddyroosevelt")
            {
                card = SpecialCharacterCameo.teddyroosevelt;
            }
            else if (refname == "georgebushsenior")
            {
                card = SpecialCharacterCameo.georgebushsenior;
            }
            else if (refname == "WINSTONCHURCHILL")
            {
                card = SpecialCharacterCameo.WINSTONCHURCHILL;
            }
            else if (refname == "shirleychisholm")
            {
                card = SpecialCharacterCameo.shirleychisholm;
            }
            else if (refname == "carlvennenative")
            {
                card = SpecialCharacterCameo.carlvennenative;
            }
            else if (refname == "sarahpalin")
            {
                card = SpecialCharacterCameo.sarahpalin;
            }
            else if (refname == "joebiden")
            {
                card = SpecialCharacterCameo.joebiden;
            }
            else if (refname == "frankThomas")
            {
                card = SpecialCharacterCameo.frankThomas;
            }
            else if (refname == "ultmatewarrior")
            {
                card = SpecialCharacterCameo.ultmatewarrior;
            }
            else if (refname == "thomasJefferson")
            {
                card = SpecialCharacterCameo.thomasJefferson;
            }
            else if (refname == "BenjaminFranklin")
            {
                card = SpecialCharacterCameo.BenjaminFranklin;
            }
            else if (refname == "statueOfLiberty")
            {
                card = SpecialCharacterCameo.statueOfLiberty;
            }
            else if (refname == "martinLutherKing")
            {
                card = SpecialCharacterCameo.martinLutherKing;
            }
            else if (refname == "marilynMonroe")
            {
                card = SpecialCharacterCameo.marilynMonroe;
            }
            else if (refname == "kennedy")
            {
                // The data name "kennedy" maps to the member named kennedy_Democrat, not to a
                // member with the same name.
                card = SpecialCharacterCameo.kennedy_Democrat;
            }
            else if (refname == "Wizard")
            {
                card = SpecialCharacterCameo.Wizard;
            }
            else if (refname == "Alien")
            {
                card = SpecialCharacterCameo.Alien;
            }
            else if (refname == "Eric")
            {
                card = SpecialCharacterCameo.Eric;
            }
            else if (refname == "Computer")
            {
                card = SpecialCharacterCameo.Computer;
            }
            // Returns the matched cameo, or None.
            return card;
        }
    }
}
