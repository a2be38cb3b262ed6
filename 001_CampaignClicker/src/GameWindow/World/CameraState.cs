/*
 * Four camera states; an unset field defaults to LogoScreen.
 */
namespace CampaignClicker.GameWindow.World
{
    enum CameraState
    {
        LogoScreen,
        LerpintToGame,
        GameScreen,
        ShowingKing
    }
}
