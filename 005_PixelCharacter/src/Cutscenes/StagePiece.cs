/*
 * A GameObject placed on a cutscene stage. A flag picks its layer, and two byte indices pick its
 * sprite batch and texture in the list-based draws. The base update only advances colours, and
 * each draw forwards to GameObject's Draw or WorldOffsetDraw.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Input;

namespace PixelCharacter.Cutscenes
{
    public class StagePiece : GameObject
    {
        public bool isForeGroundPiece;

        public byte textureSheetToUse;
        public byte spriteBatchToUse;

        public StagePiece(bool drawInForeground = false)
        {
            isForeGroundPiece = drawInForeground;
        }

        /// <summary>
        /// Takes the texture index first, the reverse of BaseEvent.SetRenderData's batch-first
        /// order.
        /// </summary>
        public void SetRenderData(byte textureSheetIndex, byte spriteBatchIndex)
        {
            spriteBatchToUse = spriteBatchIndex;
            textureSheetToUse = textureSheetIndex;
        }

        public virtual void UpdateStagePiece(TouchInput _touchInput, float deltaTime)
        {
            base.UpdateColours(deltaTime);
        }

        public virtual void DrawStagePiece(SpriteBatch pointspritebatch, Texture2D environmentSheet, Vector2 offset)
        {
            base.Draw(pointspritebatch, environmentSheet, offset);
        }

        public virtual void WorldOffsetDrawStagePiece(SpriteBatch pointspritebatch, Texture2D environmentSheet, Vector2 offset)
        {
            // The world-offset form passes vLocation plus offset, the piece's scale and zero
            // rotation, while DrawStagePiece passes only offset.
            base.WorldOffsetDraw(pointspritebatch, environmentSheet, vLocation + offset, scale, 0f);
        }

        public virtual void WorldOffsetDrawStagePiece(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset)
        {
            // Indices past a list's end throw. Both indices default to 0, meaning the first batch
            // and the first texture.
            base.WorldOffsetDraw(spriteBatchList[spriteBatchToUse], textureList[textureSheetToUse], vLocation + offset, scale, 0f);
        }

        public virtual void DrawStagePiece(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset)
        {
            base.Draw(spriteBatchList[spriteBatchToUse], textureList[textureSheetToUse], offset);
        }

    }
}
