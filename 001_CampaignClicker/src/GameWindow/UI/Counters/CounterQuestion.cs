/*
 * A question-mark button next to the counters, with its own CounterLerperManager keyed to
 * Gameflags.UI_VotesCollectedIsActive, so it can slide out on its own while also following the
 * parent group's offset. The parent's offset plus the landscape UIOffset plus its own lerp offset
 * gives the position used for both update and draw. Only update advances its lerper.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Rendering;
using CampaignClicker.UIWindow.UI_SizeStuff;
using CampaignClicker.GenericUI;

namespace CampaignClicker.GameWindow.UI.Counters
{
    class CounterQuestion
    {
        GenericUI.QuestionMarkButton questionmark;
        CounterLerperManager lerper;

        float BaseY;

        public CounterQuestion(float _BaseY)
        {
            lerper = new CounterLerperManager(Gameflags.UI_VotesCollectedIsActive);
            questionmark = new QuestionMarkButton(2f, false, true);
            BaseY = _BaseY;
            // This starting position is replaced by SetPositionsOnRotate.
            questionmark.vLocation = new Vector2(40f, BaseY);
        }

        public void UpdateCounterQuestion(Vector2 Offset, Player player, Vector2 UIOffset, float DeltaTime)
        {
            // Offset is a Vector2 passed by value, so adding UIOffset here doesn't change the
            // caller's vector.
            Offset.X += UIOffset.X;
            lerper.UpdateCounterLerperManager(DeltaTime, Gameflags.UI_VotesCollectedIsActive);
            // ScaleThis and ResetThis bracket the call so the button is scaled only while it
            // updates. Each scale must be matched by a reset.
            UISizeContainer.ScaleThis(0, questionmark);
            questionmark.UpdateQuestionMarkButton(Offset + lerper.Offset, player, false, true);
            UISizeContainer.ResetThis(0, questionmark);
        }

        public void DrawCounterQuestion(Vector2 Offset, Vector2 UIOffset)
        {
            Offset.X += UIOffset.X;
            UISizeContainer.ScaleThis(0, questionmark);
            questionmark.DrawQuestionMarkButton(Offset + lerper.Offset, AssetContainer.pointspritebatch);
            UISizeContainer.ResetThis(0, questionmark);
        }

        public void SetPositionsOnRotate()
        {
            questionmark.SetPositionsOnRotate();
            // Landscape uses a fixed X of 66 and a scaled Y of 130. Portrait keeps the
            // constructor's BaseY and scales only X.
            if (Orientation.IsLandscape)
            {
                questionmark.vLocation = new Vector2(66f, 130f * Galvovio.ScreenRatioUpwardsMultiplier.Y);
            }
            else
            {
                questionmark.vLocation = new Vector2(40f * Galvovio.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant, BaseY);
            }
        }
    }
}
