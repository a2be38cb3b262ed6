/*
 * Holds cutscene stage pieces in two lists, background and foreground, chosen by each piece's
 * isForeGroundPiece flag when it is added. UpdateStage updates foreground pieces and then
 * background ones. Each layer has two draw forms: one with a single sprite batch, where every
 * piece draws from HUDCommon, and one with shared lists that each piece indexes through its own
 * render data. DrawBackgroundStage and DrawForegroundStage choose between a piece's world-offset
 * draw and its plain draw using useWorldOffsetDraw. The WorldOffsetDraw methods always use the
 * world-offset draw. DrawStage draws background then foreground.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Input;

namespace PixelCharacter.Cutscenes
{
    public class CutsceneStage
    {
        /// <summary>
        /// Created in both constructors and never reassigned, so these lists are not null once the
        /// stage is constructed.
        /// </summary>
        List<StagePiece> backgroundPieces;
        List<StagePiece> foregroundPieces;

        /// <summary>
        /// Fixed at construction. When true, the Draw*Stage methods call WorldOffsetDrawStagePiece,
        /// which positions the piece at its vLocation plus offset with its scale; when false, they
        /// call DrawStagePiece.
        /// </summary>
        bool useWorldOffsetDraw;

        public CutsceneStage(bool _useWorldOffsetDraw)
        {
            backgroundPieces = new List<StagePiece>();
            foregroundPieces = new List<StagePiece>();
            useWorldOffsetDraw = _useWorldOffsetDraw;

        }

        public CutsceneStage(List<StagePiece> rects, bool _useWorldOffsetDraw)
        {
            backgroundPieces = new List<StagePiece>();
            foregroundPieces = new List<StagePiece>();
            useWorldOffsetDraw = _useWorldOffsetDraw;
            // Routes each piece through AddStagePiece, so the list constructor sorts layers the
            // same way as later additions.
            SetStagePieces(rects);
        }

        public void SetStagePieces(List<StagePiece> pieces)
        {
            foreach (StagePiece piece in pieces)
            {
                AddStagePiece(piece);
            }
        }
        /// <summary>
        /// The flag is read once here, so changing isForeGroundPiece afterwards leaves the piece in
        /// its old list. Adding the same piece twice puts it in the list twice, so it is updated
        /// and drawn twice.
        /// </summary>
        public void AddStagePiece(StagePiece piece)
        {
            if (piece.isForeGroundPiece)
            {
                foregroundPieces.Add(piece);
            }
            else
            {
                backgroundPieces.Add(piece);
            }
        }

        /// <summary>
        /// Foreground pieces update before background ones. The base StagePiece update only
        /// advances colours.
        /// </summary>
        public void UpdateStage(float DeltaTime, TouchInput touchInput)
        {
            if (foregroundPieces != null)
                for (int i = 0; i < foregroundPieces.Count; i++)
                {
                    foregroundPieces[i].UpdateStagePiece(touchInput, DeltaTime);
                }

            if (backgroundPieces != null)
                for (int i = 0; i < backgroundPieces.Count; i++)
                {
                    backgroundPieces[i].UpdateStagePiece(touchInput, DeltaTime);
                }
        }

        /// <summary>
        /// Always takes the world-offset path whatever useWorldOffsetDraw says, with each piece
        /// drawing from HUDCommon at vLocation plus offset.
        /// </summary>
        public void WorldOffsetDrawBackgroundStage(SpriteBatch pointspritebatch, Texture2D SpriteSheet,Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset)
        {
            if (backgroundPieces != null)
            {
                for (int i = 0; i < backgroundPieces.Count; i++)
                {
                    backgroundPieces[i].WorldOffsetDrawStagePiece(pointspritebatch, HUDCommon, offset);
                }
            }
        }

        public void WorldOffsetDrawForegroundStage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDCommon ,SpriteFont GameFont, Vector2 offset)
        {
            if (foregroundPieces != null)
            {
                for (int i = 0; i < foregroundPieces.Count; i++)
                {
                    foregroundPieces[i].WorldOffsetDrawStagePiece(pointspritebatch, HUDCommon, offset);
                }
            }
        }
        /// <summary>
        /// Checks the flag per piece. Here every piece gets the same texture, HUDCommon, and the
        /// same sprite batch, so the pieces' render data bytes play no part.
        /// </summary>
        public void DrawBackgroundStage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset)
        {
            if (backgroundPieces != null)
            {
                for (int i = 0; i < backgroundPieces.Count; i++)
                {
                    if (useWorldOffsetDraw)
                        backgroundPieces[i].WorldOffsetDrawStagePiece(pointspritebatch, HUDCommon, offset);
                    else
                        backgroundPieces[i].DrawStagePiece(pointspritebatch, HUDCommon, offset);
                }
            }
        }

        public void DrawForegroundStage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset)
        {
            if (foregroundPieces != null)
            {
                for (int i = 0; i < foregroundPieces.Count; i++)
                {
                    if (useWorldOffsetDraw)
                        foregroundPieces[i].WorldOffsetDrawStagePiece(pointspritebatch, HUDCommon, offset);
                    else
                        foregroundPieces[i].DrawStagePiece(pointspritebatch, HUDCommon, offset);
                }
            }
        }

        /// <summary>
        /// List form of the world-offset draw. Each piece picks its batch and texture by its own
        /// spriteBatchToUse and textureSheetToUse, so both lists must be long enough for every
        /// piece's indices.
        /// </summary>
        public void WorldOffsetDrawBackgroundStage(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset)
        {
            if (backgroundPieces != null)
            {
                for (int i = 0; i < backgroundPieces.Count; i++)
                {
                    backgroundPieces[i].WorldOffsetDrawStagePiece(spriteBatchList, textureList, spriteFontList, offset);
                }
            }
        }

        public void WorldOffsetDrawForegroundStage(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset)
        {
            if (foregroundPieces != null)
            {
                for (int i = 0; i < foregroundPieces.Count; i++)
                {
                    foregroundPieces[i].WorldOffsetDrawStagePiece(spriteBatchList, textureList, spriteFontList, offset);
                }
            }
        }
        public void DrawBackgroundStage(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset)
        {
            if (backgroundPieces != null)
            {
                // Checked once for the whole layer. Each piece indexes the lists with its render
                // data bytes, and an index past a list's end throws ArgumentOutOfRangeException.
                if (useWorldOffsetDraw)
                {
                    for (int i = 0; i < backgroundPieces.Count; i++)
                    {
                        backgroundPieces[i].WorldOffsetDrawStagePiece(spriteBatchList, textureList, spriteFontList, offset);
                    }
                }
                else
                {
                    for (int i = 0; i < backgroundPieces.Count; i++)
                    {
                        backgroundPieces[i].DrawStagePiece(spriteBatchList, textureList, spriteFontList, offset);
                    }
                }
            }
        }

        /// <summary>
        /// Same as the background list form, but for foreground pieces.
        /// </summary>
        public void DrawForegroundStage(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset)
        {
            if (foregroundPieces != null)
            {
                if (useWorldOffsetDraw)
                {
                    for (int i = 0; i < foregroundPieces.Count; i++)
                    {
                        foregroundPieces[i].WorldOffsetDrawStagePiece(spriteBatchList, textureList, spriteFontList, offset);
                    }
                }
                else
                { 
                    for (int i = 0; i < foregroundPieces.Count; i++)
                    {
                        foregroundPieces[i].DrawStagePiece(spriteBatchList, textureList, spriteFontList, offset);
                    }
                }
            }
        }

        /// <summary>
        /// Background is submitted before foreground so foreground pieces are drawn over it, unless
        /// the sprite batch sorts otherwise. With the flag false, the Draw*Stage calls below take
        /// the plain DrawStagePiece path.
        /// </summary>
        public void DrawStage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset)
        {
            if (useWorldOffsetDraw)
            {
                WorldOffsetDrawBackgroundStage(pointspritebatch, SpriteSheet, HUDCommon,  GameFont,  offset);
                WorldOffsetDrawForegroundStage(pointspritebatch,  SpriteSheet, HUDCommon, GameFont,  offset);
            }
            else
            {
                DrawBackgroundStage(pointspritebatch, SpriteSheet, HUDCommon, GameFont, offset);
                DrawForegroundStage(pointspritebatch, SpriteSheet, HUDCommon, GameFont, offset);
            }
        }
    }
}
