/*
 * Lists the special cameo characters as plain int-backed values, declared in blocks of five, with
 * Count and None at the end.
 */
using CampaignClicker.GameWindow.World.CandidatePieces;

namespace CampaignClicker.GameWindow.Characters.Cameos
{
    enum SpecialCharacterCameo
    {
        unclesam,
        bernieSanders,
        tedcruzbaconmachinegun,
        johnglenn,
        obama,

        clintEastwood,
        abelincoln,
        charltonheston,
        william,
        alexanderhamilton,

        marcorubio,
        arnoldschwarzenegger,
        vladimirputin,
        BILLCLINTON,
        margaretthatcher,

        britneyspears,
        davidcameron,
        richardnixon,
        franklinroosevelt,
        jamesmunroe,

        georgewashington,
        teddyroosevelt,
        georgebushsenior,
        WINSTONCHURCHILL,
        shirleychisholm,

        carlvennenative,
        sarahpalin,
        frankThomas,
        joebiden,
        ultmatewarrior,

        thomasJefferson,
        BenjaminFranklin,
        statueOfLiberty,
        martinLutherKing,
        marilynMonroe,

        kennedy_Democrat,
        Wizard,
        Alien,
        Eric,
        Computer,
        /// <summary>
        /// Count is 40, the number of cameo members above it, and None follows as 41, so a new
        /// cameo must go above Count to be counted.
        /// </summary>
        Count,

        None
    }
}
