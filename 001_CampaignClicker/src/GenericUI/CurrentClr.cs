/*
 * Four colour states; the zero default is Normal.
 */
namespace CampaignClicker.GenericUI
{
    enum CurrentClr
    {
        Normal,
        Green,
        Red,
        GreyedOut
    }
}
