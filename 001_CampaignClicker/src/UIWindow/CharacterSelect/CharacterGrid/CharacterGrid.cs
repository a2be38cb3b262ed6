/*
 * Builds one CandidateIcon per id in the player's candidate display order and handles scrolling
 * and tapping on that grid. Tapping an icon while no text pop-up is open marks it as the only
 * last-selected icon and opens a candidate pop-up for it. Scroll limits come from
 * SetPositionsOnRotate, which positions the icons first and then feeds the lowest icon's extent to
 * DrageHandlerForCharacters.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalvoVio;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.UIWindow.UpgradesTab;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using CampaignClicker.GameWindow.TextPopUp;
using CampaignClicker.TitleScreen;

namespace CampaignClicker.UIWindow.CharacterSelect.CharacterGrid
{
    class CharacterGrid
    {
        List<CandidateIcon> candidateicons;

        DrageHandlerForCharacters drag_handlerForCharacter;


     /// <summary>
     /// Copy of the drag handler's offset, refreshed on each update.
     /// </summary>
     public Vector2 DragOffset;

        public CharacterGrid(Player player)
        {
            DragOffset = Vector2.Zero;
            drag_handlerForCharacter = new DrageHandlerForCharacters();
            // Each id is cast to Candidate, and the icon's index follows the display order.
            List<int> IDList = CandidateData.GetDisplayOrderForCandidateSelect(player, true);
            candidateicons = new List<CandidateIcon>();


            for (int canloop = 0; canloop < IDList.Count; canloop++)
            {

                CandidateIcon candidateicon = new CandidateIcon((Candidate)IDList[canloop], canloop);
                candidateicon.SetUpForCharacterSelectGrid(player);
                candidateicons.Add(candidateicon);

            }
        }

        /// <summary>
        /// Only the drag handler is replaced. This resets the scroll to zero and leaves
        /// AllowTheDrag false until the next SetPositionsOnRotate.
        /// </summary>
        public void RefreshOnOpen()
        {
            drag_handlerForCharacter = new DrageHandlerForCharacters();
            
        }

        public void UpdateCharacterGrid(Vector2 Offset, float DeltaTime, Player player)
        {

            // Re-evaluates every icon's selected state once after a character selection, then
            // clears the flag.
            if (Gameflags.CharacterSelectJustHappened_SwitchTicks)
            {
                Gameflags.CharacterSelectJustHappened_SwitchTicks = false;
                for (int canloop = 0; canloop < candidateicons.Count; canloop++)
                {
                    candidateicons[canloop].CheckSelected(player);
                }
            }


            ///////////////////handle dragging
            drag_handlerForCharacter.UpdateDragHandlerForUpgrades(player, DeltaTime);


            DragOffset = drag_handlerForCharacter.CurrentDragOffset;



            //handle colours
            HolderForGrids.UpdateSelectedGlow(DeltaTime);

            // UpdateCandidateIcon runs before the pop-up check, so icons keep updating while a
            // pop-up is open. Only the reaction to a tap is skipped.
            for (int canloop = 0; canloop < candidateicons.Count; canloop++)
            {


                //handle the button being hit

                if (candidateicons[canloop].UpdateCandidateIcon(DeltaTime, player, Offset + drag_handlerForCharacter.CurrentDragOffset, Orientation.IsLandscape)
                    && TextPopUpManager.GetPopUpIsActive() == false)
                {

                    for (int canloop_reset = 0; canloop_reset < candidateicons.Count; canloop_reset++)
                    {
                        candidateicons[canloop_reset].IsLastSelected = false;
                    }
                    candidateicons[canloop].IsLastSelected = true;

                    PopUpData popupdata = new PopUpData();
                    popupdata.SetForCandidateSelect(candidateicons[canloop].candidate, player);
                    TextPopUpManager.ActivatePopUp(popupdata);
                }
            }






        }

        public void DrawCharacterGrid(Vector2 Offset)
        {

            for (int canloop = 0; canloop < candidateicons.Count; canloop++)
            {

                candidateicons[canloop].DrawCandidaeIcon(Offset + drag_handlerForCharacter.CurrentDragOffset);
            }
        }


        /// <summary>
        /// Requires at least one icon, because it indexes the first and last entries. The scroll
        /// length is the last icon's Y + the heading's Y + half the scaled first-icon height. For
        /// example, 900 + 150 + 64 × 1 × 0.5 × 1 = 1082, which the landscape handler turns into a
        /// limit of 382. Portrait passes 0 instead.
        /// </summary>
        public void SetPositionsOnRotate(Vector2 HeadingOffset)
        {
            // The shared glow is created on the first layout, if it does not exist yet.
            if (HolderForGrids.SelectedGlow == null)
            {
                HolderForGrids.MakeNew();
            }

            for (int canloop = 0; canloop < candidateicons.Count; canloop++)
            {
                candidateicons[canloop].SetPositionsOnRotate();
            }
            HolderForGrids.SelectedGlow.scale = candidateicons[0].iconframe.scale * 32;



         
            float maxvalue_candidateicons = candidateicons[candidateicons.Count - 1].vLocation.Y;

            maxvalue_candidateicons += HeadingOffset.Y;

            maxvalue_candidateicons += candidateicons[0].iconframe.DrawRect.Height * candidateicons[0].iconframe.scale * 0.5f * Galvovio.ScreenRatioUpwardsMultiplier.Y;

            if (Orientation.IsLandscape == false)
            {
                maxvalue_candidateicons = 0f;
            }
            drag_handlerForCharacter.SetPositionOnRotate(maxvalue_candidateicons);
        }


    }
}
