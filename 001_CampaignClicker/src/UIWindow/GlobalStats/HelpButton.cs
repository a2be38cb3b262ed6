/*
 * Works a question mark button in one of two modes chosen at construction: help for the global
 * bars, or a shortcut to in-app purchase information. Each frame UpdateHelpButton decides whether
 * the button is active and drives a slide lerper from that. On a tap it opens the matching pop-up.
 * GlobalStats_Manager also reads the lerper's offset, so that a neighbouring button slides in
 * step.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using CampaignClicker.GameWindow.UI.Counters;
using CampaignClicker.Audio;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.GameWindow.TextPopUp;
using GalvoVio;

namespace CampaignClicker.UIWindow.GlobalStats
{
    class HelpButton
    {
        public GenericUI.QuestionMarkButton questionmark;
        public CounterLerperManager lerper;

        /// <summary>
        /// Recomputed each update; in help mode it gates both tap handling and drawing.
        /// </summary>
        bool Active;

        bool IsForIAPShortcut;

        public HelpButton(bool _IsForIAPShortcut)
        {
            IsForIAPShortcut = _IsForIAPShortcut;


            lerper = new CounterLerperManager(false,false);

            // The shortcut variant is built at full scale, the help variant at half scale.
            if (IsForIAPShortcut)
            {
                questionmark = new GenericUI.QuestionMarkButton(1, true);
            }
            else
            {
                questionmark = new GenericUI.QuestionMarkButton(0.5f, true);
            }

            questionmark.vLocation = new Vector2(950, 1238);
        }

        public void UpdateHelpButton(Vector2 Offset, float DeltaTime,Player player)
        {
            if (Orientation.IsLandscape)
            {
                Active = true;
            }
            else if (IsForIAPShortcut)
            {
                Active = true;
            }
            else
            {
                // In portrait the help button is live only when the offset's Y exactly equals
                // GlobalRanks_Pos.Y, so it stays inactive while the panel is still sliding there.
                Active = Offset.Y == MobileUIHeightManager.GlobalRanks_Pos.Y;
            }

            lerper.UpdateCounterLerperManager(DeltaTime, Active);

            if (IsForIAPShortcut)
            {
                // The shortcut never slides sideways, so the horizontal lerp offset is pinned to 0
                // every frame.
                lerper.Offset.X = 0;
            }

            if (Active)
            {

                bool result = questionmark.UpdateQuestionMarkButton(Offset -lerper.Offset,player, IsForIAPShortcut);
                // The shortcut opens its pop-up and plays a sound without checking for an open
                // pop-up; help mode opens its pop-up only when no pop-up is active.
                if (result && IsForIAPShortcut)
                {
                    PopUpData pop_UpData = new PopUpData();
                    pop_UpData.SetPopUpForIAPInfo();
                   TextPopUpManager.ActivatePopUp(pop_UpData);
                   SoundEffectsManager.PlaySpecificSound(SoundEffectType.BTNup);
                }
                else if (result && (TextPopUpManager.GetPopUpIsActive() == false))
                {
                    PopUpData pop_UpData = new PopUpData();
                    pop_UpData.SetPopUpForAboutGlobalBars();
                   
                    TextPopUpManager.ActivatePopUp(pop_UpData);
                }
            }
        }

        public void DrawHelpButton(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            if (IsForIAPShortcut)
            {
                // The shortcut is drawn at the given offset with no lerp, whether or not it is
                // active.
                if (Orientation.IsLandscape)
                {
                    questionmark.DrawQuestionMarkButton(Offset,pointspritebatch);
                }
                else
                {
                    
                    questionmark.DrawQuestionMarkButton(Offset,pointspritebatch);
                }
                return;
            }
            if (Active)
            {
                if (Orientation.IsLandscape)
                {
                    // In landscape the lerper's Y offset is applied along X, so the button slides
                    // horizontally.
                    questionmark.DrawQuestionMarkButton(Offset - new Vector2(lerper.Offset.Y, 0),pointspritebatch);
                }
                else
                {
                    questionmark.DrawQuestionMarkButton(Offset - lerper.Offset,pointspritebatch);
                }
            }
        }

        /// <summary>
        /// The parameter shadows the field of the same name, so the positions chosen here follow
        /// the argument, which defaults to false, and not the mode given at construction.
        /// </summary>
        public void SetPositionOnRotate(bool IsForIAPShortcut = false)
        {
            // The portrait spot is set before the button's own repositioning, and the landscape
            // spot after it.
            questionmark.vLocation = new Vector2(950, 1238);
            questionmark.SetPositionsOnRotate();
            if (Orientation.IsLandscape)
            {
                questionmark.vLocation = new Vector2((MobileUIHeightManager.GlobalRanks_Pos.X * -0.25f), 700);
            }

            if (IsForIAPShortcut)
            {
                // Shortcut position is 320 units across, scaled by
                // ScreenRationReductionMultiplier.Y only in landscape.
                questionmark.vLocation = new Vector2(320 * Galvovio.ScreenRationReductionMultiplier.Y, 0);
                if (Orientation.IsLandscape == false)
                {
                    questionmark.vLocation = new Vector2(320 , 0);
                }
            }
        }
    }
}
