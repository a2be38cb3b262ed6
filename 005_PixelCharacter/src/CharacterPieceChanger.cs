using System;
using System.Collections.Generic;
using System.Linq;

using GalvoVio;

namespace PixelCharacter
{
    /// <summary>
    /// Holds outfit state between calls. SetDefaultOutfit must run first, because the default list
    /// and the index history stay null until it does.
    /// </summary>
    public class CharacterPieceChanger
    {
        List<CharacterPiecesBaseData> currentOutfit;
        List<CharacterPiecesBaseData> newOutfit;

        List<CharacterPiecesBaseData> defaultOutfitToRestoreTo;
        /// <summary>
        /// Maps each piece type to the last index chosen for it. Validation uses it to refill a
        /// tier with a remembered piece before falling back to a random one.
        /// </summary>
        Dictionary<string, int> lastOutfitByIndex;

        public void SetDefaultOutfit(Character editedCharacter)
        {
            //create default outfit
            defaultOutfitToRestoreTo = new List<CharacterPiecesBaseData>();
            foreach (CharacterPiece cp in editedCharacter.CharacterPieces)
                defaultOutfitToRestoreTo.Add(cp.cosPiece);

            //create a default list to store outfit array
            lastOutfitByIndex = new Dictionary<string, int>();
            // Dictionary.Add throws if two pieces of the default outfit share a pieceType, so the
            // default outfit must hold one piece per type.
            foreach (CharacterPiecesBaseData defaultOutfitPiece in defaultOutfitToRestoreTo)
                lastOutfitByIndex.Add(defaultOutfitPiece.pieceType, defaultOutfitPiece.index);
        }

        /// <summary>
        /// Builds the profile from the outfit captured by SetDefaultOutfit, not from the
        /// character's current pieces.
        /// </summary>
        public CharacterProfile RetrieveLastCommitedOutfit(PixelCharacter.Costumes.CostumeData cosData)
        {
            CharacterProfile committedOutfitProfile = new CharacterProfile();
            committedOutfitProfile.UpdateProfileOutfit(cosData.ConvertPieceDataToCostumePieces(defaultOutfitToRestoreTo));
            return committedOutfitProfile;
        }

        /// <summary>
        /// The order matters: snapshot the current pieces, build newOutfit from that snapshot, then
        /// rebuild the character. SwapWithNewPiece reads currentOutfit, so it must be filled first.
        /// </summary>
        public void HandleNewCostumePieceChange(ref Character editedCharacter, string pieceType, int pieceIndex, PixelCharacter.Costumes.CostumeData cosData, SkeletonData skelData, Random rnd)
        {
            //Create Current Model Outfit Array
            currentOutfit = new List<CharacterPiecesBaseData>();
            foreach (CharacterPiece cp in editedCharacter.CharacterPieces)
                currentOutfit.Add(cp.cosPiece);

            //find target index, and swap in new piece
            SwapWithNewPiece(pieceType, pieceIndex, cosData, skelData, rnd);

            //create new character from new outfit
            editedCharacter.SetUpCharacterPieces(newOutfit.ToArray(), editedCharacter.scale, 4, 0.08f, 1f, rnd);
        }

        public void RestoreOutfitToDefault(ref Character editedCharacter, Random rnd)
        {
            //create new character from defaultoutfit
            editedCharacter.SetUpCharacterPieces(defaultOutfitToRestoreTo.ToArray(), editedCharacter.scale, 4, 0.08f, 1f, rnd);
        }

        /// <summary>
        /// Relies on currentOutfit holding the latest snapshot, taken in
        /// HandleNewCostumePieceChange. Outfit lists are ordered parent first, each entry followed
        /// by a child of its type.
        /// </summary>
        public void SwapWithNewPiece(string pieceType, int index, PixelCharacter.Costumes.CostumeData cosData, SkeletonData skelData, Random rnd)
        {
            //find the position of the parent of the clicked type of piece
            //swap index for the clicked piece
            //remove all children of this swapped piece and cascade up the skeleton
            newOutfit = new List<CharacterPiecesBaseData>();
            // When set, the next piece of currentOutfit is skipped once (the new piece takes its
            // slot), then the flag clears.
            bool addedNewPiece = false;

            for (int i = 0; i < currentOutfit.Count; i++)
            {
                //if we havven't added our new piece, check if the current piece is the parent of our desired piece
                if (addedNewPiece == false && skelData.ChildrenOf(currentOutfit[i].pieceType).Contains(pieceType))
                {
                    //add this parent piece
                    newOutfit.Add(currentOutfit[i]);

                    //Two possible things could happen here:
                    //1)we add the new piece, and the subsequent piece fits with it, so we're done
                    //2)the subsequent piece in our current outfit doesn't workw with our new piece, so we have to eliminate it and all other pieces below it, and
                    //   cascade back up and find suitable replacements for the pieces we've elimiated

                    if (i < currentOutfit.Count - 1 && skelData.ChildrenOf(pieceType).Contains(currentOutfit[i + 1].pieceType))
                        newOutfit.Add(cosData.GetPieceBaseDataFor(skelData, pieceType, index));
                    else
                    {
                        newOutfit.Add(cosData.GetPieceBaseDataFor(skelData, pieceType, index));

                        // Case 2: the next current piece is dropped on the following pass. Any gap
                        // left behind is repaired by ValidateNewOutfit.
                        addedNewPiece = true;
                    }
                }
                else
                {
                    //check if the next item is the child of our inserted piece, and insert piece if true
                    if (addedNewPiece == false && i < currentOutfit.Count - 1 && skelData.ChildrenOf(pieceType).Contains(currentOutfit[i + 1].pieceType))
                        newOutfit.Add(cosData.GetPieceBaseDataFor(skelData, pieceType, index));
                    else
                    {
                        if (addedNewPiece == false)
                            newOutfit.Add(currentOutfit[i]);

                        addedNewPiece = false;
                    }
                }
            }

            //check for obvious gaps in the outfit & validate
            ValidateNewOutfit(cosData, skelData, rnd);

            //update the "old" history
            UpdateOutfitHistory(skelData);
        }

        /// <summary>
        /// Repeats full passes until every adjacent pair is parent then child. Each repair removes,
        /// inserts or truncates pieces, and the next pass rechecks the changed pairs.
        /// </summary>
        void ValidateNewOutfit(PixelCharacter.Costumes.CostumeData cosData, SkeletonData skelData, Random rnd)
        {
            bool isValid = false;
            while (isValid == false)
            {
                isValid = true;
                for (int i = 0; i < newOutfit.Count; i++)
                {
                    // A pair fits when the next piece's type is listed among the children of this
                    // piece's type.
                    if (i < newOutfit.Count - 1 && skelData.ChildrenOf(newOutfit[i].pieceType).Contains(newOutfit[i + 1].pieceType) == false)
                    {
                        isValid = false;

                        //eliminate all non-hacking pieces
                        bool cosRemoved = false;
                        // Removes the pieces between i and a later entry that does fit under
                        // newOutfit[i]. For example, with i = 2 and j = 5, RemoveRange(3, 2) drops
                        // entries 3 and 4.
                        for (int j = i; j < newOutfit.Count; j++)
                        {
                            if (skelData.ChildrenOf(newOutfit[i].pieceType).Contains(newOutfit[j].pieceType))
                            {
                                newOutfit.RemoveRange(i + 1, j - (i + 1));
                                cosRemoved = true;
                            }
                        }

                        if (cosRemoved == false)
                        {
                            bool addedCos = false;
                            // Looks for a bridge tier: a child of newOutfit[i] that can itself
                            // parent newOutfit[i + 1]. The remembered index for it is inserted
                            // between the two.
                            foreach (string faultyTier in skelData.ChildrenOf(newOutfit[i].pieceType))
                            {
                                if (lastOutfitByIndex.ContainsKey(faultyTier) && skelData.ChildrenOf(faultyTier).Contains(newOutfit[i + 1].pieceType))
                                {
                                    newOutfit.Insert(i + 1, cosData.GetPieceBaseDataFor(skelData, faultyTier, lastOutfitByIndex[faultyTier]));
                                    addedCos = true;
                                    break;
                                }
                            }

                            if (addedCos == false)
                            {
                                // When every child is "none" (ignoring case), the piece ends the
                                // chain, so everything after it is cut.
                                if (skelData.ChildrenOf(newOutfit[i].pieceType).All(c => c.Equals("none", StringComparison.OrdinalIgnoreCase)))
                                    newOutfit.RemoveRange(i + 1, newOutfit.Count - (i + 1));
                                else
                                foreach (string faultyTier in skelData.ChildrenOf(newOutfit[i].pieceType))
                                {
                                    if (skelData.ChildrenOf(faultyTier).Contains(newOutfit[i + 1].pieceType))
                                    {
                                        // Inserted pieces go between i and i + 1; the outer loop
                                        // then rechecks both new pairs.
                                        newOutfit.Insert(i + 1, cosData.ConvertToPieceBaseData(skelData, cosData.GetRandomPiece(rnd, faultyTier)));
                                        break;
                                    }

                                    if (skelData.ChildrenOf(newOutfit[i].pieceType).Contains(faultyTier))
                                    {
                                        newOutfit.Insert(i + 1, cosData.ConvertToPieceBaseData(skelData, cosData.GetRandomPiece(rnd, faultyTier)));
                                        break;
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only one remembered type per tier. Sibling types sharing a tier are removed before
        /// the piece's own index is recorded, so switching a tier forgets the other option.
        /// </summary>
        void UpdateOutfitHistory(SkeletonData skelData)
        {
            for (int i = 0; i < newOutfit.Count; i++)
            {
                List<string> lockedTiers = skelData.OtherPiecesAtMyTier(newOutfit[i].pieceType);

                foreach (string s in lockedTiers)
                {
                    if (lastOutfitByIndex.ContainsKey(s))
                    {
                        lastOutfitByIndex.Remove(s);
                    }
                }

                if (lastOutfitByIndex.ContainsKey(newOutfit[i].pieceType))
                    lastOutfitByIndex[newOutfit[i].pieceType] = newOutfit[i].index;
                else
                    lastOutfitByIndex.Add(newOutfit[i].pieceType, newOutfit[i].index);
            }
        }
    }
}
