/*
 * Holds the cameo table that CameoLoader fills and maps a Candidate value to its
 * SpecialCharacterCameo. CameoManager reads entries from the table by integer position when it
 * spawns a cameo walker. The table stays null until the loader has run, so the loader must run
 * before any cameo spawns.
 */
using PixelCharacter;

namespace CampaignClicker.GameWindow.Characters.Cameos
{
    class CameoData
    {
        /// <summary>
        /// Filled by CameoLoader.LoadCameoa with one entry per CSV data row in file order, so CSV
        /// row 1 becomes index 0. Each load replaces the whole array, and it is null until the
        /// first load.
        /// </summary>
        internal static CameoEntry[] cameoentries_AccessByCpecialCharacterCameo;

        /// <summary>
        /// A switch on the candidate: each listed candidate returns the cameo of the same person,
        /// and any candidate not listed falls through to None.
        /// </summary>
        internal static SpecialCharacterCameo GetCandidateToCameo(Candidate candidate)
        {
            // None is the fallback for any candidate the switch does not list.
            SpecialCharacterCameo tcandidate = SpecialCharacterCameo.None;
            switch (candidate)
            {
                // These two candidates map to None on purpose, just like an unlisted candidate, so
                // they get no special cameo.
                case Candidate.Hillary_Democrat: tcandidate = SpecialCharacterCameo.None; break;
                case Candidate.Donald_republican: tcandidate = SpecialCharacterCameo.None; break;
                case Candidate.bernieSanders_Democrat: tcandidate = SpecialCharacterCameo.bernieSanders; break;
                case Candidate.tedcruzbaconmachinegun_republican: tcandidate = SpecialCharacterCameo.tedcruzbaconmachinegun; break;
                case Candidate.clintEastwood_republican: tcandidate = SpecialCharacterCameo.clintEastwood; break;
                case Candidate.johnglenn_Democrat: tcandidate = SpecialCharacterCameo.johnglenn; break;
                case Candidate.obama_Democrat: tcandidate = SpecialCharacterCameo.obama; break;
                case Candidate.abelincoln: tcandidate = SpecialCharacterCameo.abelincoln; break;
                case Candidate.charltonheston_republican: tcandidate = SpecialCharacterCameo.charltonheston; break;
                case Candidate.alexanderhamilton: tcandidate = SpecialCharacterCameo.alexanderhamilton; break;
                case Candidate.marcorubio: tcandidate = SpecialCharacterCameo.marcorubio; break;
                case Candidate.arnoldschwarzenegger_republican: tcandidate = SpecialCharacterCameo.arnoldschwarzenegger; break;
                case Candidate.BILLCLINTON_Democrat: tcandidate = SpecialCharacterCameo.BILLCLINTON; break;
                case Candidate.richardnixon_republican: tcandidate = SpecialCharacterCameo.richardnixon; break;
                case Candidate.franklinroosevelt_republican: tcandidate = SpecialCharacterCameo.franklinroosevelt; break;
                case Candidate.jamesmunroe: tcandidate = SpecialCharacterCameo.jamesmunroe; break;
                case Candidate.georgewashington: tcandidate = SpecialCharacterCameo.georgewashington; break;
                case Candidate.teddyroosevelt: tcandidate = SpecialCharacterCameo.teddyroosevelt; break;
                case Candidate.georgebushsenior_republican: tcandidate = SpecialCharacterCameo.georgebushsenior; break;
                case Candidate.shirleychisholm: tcandidate = SpecialCharacterCameo.shirleychisholm; break;
                case Candidate.sarahpalin_republican: tcandidate = SpecialCharacterCameo.sarahpalin; break;
                case Candidate.joebiden: tcandidate = SpecialCharacterCameo.joebiden; break;
                // The candidate named kennedy_democrat maps to the cameo member spelled
                // kennedy_Democrat, with a different letter case.
                case Candidate.kennedy_democrat: tcandidate = SpecialCharacterCameo.kennedy_Democrat; break;
                case Candidate.Alien: tcandidate = SpecialCharacterCameo.Alien; break;
                case Candidate.Eric: tcandidate = SpecialCharacterCameo.Eric; break;
                case Candidate.Computer: tcandidate = SpecialCharacterCameo.Computer; break;
                case Candidate.Wizard: tcandidate = SpecialCharacterCameo.Wizard; break;
                case Candidate.BenjaminFranklin: tcandidate = SpecialCharacterCameo.BenjaminFranklin; break;
                case Candidate.martinLutherKing: tcandidate = SpecialCharacterCameo.martinLutherKing; break;

            }

            // Only one case can match, so this returns either the mapped cameo or None.
            return tcandidate;
        }
    }
}
