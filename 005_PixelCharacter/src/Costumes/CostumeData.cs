/*
 * Holds the catalogue of costume pieces grouped by piece type, with a running count kept for each
 * type. AddPiece builds the lists and numbers each piece by its position. The unlock methods set
 * isUnlocked, and RearrangePiecesAndPutAllUnlockedPiecesAtTheFront reorders and renumbers the
 * pieces. The conversion methods turn a type and index, a profile outfit or a saved type-to-index
 * map into CostumePiece or CharacterPiecesBaseData values, so those indexes must match the current
 * list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelCharacter.Costumes
{
    public class CostumeData
    {
        /// <summary>
        /// For each type, the pieces in index order; a piece's index field equals its position in
        /// its list.
        /// </summary>
        Dictionary<string, List<CostumePiece>> pieces;
        /// <summary>
        /// Number of pieces added for each type; AddPiece and GetRandomPiece rely on it matching
        /// the list length.
        /// </summary>
        Dictionary<string, int> pieceCount;

        public CostumeData()
        {
            pieces = new Dictionary<string, List<CostumePiece>>();
            pieceCount = new Dictionary<string, int>();
        }
        #region Rearrange All Pieces And Put All Unlocked Pieces At the Front
        public int PieceCountFor(string _pieceType)
        {
            // Indexes directly, so an unknown type throws KeyNotFoundException.
            return pieceCount[_pieceType];
        }

        /// <summary>
        /// does what it says on the tin.
        /// Used for when costume pieces are arranged in some way
        /// after they have been bought, and you want to
        /// reshuffle
        /// </summary>
        public void RearrangePiecesAndPutAllUnlockedPiecesAtTheFront()
        {
            // Each type's list is rebuilt into a new dictionary from copies made by the
            // CostumePiece copy constructor, so pieces handed out before this call are no longer
            // the stored ones.
            Dictionary<string, List<CostumePiece>> newPieces = new Dictionary<string, List<CostumePiece>>();
            for (int i = 0; i < pieces.Count; i++)
            {
                List<CostumePiece> unlockedPieces = new List<CostumePiece>();
                List<CostumePiece> notUnlocked = new List<CostumePiece>();
                List<CostumePiece> combinedList = new List<CostumePiece>();

                for (int j = 0; j < pieces.ElementAt(i).Value.Count; j++)
                {
                    CostumePiece p = pieces.ElementAt(i).Value[j];

                    // The split keeps relative order within each group: [A locked, B unlocked, C
                    // locked] becomes [B, A, C].
                    if (pieces.ElementAt(i).Value[j].isUnlocked)
                        unlockedPieces.Add(new CostumePiece(p));
                    else
                        notUnlocked.Add(new CostumePiece(p));
                }

                combinedList.AddRange(unlockedPieces);
                combinedList.AddRange(notUnlocked);
                // Renumbering keeps each index equal to the list position; pieceCount needs no
                // change because each type keeps the same count.
                for (int k = 0; k < combinedList.Count; k++)
                    combinedList[k].index = k;

                newPieces.Add(pieces.ElementAt(i).Key, combinedList);
            }
            pieces = new Dictionary<string, List<CostumePiece>>(newPieces);
        }
#endregion

        #region UnlockPieces
        public List<CostumePiece> GetPiecesFor(string _pieceType)
        {
            // Only this lookup lowercases the type, so it finds only lists whose key is stored in
            // lower case.
            string pieceType = _pieceType.ToLower();
            if (pieces.ContainsKey(pieceType))
            {
                // Returns a new list holding the same piece objects: reordering it leaves the
                // catalogue alone, but changing a piece changes the stored one. An unknown type
                // gives null.
                List<CostumePiece> _pieceList = new List<CostumePiece>(pieces[pieceType]);
                return _pieceList;
            }
            return null;
        }

        public void UnlockPiece(string _pieceType, int index)
        {
            if (pieces.ContainsKey(_pieceType))
                if (index < pieces[_pieceType].Count)
                    pieces[_pieceType][index].isUnlocked = true;
        }

        public void UnlockPieceRange(string _pieceType, int startElement, int numberOfPieces)
        {
            if (pieces.ContainsKey(_pieceType))
            {
                // The loop stops at the list end, so start 3 and count 5 on a list of 6 unlock
                // indexes 3, 4 and 5.
                for (int i = startElement; i < startElement + numberOfPieces && i < pieces[_pieceType].Count; i++)
                {
                    pieces[_pieceType][i].isUnlocked = true;
                }
            }
        }

        public void UnlockAll()
        {
            foreach (KeyValuePair<string, List<CostumePiece>> p in pieces)
            {
                foreach (CostumePiece cp in p.Value)
                {
                    cp.isUnlocked = true;
                }
            }
        }
        #endregion

        #region GetTotalPieceCount
        /// <summary>
        /// Get the total number of pieces in CostumeData object. 
        /// You can pass it pieces that you want excluded in the count,
        /// for example, eyes and skin must always be unlocked so no point in factoring
        /// that into counting for rewards.
        /// </summary>
        public int GetTotalPieceCountExcludingThesePieces(string[] piecesToExclude)
        {
            int total = 0;

            foreach (KeyValuePair<string, List<CostumePiece>> p in pieces)
            {
                // With hat 4, eyes 3 and skin 5, excluding eyes and skin gives 4. Keys are
                // compared exactly, case included.
                if (!piecesToExclude.Contains(p.Key))
                    total += p.Value.Count;
            }
            return total;
        }
        #endregion

        #region Convert BaseData
        public List<CharacterPiecesBaseData> GetPieceDataFor(SkeletonData _data, string _pieceType)
        {
            List<CharacterPiecesBaseData> newData = new List<CharacterPiecesBaseData>();

            // An unknown type yields an empty list rather than null.
            if (pieces.ContainsKey(_pieceType))
                foreach (CostumePiece p in pieces[_pieceType])
                {
                    newData.Add(ConvertToPieceBaseData(_data, p));
                }
            return newData;
        }

        /// <summary>
        /// Converts a dictionary of strings, representing the costume type and index in character profile
        /// currentOutfit collection, to a list of CostumePiece.
        /// Used when loading user data.
        /// </summary>
        public List<CostumePiece> ConvertJSONDataToCostumePieces(Dictionary<string, string> json)
        {
            List<CostumePiece> outfit = new List<CostumePiece>();
            foreach (KeyValuePair<string, string> piece in json)
            {
                string type = piece.Key;
                // A non-numeric value makes Convert.ToInt32 throw, and an unknown type makes
                // GetPiecesFor return null. Every entry must therefore name a stored type and an
                // index in range.
                int index = Convert.ToInt32(piece.Value);
                outfit.Add(GetPiecesFor(type)[index]);
            }
            return outfit;
        }
        #endregion

        #region Get Pieces
        public CostumePiece GetPieceByName(string _pieceName)
        {
            CostumePiece piece = null;
            bool isFound = false;

            foreach (KeyValuePair<string, List<CostumePiece>> cps in pieces)
            {
                foreach (CostumePiece cp in cps.Value)
                {
                    // The match ignores case and takes the first hit in dictionary enumeration
                    // order, or null if there is none. The flag carries the break out of the outer
                    // loop.
                    if (string.Equals(cp.pieceName, _pieceName, StringComparison.OrdinalIgnoreCase))
                    {
                        piece = cp;
                        isFound = true;
                        break;
                    }
                }
                if (isFound)
                    break;
            }

            return piece;
        }
        #endregion

        #region AddPiece
        public void AddPiece(CostumePiece _newPiece)
        {
            if (pieces != null && _newPiece != null)
            {
                AddToPieceCount(_newPiece.pieceType);
                // The count goes up first, so the first piece of a type gets index 0 and the
                // second gets 1. This matches the list position as long as pieces are added only
                // here.
                _newPiece.index = pieceCount[_newPiece.pieceType] - 1;
                if (pieces.ContainsKey(_newPiece.pieceType))
                {
                    pieces[_newPiece.pieceType].Add(_newPiece);
                }
                else
                {
                    List<CostumePiece> newPieceList = new List<CostumePiece>();
                    newPieceList.Add(_newPiece);
                    pieces.Add(_newPiece.pieceType, newPieceList);
                }
            }
            else
                throw new Exception("Something is null");
        }

        void AddToPieceCount(string _pieceType)
        {
            if (pieceCount.ContainsKey(_pieceType))
            {
                pieceCount[_pieceType]++;
            }
            else
            {
                pieceCount.Add(_pieceType, 1);
            }
        }
        #endregion

        #region Convert Data
        public CharacterPiecesBaseData GetPieceBaseDataFor(SkeletonData _data, string _pieceType, int index)
        {
            // Looks up by exact key and index with no checks, so a bad type or index throws.
            Rectangle r = pieces[_pieceType][index].DrawRect;
            int numAltCostumes = pieces[_pieceType][index].numOfAltCostumes;
            Vector2 offsetFromBodyBase = pieces[_pieceType][index].DrawOrigin;
            bool shouldAnimate = false;

            // More than one animation frame marks the piece as animated.
            if (pieces[_pieceType][index].animFrames > 1)
                shouldAnimate = true;
            else
                shouldAnimate = false;

            CharacterPiecesBaseData newUnlockedBase = new CharacterPiecesBaseData(_data.GetNode(_pieceType), r, numAltCostumes, shouldAnimate, offsetFromBodyBase,_pieceType,index);
            return newUnlockedBase;
        }

        public CharacterPiecesBaseData ConvertToPieceBaseData(SkeletonData _data, CostumePiece _piece)
        {
            bool shouldAnimate = false;

            if (_piece.animFrames > 1)
                shouldAnimate = true;
            else
                shouldAnimate = false;

            CharacterPiecesBaseData newUnlockedBase = new CharacterPiecesBaseData(_data.GetNode(_piece.pieceType), _piece.DrawRect, _piece.numOfAltCostumes, shouldAnimate, _piece.DrawOrigin, _piece.pieceType, _piece.index);
            return newUnlockedBase;
        }
        #endregion

        #region Get Random Pieces
        /// <summary>
        /// Get a random costume piece, but only passed in a string for piece type
        /// without having to have the reference to a full CostumePiece object
        /// </summary>
        public CostumePiece GetRandomPiece(Random rnd, string _pieceTypeToGet)
        {
            int numOfPiecesForThisType = 0;
            // Rnd.Next(0, n) gives 0 to n - 1, so with three hats the result is index 0, 1 or 2.
            // An unknown type throws on this lookup.
            numOfPiecesForThisType = pieceCount[_pieceTypeToGet];

            var pieceType = _pieceTypeToGet;
            int index = rnd.Next(0, numOfPiecesForThisType);

            return pieces[pieceType][index];
        }
        #endregion

        public List<CharacterPiecesBaseData> ConvertProfileDataToCharacterPiecesList(SkeletonData _data, CharacterProfile _profile)
        {
            List<CharacterPiecesBaseData> cosPieces = new List<CharacterPiecesBaseData>();

            // One base data entry per outfit pair of type and index, in the outfit's enumeration
            // order.
            foreach (KeyValuePair<string, int> cp in _profile.currentOutfit)
            {
                CharacterPiecesBaseData d = GetPieceBaseDataFor(_data, cp.Key, cp.Value);
                cosPieces.Add(d);
            }
            return cosPieces;
        }

        public List<CostumePiece> ConvertPieceDataToCostumePieces(List<CharacterPiecesBaseData> _basePieces)
        {
            List<CostumePiece> cosPieces = new List<CostumePiece>();

            foreach (CharacterPiecesBaseData p in _basePieces)
            {
                // Reverse of the profile conversion: each base data's type and index select the
                // piece. Indexes taken before a rearrange may now point at a different piece.
                cosPieces.Add(GetPiecesFor(p.pieceType)[p.index]);
            }

            return cosPieces;
        }
    }
}
