/*
 * Draws a flat dark-blue backdrop before the rest of the debate scene, then three pale grey-white
 * blocks placed through the world camera, 256 units apart. Their x positions are fixed, and a
 * rotation only resets their height.
 */
using Microsoft.Xna.Framework;
using GalvoVio;

namespace CampaignClicker.PresidentialDebate
{
    // The debate stage: the curtain behind the candidates, and the two podiums and the moderators' desk in front of them.
    class DebateEnvironment
    {
        GameObject curtain;
        GameObject[] podiums;

        public DebateEnvironment()
        {
            curtain = new GameObject();
            curtain.DrawRect = Game1.WHitePixelRect;
            curtain.SetAllColours(0.1f, 0.1f, 0.3f);

            podiums = new GameObject[3];
            for (int i = 0; i < podiums.Length; i++)
            {
                podiums[i] = new GameObject();
                podiums[i].DrawRect = Game1.WHitePixelRect;
                podiums[i].SetAllColours(0.8f, 0.8f, 0.85f);
                // Indexes 0, 1 and 2 land at x -256, 0 and 256.
                podiums[i].vLocation.X = (i - 1) * 256;
            }
            SetPositionsOnRotate();
        }

        public void UpdateDebateEnvironment()
        {
        }

        public void PreDrawDebateEnvironment()
        {
            // The white pixel, stretched 4000 by 4000 from the top-left corner, fills the
            // background with the curtain colour.
            curtain.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, new Vector2(4000, 4000), 0, curtain.DrawRect, 1f, curtain.GetColour());
        }

        public void DrawDebateEnvironment()
        {
            for (int i = 0; i < podiums.Length; i++)
            {
                // The middle block (index 1) is passed (60, 50), and the outer ones (40, 50).
                podiums[i].WorldOffsetDistanceDraw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, true, new Vector2(i == 1 ? 60 : 40, 50), false);
            }
        }

        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < podiums.Length; i++)
            {
                // All three blocks sit at y -50 whatever the orientation.
                podiums[i].vLocation.Y = -50;
            }
        }
    }
}
