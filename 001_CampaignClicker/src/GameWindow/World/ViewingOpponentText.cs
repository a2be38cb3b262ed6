/*
 * A pop-in "VIEWING OPPONENT" label that appears when the world switches to a faction other than
 * the player's party. Each time the switch flag is raised, it either restarts its pop animation
 * after a short delay or hides itself. Drawing is shifted by the mobile screen offset depending on
 * orientation.
 */
using GalvoVio;
using GalvoVio.Lerp;
using GalvoVio.Timers;

namespace CampaignClicker.GameWindow.World
{
    class ViewingOpponentText : GameObject
    {
        PopLerper poplerper;
        float SecialTimer;

        public ViewingOpponentText()
        {
            this.SetAlpha(0.5f);

            poplerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f);

            // Stays hidden until a faction switch shows an opponent.
            this.bActive = false;


            this.vLocation = new Microsoft.Xna.Framework.Vector2(512f, 250);
        }

        public void UpdateViewingOpponentText(float DeltaTime, Player player)
        {
            // Acted on only in a frame where the switch flag is set. It shows when the on-screen
            // faction differs from the player's party, and hides otherwise.
            if (Gameflags.SwitchWorldFactionNow)
            {
                
                if (player.GetPartySelected(false) != Gameflags.GetCurrentlyOnScreenFaction())
                {
                    this.bActive = true;
                    // Makes a new lerper so the pop plays again from the start each time it shows.
                    poplerper = new PopLerper(0f, 1.5f, 1f, 0.4f, 0.2f);
                    SecialTimer = 0.4f;
                }
                else
                {
                    this.bActive = false;
                }
            }
                if (bActive)
            {
                // The pop stays frozen for 0.4 s first. With a DeltaTime of 0.1, the lerper starts
                // on the fifth update.
                if (SecialTimer > 0f)
                {
                    SecialTimer -= DeltaTime;
                }
                else
                {
                    poplerper.OnUpdate(DeltaTime);
                }
            }
        }

        public void DrawViewingOponentMessage()
        {
            if (bActive)
            {
                // Nothing is drawn during the delay, so the text never shows at its starting size.
                if (SecialTimer <= 0f)
                {
                    Microsoft.Xna.Framework.Vector2 shake = Microsoft.Xna.Framework.Vector2.Zero;
                    // In portrait, the text follows 40% of the vertical screen offset; in
                    // landscape, it follows 70% of the horizontal offset.
                    if (!GalvoVio.Orientation.IsLandscape)
                    {

                        shake.Y = UIWindow.MobileUIHeightManager.MainScreenOffset.Y * 0.4f;
                    }
                    else
                    {
                        shake.X += UIWindow.MobileUIHeightManager.MainScreenOffset.X * 0.7f;
                    }
                    // The size is the pop value times Game1.GiilsMult, so it grows and settles as
                    // the lerper runs.
                    GalvoVio.TextFunctions.DrawJustifiedText("VIEWING OPPONENT", 1f * poplerper.CurrentValue * Game1.GiilsMult, this.vLocation + shake, GetColour(), fAlpha,
                        AssetContainer.GillSana_Font, AssetContainer.spriteBatch, false, false);
                }
            }
        }
    }
}
