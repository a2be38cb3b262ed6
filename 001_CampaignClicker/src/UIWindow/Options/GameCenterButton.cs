/*
 * A small tappable icon used either for the platform's social features or as an email button. A
 * social button is drawn at 0.4 alpha until a sign-in is seen, then at full alpha. Tapping it
 * signs in when signed out; when signed in, it opens achievements on the options screen and a
 * leaderboard elsewhere. The email button keeps full alpha and opens the email flow on tap. On the
 * Steam build every instance turns itself off during update and draws nothing. Positions come from
 * SetUpPositionsOnRotate, which overrides the ones set in the constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using GalvoVio;
using GalvoVio.TouchInput;




namespace CampaignClicker.UIWindow.Options
{
    class GameCenterButton : GameObject
    {
        bool IsSignedIn;
        bool IsForOptionsScreen;
        bool UsingThis;
        bool IsEmailUsButton;
        public GameCenterButton(Player player, bool _IsForOptionsScreen = true, bool _IsEmailUsButton = false)
        {
            
            UsingThis = true;
            IsForOptionsScreen = _IsForOptionsScreen;
            IsEmailUsButton = _IsEmailUsButton;
            if (UsingThis)
            {

                // This is the sprite region on the title screen sheet; the email button swaps to
                // its own region below.
                DrawRect = new Rectangle(331, 788, 32, 32);

                

                vLocation = new Vector2(800,800);
                SetDrawOriginToCentre();
                // The starting alpha reflects sign-in state at construction, and update raises it
                // later if a sign-in completes.
                if (player.socialmanager.GetIsSignedIn(BrasaVel.SocialManager.GetBestSocialTypeForThisPlatform())) {
                    SetAlpha(1);
                    IsSignedIn = true;
                }
                else {
                    SetAlpha(0.4f);
                    IsSignedIn = false;
                }
                if (IsEmailUsButton) {


                    
                    DrawRect = new Rectangle(397, 787, 32, 32);
                    vLocation = new Vector2(224, 800);
                 
                  
                }
            }

        }



        public void UpdateGameCenterButton(Vector2 Offset, Player player, float DeltaTime) {
            // UsingThis is cleared here, so a Steam build never runs the tap logic.
            if (FlagSettings.IsSteamVersion) {
                UsingThis = false;
                return;
            }
            if (UsingThis) {
                UpdateColours(DeltaTime);
             
                // Only a social button that started signed out is checked, and only to raise it to
                // full alpha once.
                if ((!IsSignedIn && !IsEmailUsButton)&&player.socialmanager.GetIsSignedIn(BrasaVel.SocialManager.GetBestSocialTypeForThisPlatform())) {
                    SetAlpha(1);
                    IsSignedIn = true;
                }
                if (IsEmailUsButton) {
                    SetAlpha(1);
                }
                // Only the first touch slot is tested, and only when its X is not negative.
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0) {
                    bool ToggledY = false;
                    if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, (float)DrawRect.Width, (float)DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0])) {

                        if (IsEmailUsButton) {
                            MainActivity act = MainActivity.Instance;
                            // Returns at once, so the email button never reaches the sign-in,
                            // achievement or leaderboard logic.
                            act.PopEmail();
                            
                            return;
                        }

                        if (player.socialmanager.GetIsSignedIn(BrasaVel.SocialManager.GetBestSocialTypeForThisPlatform())) {
                            if (!IsForOptionsScreen) {
                                ToggledY = player.socialmanager.ShowLeaderboard(0, BrasaVel.SocialManager.GetBestSocialTypeForThisPlatform());
                            }
                            else {
                                ToggledY = player.socialmanager.ShowAchievements(BrasaVel.SocialManager.GetBestSocialTypeForThisPlatform());
                            }
                        
                            // When the requested screen did not open, the button gets a 1, 0, 0
                            // colour setting through SetColours.
                            if (!ToggledY)
                                SetColours(false, 0.3f, 1, 0, 0, 1, 1, 1);
                        }
                        else {
                            // A sign-in attempt is answered with a 1, 1, 0 colour setting; the
                            // alpha only rises later, when update sees the sign-in.
                            player.socialmanager.SignInTo(BrasaVel.SocialManager.GetBestSocialTypeForThisPlatform(), false);
                            SetColours(false, 0.3f, 1, 1, 0, 1, 1, 1);
                        }
                    }
                }

            }
        }



        public void DrawGameCenterButton(Vector2 Offset) {
            if (FlagSettings.IsSteamVersion) {
                
                return;
            }
            if(UsingThis)
                Draw(AssetContainer.pointspritebatch, AssetContainer.TitleScreen_CC, Offset);
        }

        public void SetUpPositionsOnRotate() {
            scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(2);
            // The portrait options button sits at (900, 1118) and any other portrait button at
            // (100, 1228); in landscape Y becomes 768 minus 68 times the upward multiplier.
            vLocation = new Vector2(900, 768 + 350);
            if (!IsForOptionsScreen) {
                vLocation = new Vector2(100, 768 + 460);
            }
           
            if (GalvoVio.Orientation.IsLandscape) {
                vLocation = new Vector2(-100, 768 - 68 * GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y);
                if (!IsForOptionsScreen)
                    vLocation.X = -300 * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y;
            }
            // The email button keeps the Y worked out above and only moves to X 124.
            if (IsEmailUsButton) {
                vLocation = new Vector2(124, vLocation.Y);
            }

        }
    }
}
