/*
 * Converts candidate name strings to Candidate values and picks sprite-sheet source rectangles for
 * politicians and for the king's job class. getstringtoCandidate turns text into a Candidate, and
 * GetPoloiticianRect turns a Candidate into a rectangle: it handles two candidates directly and
 * looks the rest up through CameoData's cameo table. GetKingRect works apart from the other two.
 * It chooses a rectangle by job class and, for some classes, writes a draw-origin offset back
 * through its ref parameter. Every method is static and none keeps state between calls.
 */
using Microsoft.Xna.Framework;
using CampaignClicker.GameWindow.Characters.Cameos;
using CampaignClicker.API;
using CampaignClicker.UIWindow.Jobs;
using JobData = CampaignClicker.UIWindow.Jobs.JobData;

namespace CampaignClicker
{
    class KingData
    {

        /// <summary>
        /// Text is compared against each literal in turn with ordinary case-sensitive string
        /// equality, so "Trump" matches but "trump" does not. The first match wins and the
        /// remaining branches are skipped. A null Text equals none of the literals and falls
        /// through to the default.
        /// </summary>
        internal static Candidate getstringtoCandidate(string Text){
            // Candidate.Count is the result for any text not listed below, so callers can test for
            // it to detect an unrecognised name.
            Candidate Candadata = Candidate.Count;
            if (Text == "Trump")
            {
                Candadata = Candidate.Donald_republican;
            }
            else if (Text == "Clinton")
            {
                Candadata = Candidate.Hillary_Democrat;
            }
             else if (Text == "bernieSanders")
            {
                Candadata = Candidate.bernieSanders_Democrat;
            }
             else if (Text == "tedcruzbaconmachinegun")
            {
                Candadata = Candidate.tedcruzbaconmachinegun_republican;
            }
             else if (Text == "johnglenn")
            {
                Candadata = Candidate.johnglenn_Democrat;
            }
             else if (Text == "obama")
            {
                Candadata = Candidate.obama_Democrat;
            }
             else if (Text == "clintEastwood")
            {
                Candadata = Candidate.clintEastwood_republican;
            }
            else if (Text == "abelincoln")
            {
                Candadata = Candidate.abelincoln;
            }
            else if (Text == "charltonheston")
            {
                Candadata = Candidate.charltonheston_republican;
            }
            else if (Text == "alexanderhamilton")
            {
                Candadata = Candidate.alexanderhamilton;
            }
            else if (Text == "marcorubio")
            {
                Candadata = Candidate.marcorubio;
            }
            else if (Text == "arnoldschwarzenegger")
            {
                Candadata = Candidate.arnoldschwarzenegger_republican;
            }
            else if (Text == "BILLCLINTON")
            {
                Candadata = Candidate.BILLCLINTON_Democrat;
            }
            else if (Text == "richardnixon")
            {
                Candadata = Candidate.richardnixon_republican;
            }
            else if (Text == "franklinroosevelt")
            {
                Candadata = Candidate.franklinroosevelt_republican;
            }

            else if (Text == "jamesmunroe")
            {
                Candadata = Candidate.jamesmunroe;
            }

            else if (Text == "georgewashington")
            {
                Candadata = Candidate.georgewashington;
            }
            else if (Text == "teddyroosevelt")
            {
                Candadata = Candidate.teddyroosevelt;
            }
            else if (Text == "georgebushsenior")
            {
                Candadata = Candidate.georgebushsenior_republican;
            }
            else if (Text == "shirleychisholm")
            {
                Candadata = Candidate.shirleychisholm;
            }
            else if (Text == "sarahpalin")
            {
                Candadata = Candidate.sarahpalin_republican;
            }
            else if (Text == "joebiden")
            {
                Candadata = Candidate.joebiden;
            }
            else if (Text == "Others")
            {
                // The text "Others" maps to Candidate.Audience rather than to a member of the same
                // name.
                Candadata = Candidate.Audience;
            }
            else if (Text == "kennedy")
            {
                Candadata = Candidate.kennedy_democrat;
            }
            else if (Text == "All")
            {
                Candadata = Candidate.All;
            }
            else if (Text == "Wizard")
            {
                Candadata = Candidate.Wizard;
            }
            else if (Text == "Eric")
            {
                Candadata = Candidate.Eric;
            }
            else if (Text == "Computer")
            {
                Candadata = Candidate.Computer;
            }
            else if (Text == "Alien")
            {
                Candadata = Candidate.Alien;
            }
            else if (Text == "BenjaminFranklin")
            {
                Candadata = Candidate.BenjaminFranklin;
            }
            else if (Text == "TeddyRoosevelt")
            {
                // This spelling differs from the "teddyroosevelt" branch only in case, so both
                // spellings give the same Candidate.
                Candadata = Candidate.teddyroosevelt;
            }
            else if (Text == "georgeWashington")
            {
                // This also repeats an earlier branch with different capitalisation, so
                // "georgewashington" and "georgeWashington" both give Candidate.georgewashington.
                Candadata = Candidate.georgewashington;
            }
            else if (Text == "martinLutherKing")
            {
                Candadata = Candidate.martinLutherKing;
            }


            return Candadata;

        }
        /// <summary>
        /// Every path through the switch assigns rect, so the result depends only on the candidate.
        /// </summary>
        internal static Rectangle GetPoloiticianRect(Candidate candadata)
        {
            Rectangle rect = new Rectangle(715, 0, 18, 22);
            switch (candadata)
            {
                // The two main candidates use fixed rectangles and never touch the cameo table.
                case Candidate.Hillary_Democrat:
                    rect = new Rectangle(935, 37, 17, 18);
                    break;

                case Candidate.Donald_republican:
                    rect = new Rectangle(805, 89, 14, 18);
                    break;
                default:
                    // The candidate is mapped to a cameo value whose integer form indexes the
                    // cameo entry array. For example, with an array of length 10, index 9 uses
                    // that entry's DrawRect, while index 10 fails the check and takes the fallback
                    // below.
                    int cameocharacterIndex = (int)CameoData.GetCandidateToCameo(candadata);
                    if (cameocharacterIndex < CameoData.cameoentries_AccessByCpecialCharacterCameo.Length)
                    {
                        rect = CameoData.cameoentries_AccessByCpecialCharacterCameo[cameocharacterIndex].DrawRect;
                    }
                    else
                    {
                        // A candidate whose cameo index lies past the end of the table reuses the
                        // same rectangle as Hillary_Democrat.
                        rect = new Rectangle(935, 37, 17, 18);
                    }
                    break;
            }
            return rect;
        }
        /// <summary>
        /// ExtraDrawOrign is written only for Alchemist (0), Warlord (2), Hero (-5), Viking (2) and
        /// Industrialist (2). Every other class leaves the caller's value as it was, so a value set
        /// by an earlier call carries over unless the caller resets it first.
        /// </summary>
        internal static Rectangle GetKingRect(JobData.JobType_Class newKinType, ref float ExtraDrawOrign)
        {
            Rectangle rect = new Rectangle(715, 0, 18, 22);
            switch (newKinType)
            {
                case (JobData.JobType_Class.BaseCastle):
                    // BaseCastle gets the same 18x22 rectangle the method starts with, so its
                    // result matches the initial value.
                    rect = new Rectangle(715, 0, 18, 22);
                    break;

                case (JobData.JobType_Class.Alchemist):
                    rect = new Rectangle(810, 0, 42, 42);
                    // Alchemist sets the offset to 0 explicitly, clearing any value left by an
                    // earlier call. Classes without an assignment would keep that value instead.
                    ExtraDrawOrign = 0;
                    break;

                case (JobData.JobType_Class.Warlord):
                    rect = new Rectangle(845, 103, 35, 26);
                    ExtraDrawOrign = 2;
                    break;

                case (JobData.JobType_Class.Rogue):
                    rect = new Rectangle(635, 23, 34, 21);
                    break;

                case (JobData.JobType_Class.Bard):
                    rect = new Rectangle(580, 0, 26, 20);
                    break;

                case (JobData.JobType_Class.Ranger):
                    rect = new Rectangle(680, 45, 33, 28);
                    break;

                case (JobData.JobType_Class.Sorcerer):
                    rect = new Rectangle(885, 130, 27, 22);
                    break;
                case (JobData.JobType_Class.Hero):
                    rect = new Rectangle(845, 80, 35, 22);
                    // Hero is the only class given a negative offset.
                    ExtraDrawOrign = -5;
                    break;
                case (JobData.JobType_Class.Viking):
                    rect = new Rectangle(850, 43, 34, 36);
                    ExtraDrawOrign = 2;
                    break;
                case (JobData.JobType_Class.Vampire):
                    rect = new Rectangle(725, 74, 23, 20);
                    break;
                case (JobData.JobType_Class.Industrialist):
                    rect = new Rectangle(655, 95, 37, 25);
                    ExtraDrawOrign = 2;
                    break;
                case (JobData.JobType_Class.Ninja):
                    rect = new Rectangle(530, 184, 25, 16);
                    break;

                case (JobData.JobType_Class.Pirate):
                    rect = new Rectangle(640, 121, 40, 30);
                    break;
                case (JobData.JobType_Class.AtomicScience):
                    // AtomicScience takes its rectangle from much lower on the sheet than the
                    // other classes.
                    rect = new Rectangle(915, 826, 21, 26);
                    break;
             default:
                    // Classes without a case share the BaseCastle origin at (715, 0) but get a
                    // larger 37x25 area, so they draw more of the sheet than BaseCastle's 18x22.
                    rect = new Rectangle(715, 0, 37, 25);
                    break;



            }
            // The rectangle is returned by value, and the origin offset reaches the caller only
            // through the ref parameter.
            return rect;
        }
    }
}
