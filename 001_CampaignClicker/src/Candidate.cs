/*
 * Candidate lists the speakers, and CandidateUnlockType the ways one becomes available. Code
 * indexing the arrays of 29 must stay below Last_Candidate.
 */
namespace CampaignClicker
{
    // The 29 quotable people (0-28, the order of CandidateData.GetDisplayOrderForCandidateSelect and the arrays of 29),
    // then the speakers that are not candidates.
    enum Candidate
    {
        Hillary_Democrat,
        Donald_republican,
        bernieSanders_Democrat,
        tedcruzbaconmachinegun_republican,
        clintEastwood_republican,
        johnglenn_Democrat,
        obama_Democrat,
        abelincoln,
        charltonheston_republican,
        alexanderhamilton,
        marcorubio,
        arnoldschwarzenegger_republican,
        BILLCLINTON_Democrat,
        richardnixon_republican,
        franklinroosevelt_republican,
        jamesmunroe,
        georgewashington,
        teddyroosevelt,
        georgebushsenior_republican,
        shirleychisholm,
        sarahpalin_republican,
        joebiden,
        kennedy_democrat,
        Wizard,
        Eric,
        Computer,
        Alien,
        BenjaminFranklin,
        martinLutherKing,

        /// <summary>
        /// Last_Candidate is 29, the number of candidates before it.
        /// </summary>
        Last_Candidate,
        Audience,
        All,
        None,
        /// <summary>
        /// Count is 33 and counts up to None only; the four moderators after it take 34 to 37.
        /// </summary>
        Count,

        //debate moderators
        Holt,
        Raddatz,
        Cooper,
        Wallace
    }

    enum CandidateUnlockType
    {
        /// <summary>
        /// None is the zero value, so an unset unlock type reads as None.
        /// </summary>
        None,
        UnlockedAtStart,
        Premium,
        FirstTimeBuyerPack,
        Explosion,
        EagleScore,
        BestCampaignScore,
        Days,
        Landslides,
        TotalSilverCoins,
        UseVoteCoins
    }
}
