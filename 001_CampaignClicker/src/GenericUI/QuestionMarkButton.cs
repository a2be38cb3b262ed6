/*
 * Draws a small help icon, shows a hover tooltip while the mouse is over it, and opens a
 * counter-info text pop-up when the first touch tap lands on it. The constructor chooses the
 * sprite rectangle from the resolution and purpose flags. The update method hit-tests mouse and
 * touch against that rectangle's size at the current scale, and the draw method renders the
 * tooltip before the icon.
 */
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.GameWindow.UI.Counters;
using CampaignClicker.GameWindow.UI.Money;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Rendering;
using static CampaignClicker.GameWindow.World.SceneData;

namespace CampaignClicker.GenericUI
{
    class QuestionMarkButton : GameObject
    {
        /// <summary>
        /// This is the unrotated scale. SetPositionsOnRotate derives the live scale from it each
        /// time, so repeated rotations don't compound.
        /// </summary>
        float BaseScale;
        QuestionMarkMouseOver mouseoverquestionmark;
        public QuestionMarkButton(float _baseScale, bool IsHighRes, bool IsForShortCutToHelp = false)
        {
            BaseScale = _baseScale;
            mouseoverquestionmark = new QuestionMarkMouseOver(IsHighRes,IsForShortCutToHelp);
            DrawRect = new Rectangle(105, 573, 23, 23);
            if (IsHighRes)
            {
                DrawRect = new Rectangle(0, 747, 65, 67);
            }
            // Later checks overwrite earlier ones, so the shortcut rectangle wins when both flags
            // are set.
            if(IsForShortCutToHelp)
            {
                DrawRect = new Rectangle(85, 656, 29, 28);
            }
            SetDrawOriginToCentre();
        }

        public bool UpdateQuestionMarkButton(Vector2 Offset, Player player, bool BlockAutoPopUp = false, bool UseYScaleDown =false)
        {
            bool HasLeftClickTourchOn = false;
            // With UseYScaleDown set, the hit-box height is multiplied by the screen-ratio Y
            // factor; otherwise the factor of 1 leaves the height unchanged.
            float yscaleDown = 1;
            if (UseYScaleDown)
            {
                yscaleDown = Galvovio.ScreenRationReductionMultiplier.Y;
            }
            // Without mouse-over support, bActive is not touched here and keeps whatever value it
            // had before.
            if (Gameflags.HasMouseOver)
            {
                mouseoverquestionmark.bActive = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height * yscaleDown, player.inputmap.MousePosition);
            }

            // A positive X in the first tap slot counts as a pending tap; an X of zero or less is
            // treated as no tap.
            if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
            {
                HasLeftClickTourchOn = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height * yscaleDown, player.player.touchinput.MultiTouchTapArray[0]);
                if (HasLeftClickTourchOn)
                {
                    if (BlockAutoPopUp == false)
                    {
                        // The tap is consumed by clearing the player's touch input before the
                        // pop-up opens.
                        player.EmptyTouchInput();
                        PopUpData popup = new PopUpData();
                        popup.SetForCounterInfo();

                        TextPopUpManager.ActivatePopUp(popup);
                    }
                }

            }
            // Returns true on a hit even when BlockAutoPopUp suppressed the pop-up, so the caller
            // can handle the tap itself.
            return HasLeftClickTourchOn;

        }

        public void DrawQuestionMarkButton(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            if (mouseoverquestionmark.bActive)
            {
                mouseoverquestionmark.DrawQuestionMarkMouseOver(pointspritebatch, AssetContainer.TitleScreen_CC, Offset, this);

            }
            this.Draw(pointspritebatch, AssetContainer.TitleScreen_CC,Offset);
        }


        public void SetPositionsOnRotate()
        {
            scale = OrientationMath.GetScaleToMatchRotation(BaseScale);
        }

    }
}
