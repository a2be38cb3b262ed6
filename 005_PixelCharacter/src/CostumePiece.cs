/*
 * Holds the description of one costume sprite: its name and type, its place on the sheet
 * (DrawRect, DrawOrigin), its animation frame count, how many alternative costumes it has, its
 * index and whether it is unlocked.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelCharacter
{
    public class CostumePiece
    {
        public string pieceName;
        public string pieceType;
        public Rectangle DrawRect;
        public int animFrames;
        public Vector2 DrawOrigin;
        public int numOfAltCostumes;
        public int index;

        public bool isUnlocked;

        /// <summary>
        /// Leaves index at its default of 0 and starts every piece locked.
        /// </summary>
        public CostumePiece(string _pieceName, string _pieceType, Rectangle _rect, Vector2 _origin, int _frames, int _numOfAlts)
        {
            this.pieceName = _pieceName;
            this.pieceType = _pieceType;
            this.DrawRect = _rect;
            DrawOrigin = _origin;
            this.animFrames = _frames;
            this.numOfAltCostumes = _numOfAlts;

            this.isUnlocked = false;
        }

        /// <summary>
        /// Copies every field, including index and isUnlocked; Rectangle and Vector2 are structs,
        /// so the copy shares no state with the source.
        /// </summary>
        public CostumePiece(CostumePiece copy)
        {
            this.pieceName = copy.pieceName;
            this.pieceType = copy.pieceType;
            this.DrawRect = copy.DrawRect;
            this.DrawOrigin = copy.DrawOrigin;
            this.animFrames = copy.animFrames;
            this.numOfAltCostumes = copy.numOfAltCostumes;
            this.isUnlocked = copy.isUnlocked;
            this.index = copy.index;
        }
    }
}
