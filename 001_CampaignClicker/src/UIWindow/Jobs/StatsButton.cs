/*
 * Draws and hit-tests the button that opens the stats page: a 50 by 200 UI frame with an icon
 * centred on it, both placed at the caller's offset plus a position that depends on orientation.
 * SetPositionOnRotate rebuilds the frame, sets that position and rescales the icon. Position stays
 * zero until it runs, so it has to be called before the button is placed correctly.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio;
using CampaignClicker.GenericUI;

namespace CampaignClicker.UIWindow.Jobs
{
    class StatsButton
    {
        UI_Frame frame;
        Vector2 Position;
        GameObject StringObj;

        StatsButtonIcon statsbuttonIcon;
        public StatsButton() {
            statsbuttonIcon = new StatsButtonIcon();
            frame = new UI_Frame(new Vector2(50, 200), false, 2);
            frame.SetColours(false, 0, ColourData.UIButton_FrameNormal);
            StringObj = new GameObject();
        }

        public bool UpdateStatsButton(Vector2 Offset, Player player) {
            // Returns whether this frame's tap lands on the frame at Offset + Position.
            return frame.CheckFrameForTap(Offset + Position, player, true);
        }

        public void DrawStatsButton(Vector2 Offset) {
            frame.DrawFrame(Offset + Position, AssetContainer.pointspritebatch);
            statsbuttonIcon.DrawStatsButtonIcon(Offset + Position);
        }

        public void SetPositionOnRotate() {
            // A new frame is built on each rotation, so its colours are reapplied below after its
            // own SetPositionOnRotate.
            frame = new UI_Frame(new Vector2(50, 200), false, 2);
            frame.SetPositionOnRotate();

            if (GalvoVio.Orientation.IsLandscape) {
                // Both positions are relative to the offset the tab manager passes in, which
                // slides with the page.
                Position = new Vector2(-45, 180);
            }
            else {
                Position = new Vector2(940, 868);
            }
            statsbuttonIcon.SetPositionOnRotate();
            frame.SetColours(false, 0, ColourData.UIButton_FrameNormal);
        }
    }

    class StatsButtonIcon : GameObject
    {
        public StatsButtonIcon() {
            DrawRect = new Rectangle(21, 126, 22, 144);
            SetDrawOriginToCentre();
        }

        public void DrawStatsButtonIcon(Vector2 Origin) {
            Draw(AssetContainer.pointspritebatch, AssetContainer.UISheet, Origin);
        }
        public void SetPositionOnRotate() {
            // The icon scale is the rotation-matched base scale times the landscape or portrait
            // reduction multiplier.
            scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(1);
            if (GalvoVio.Orientation.IsLandscape) {
                scale *= GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y;
            }
            else {
                scale *= GalvoVio.Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }
        }
    }
}
