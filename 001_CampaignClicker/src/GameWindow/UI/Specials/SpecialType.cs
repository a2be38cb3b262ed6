/*
 * Names the special bonus kinds, and only the first three of them are covered by Count.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace CampaignClicker.GameWindow.UI.Specials
{
    enum SpecialType
    {
        TapMultiplier_X4,
        CLickShower,
        FreeBuildings,

        /// <summary>
        /// Count is 3, which covers only the three members above it; None is 4, and every later
        /// member, from VoteCoins at 5 onward, lies above Count.
        /// </summary>
        Count,
        None,
        VoteCoins,
        
        BuildingsX2,
        BuildingsX2CurrentlyExpired,
        InstantCash_Depricated_NoDecentCalculation,
        Destroy_Unemployment,
        Explosion_Debt,
       

        InvestInEducation,


        EagleReady,
        EagleActive,

        HaveSomeVotes_AndMaybeRateOurGame,
        HaveSomeVotes_DowmloadTheLastVikings,
        HaveSomeVotes_DowmloadTinyDIceDungeon,
        HaveSomeVotes_LikeUsOnFacebook
    }
}
