/*
 * Draws a tick or a question-mark sprite from the UI sheet, chosen once in the constructor, with
 * its colours updated each frame.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CampaignClicker.UIWindow.CharacterSelect.CharacterGrid
{
    class SelectedTick : GalvoVio.GameObject
    {

        bool IsQuestionMark;

        public SelectedTick(bool _IsQuestionMark)
        {
            IsQuestionMark = _IsQuestionMark;
            DrawRect = new Rectangle(148, 745, 11, 9);
            // The tick's origin is (-16 + width, 16), which is (-5, 16) for the 11-pixel-wide
            // sprite. The question mark is centred instead.
            DrawOrigin = new Vector2(0 - 16 + DrawRect.Width, 16 );
            if (IsQuestionMark)
            {
                DrawRect = new Rectangle(125, 728, 22, 26);
                SetDrawOriginToCentre();
            }
        }


        public void UpdateSelectedTick(float DeltaTime)
        {
            if (IsQuestionMark == false)
            {
                UpdateColours(DeltaTime);
            }
            else
            {
                UpdateColours(DeltaTime);
            }
        }


        public void DrawSelectedTick(Vector2 Offset)
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.UISheet, Offset);
           
        }
    }
}
