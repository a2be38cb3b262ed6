/*
 * Wraps the character grid with a vertical offset of 100 in portrait or 150 in landscape, applied
 * to both update and draw. When a new character is unlocked, the grid is rebuilt and laid out
 * again within the same update.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using CampaignClicker;


namespace CampaignClicker.UIWindow.CharacterSelect.CharacterGrid
{
    class CharacterGridManager
    {

        public CharacterGrid grid;

        Vector2 ExtraheightOffset;

        public CharacterGridManager(Player player)
        {
            ExtraheightOffset = new Vector2(0f, 100f);

            grid = new CharacterGrid(player);

            // Cleared so the grid built just above is not rebuilt on the first update.
            Gameflags.newCharacterJustUnlocked = false;

        }


        public void UpdateCharacterGridManager(Player player, float DeltaTime, Vector2 Offset)
        {
            Offset += ExtraheightOffset;

            if (Gameflags.newCharacterJustUnlocked)
            {
                Gameflags.newCharacterJustUnlocked = false;
                grid = new CharacterGrid(player);
                // Here layout receives the caller's offset plus the extra height.
                // SetPositionsOnRotate passes ExtraheightOffset alone.
                grid.SetPositionsOnRotate(Offset);
            }

            grid.UpdateCharacterGrid(Offset, DeltaTime, player);
        }




        public void DrawCharacterGridManager(Vector2 Offset)
        {
            grid.DrawCharacterGrid( Offset + ExtraheightOffset);
        }


        public void SetPositionsOnRotate()
        {
            if (Orientation.IsLandscape)
            {
                ExtraheightOffset = new Vector2(0f, 150f);
            }
            else
            {
                ExtraheightOffset = new Vector2(0f, 100f);
            }

            grid.SetPositionsOnRotate(ExtraheightOffset);
        }
    }

}
