/*
 * Builds and runs the candidate-selection tab: a heading and a character grid created for the
 * given player. The constructor lays both out for the current orientation and runs the player's
 * unlock check for target scores. Each frame, the update method relays out both pieces on a
 * rotation flip and passes the grid a screen offset. The draw method works out that same offset
 * again and draws the heading and the grid with it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.MainCandidateSelect.SelectImp;
using CampaignClicker.Effects;
using CampaignClicker.Server;
using GalvoVio;
using GalvoVio.Assets;
using GalvoVio.Rendering;
using GalvoVio.Text;

using GalvoVio.Objects;
using CampaignClicker.GenericUI;
namespace CampaignClicker.UIWindow.CharacterSelect
{
    class CharacterSelectManager
    {

        SelectCharacterHeading characterselectheading;
        CampaignClicker.UIWindow.CharacterSelect.CharacterGrid.CharacterGridManager charactergridmanager;

        /// <summary>
        /// The heading and the grid must both exist before SetPositionsOnROtate runs, because it
        /// calls into each of them.
        /// </summary>
        public CharacterSelectManager(Player player)
        {
            characterselectheading = new SelectCharacterHeading();
            charactergridmanager = new CharacterGrid.CharacterGridManager(player);
            SetPositionsOnROtate();
            player.candidateinfo.CheckUnlockOnOpenCharacterTab_ForTargetScores(player); 
        }
        public void UpdateCharacterSelectManager(Player player, float DeltaTime)
        {
            if(Orientation.RotationFlippedThisFrame)
            {
                // Layout is rebuilt only on the frame the orientation flips, not every frame.
                SetPositionsOnROtate();
            }
           


            // The TrophiesPos.Y terms cancel, so in portrait the offset is MainScreenOffset plus
            // 768 down; with MainScreenOffset (0,0) it is (0,768). DrawCharacterSelectManager
            // repeats this sum and the two must stay in step.
            Vector2 Offset = MobileUIHeightManager.MainScreenOffset - new Vector2(0 , MobileUIHeightManager.TrophiesPos.Y);
            Offset += new Vector2(0 , 768);

            Offset += new Vector2(0 , MobileUIHeightManager.TrophiesPos.Y);
            
            if(Orientation.IsLandscape)
            {
            	// In landscape the 768 shift is dropped and the plain main-screen offset is used.
            	Offset = MobileUIHeightManager.MainScreenOffset;
            }


            charactergridmanager.UpdateCharacterGridManager(player,DeltaTime,Offset);
        }
        public void DrawCharacterSelectManager()
        {
            Vector2 Offset = MobileUIHeightManager.MainScreenOffset - new Vector2(0 , MobileUIHeightManager.TrophiesPos.Y);
            Offset += new Vector2(0 , 768);

            Offset += new Vector2(0 , MobileUIHeightManager.TrophiesPos.Y);

            if(Orientation.IsLandscape)
            {
            	Offset = MobileUIHeightManager.MainScreenOffset;
            }

            // The grid's drag offset is added to the heading's position, so the heading scrolls
            // with the grid.
            characterselectheading.DrawSelectCharacterHeading(Offset+charactergridmanager.grid.DragOffset);
            charactergridmanager.DrawCharacterGridManager(Offset);
            
        }
        private void SetPositionsOnROtate()
        {
            characterselectheading.SetPosiionOnRotate();
            charactergridmanager.SetPositionsOnRotate();
            
        }

    }
}
