/*
 * Names the button layouts a pop-up can show, from Buy at 0 to None at 18.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits
{
    enum PopUpButtonType
    {
        Buy,
        OK,
  

        
        TakeJob,

        Cancel_OK_TakeJob,


        AscendStepOne,
        ConfirmAscend,
        WatchAdvert,

        BadOK,
        Advert_GetReward,
        Buy_Cancel,
        OK_Get_CurrentlyAutoOpensIAP,
        OK_SpendMultiplierCoins,


        OK_SelectCandidate,

        ExitCancel,

        Cancel_FlyEagle,

        RateGame,
        GoToSToreForOtherGame,
        LikeOnFaceBook,

        /// <summary>
        /// None is 18; blank lines between members do not skip values, so each member is one more
        /// than the one above it.
        /// </summary>
        None
    }
}
