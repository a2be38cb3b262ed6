/*
 * Names seven purchase kinds, valued 0 to 6; Count is 7 and None is 8.
 */
using Microsoft.Xna.Framework.Graphics;

namespace CampaignClicker.Iap
{
    enum IAPType
    {
        
        Multiplier_T2,
        Multiplier_T4,
        Multiplier_T6,

        Offer_T10_NBP,
        Offer_T10_NBP2,

        T2_TimeTravel,
        T0_EndlessBoost,
        Count,
        None
    }
}
