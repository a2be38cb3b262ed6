using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PixelCharacter
{
    /// <summary>
    /// general limbs and junk that make up the character object and data
    /// </summary>
    public class CharacterPiecesBaseData
    {
        /// <summary>
        /// draw rectangle for the frame on the spritesheet that returns this object
        /// </summary>
        public Rectangle Drawrectangle;

        /// <summary>
        /// is this piece going to contain animated  textures instead of  a static sprite
        /// </summary>
        public bool isAnimated;

        /// <summary>
        /// draw origin used when building into a Character_munged object that also serves as the root node for the subtree 
        /// i.e. its position overriding main node setting not drawn in case like head which creates offset for a socket node after it
        /// </summary>
        public Vector2 DrawOrigin;

        /// <summary>
        /// initialise to contain the base frame + xyNumOfAltCostumes (in gimp these are laid out x then y in rows of 32x32), these are rebuilt into proper rectangles at construction 
        /// </summary>
        public Rectangle[] AlternateCostumes;

        /// <summary>
        /// string of the piece i.e "head" required for costume transmutations
        /// </summary>
        public string pieceType;

        /// <summary>
        /// an identifying number of this instance of a <see cref="CharacterPiecesBaseData"/>, used in profile furnishing
        /// </summary>
        public int index;

        /// <summary>
        /// data on the node structure
        /// </summary>
        public SkeletonNode nodeData;

        /// <summary>
        /// construct piece, set alt costumes, and set up loc of origin
        /// </summary>
        /// <param name="_node"></param>
        /// <param name="_drawRect"></param>
        /// <param name="_numOfAltCostumes"></param>
        /// <param name="_isAnimated"></param>
        /// <param name="_offsetFromRoot"></param>
        /// <param name="_pieceTypeAsString"></param>
        /// <param name="_indexFromList"></param>
        public CharacterPiecesBaseData(SkeletonNode _node, Rectangle _drawRect, int _numOfAltCostumes, bool _isAnimated, Vector2 _offsetFromRoot, string _pieceTypeAsString, int _indexFromList)
        {
            this.Drawrectangle = _drawRect;

            this.isAnimated = _isAnimated;
            // The origin is the bottom-centre of the frame, shifted by the root offset. For
            // example, a 32x32 frame with offset (0,-4) gives (16,28).
            this.DrawOrigin = new Vector2(this.Drawrectangle.Width * 0.5f, this.Drawrectangle.Height) + _offsetFromRoot;

            this.pieceType = _pieceTypeAsString;
            this.index = _indexFromList;
            this.nodeData = _node;

            // This has to come after Drawrectangle is set, because every alternate is derived from
            // it.
            this.SetUpAlternateCostumes(_numOfAltCostumes);

        }

        /// <summary>
        /// used in construction to set alternate costumes
        /// </summary>
        /// <param name="_numOfAltCostumes"></param>
        private void SetUpAlternateCostumes(int _numOfAltCostumes)
        {
            // Zero or a negative count leaves AlternateCostumes null.
            if (_numOfAltCostumes > 0)
            {
                // The array holds only the alternates. The base frame itself is not in it.
                AlternateCostumes = new Rectangle[_numOfAltCostumes];

                for (int i = 0; i < AlternateCostumes.Length; i++)
                {
                    if (i == 0)
                    {
                        // The first alternate sits one frame height directly below the base frame,
                        // at the same X. For example, a base of (64,0,32,32) puts alternates at Y
                        // 32, 64 and 96.
                        AlternateCostumes[i] = new Rectangle(this.Drawrectangle.X, this.Drawrectangle.Y + this.Drawrectangle.Height, this.Drawrectangle.Width, this.Drawrectangle.Height);
                    }
                    else
                    {
                        // Each later alternate sits one frame height below the previous one, so
                        // the frames form a single vertical column.
                        AlternateCostumes[i] = new Rectangle(this.Drawrectangle.X, AlternateCostumes[i - 1].Y + this.Drawrectangle.Height, this.Drawrectangle.Width, this.Drawrectangle.Height);
                    }
                }
            }
        }

    }

    /// <summary>
    /// mutable piece that contains the non vars and textures to build any character required
    /// </summary>
    public class CharacterProfile
    {
        /// <summary>
        /// outfit pointer destroyed when setting the 
        /// i.e. 'head' gets new 'hat' piece where hat was not a child node of head before
        /// </summary>
        private Dictionary<string, int> _currentOutfit;
        /// <summary>
        /// This is filled only by ReplacePiece. ValidateCurrentProfile reads it to restore a piece
        /// type and its index instead of rolling a random one.
        /// </summary>
        private Dictionary<string, int> lastOutfitByIndex;

        public CharacterProfile()
        {
            _currentOutfit = new Dictionary<string, int>();
        }

        /// <summary>
        /// returns a copy of another character profile for backup un use when random roll  or color randomise blows up on us
        /// </summary>
        /// <param name="oldProfile"></param>
        public CharacterProfile(CharacterProfile oldProfile)
        {
            // Values are ints, so later edits to either profile's dictionary never reach the
            // other.
            _currentOutfit = new Dictionary<string, int>();
            foreach (var entry in oldProfile.currentOutfit)
            {
                this._currentOutfit.Add(entry.Key, entry.Value);
            }
        }
        /// <summary>
        /// Constructs profile from csv string
        /// </summary>
        /// <param name="commaDelimitedString"></param>
        public CharacterProfile(string commaDelimitedString)
        {
            // The expected format is alternating key and index, for example "head,2,hair,0", which
            // gives {head:2, hair:0}. An odd field count, an empty string, a non-integer index or
            // a repeated key all throw.
            string[] splitCSV = commaDelimitedString.Split(',');
            _currentOutfit = new Dictionary<string, int>();

            for (int i = 0; i < splitCSV.Length; i += 2 )
            {
                this._currentOutfit.Add(splitCSV[i], int.Parse(splitCSV[i + 1]));
            }
        }

        /// <summary>
        /// This returns the live dictionary, so callers that edit it change this profile directly.
        /// </summary>
        public Dictionary<string, int> currentOutfit { get { return _currentOutfit; } }

        /// <summary>
        /// sets up a dictionary with indices  to the costume element, insuring once we get a CharacterSubTree generated we create a character which create the base LB object with a CSV string built from these transforms, which stores income, and reloads our production character from passback without a Character_munger object in the loop (where dependecies cause nullpointer otherwise)
        /// </summary>
        /// <param name="_pieces"></param>
        public void UpdateProfileOutfit(List<CostumePiece> _pieces)
        {
            // A repeated pieceType throws before _currentOutfit is replaced, so the old outfit
            // stays intact.
            Dictionary<string, int> outfitDictionary = new Dictionary<string, int>();

            foreach (var piece in _pieces)
            {
                outfitDictionary.Add(piece.pieceType, piece.index);
            }

            _currentOutfit = outfitDictionary;
        }
        /// <summary>
        /// adds a new piece to the current outfit pointer, used dor init of a CHARACTER PROFILE TO BE SET UP FOR OUTFITS
        /// </summary>
        /// <param name="_newPiece"></param>
        public void AddToCurrentOutfit(CostumePiece _newPiece)
        {
            // This throws on a piece type that is already present. Use ChangeOutfitPiece for
            // existing entries.
            this._currentOutfit.Add(_newPiece.pieceType, _newPiece.index);
        }
        /// <summary>
        /// alternate way to add a piece just by key and index...
        /// </summary>
        /// <param name="_piece"></param>
        /// <param name="_index"></param>
        public void AddToCurrentOutfit(string _piece, int _index)
        {
            Console.WriteLine("ADD TO OUTFIT CALLED");
            this._currentOutfit.Add(_piece, _index);
        }
        /// <summary>
        /// changes the index of an already existing record for a Costum piece
        /// </summary>
        /// <param name="_piece"></param>
        /// <param name="_index"></param>
        public void ChangeOutfitPiece(string _piece, int _index)
        {
            Console.WriteLine("CHANGE OUTFIT CALLED");
            // The indexer overwrites an existing entry and adds one if it is missing.
            this._currentOutfit[_piece] = _index;
        }
        /// <summary>
        /// this is intended for replacing a costume piece of what might already be there from a different tree path... so if we have currently head->hair->hat and we call ReplacePiece(skelly,costumes,head,neckgear) we fetch neckgear as 'skeletondata->children[head] and if it does not exist the skinny string given by the user "neocklace"
        /// we then insure that 'hat' is removed as it is no longer validated against the skeleton data.
        /// </summary>
        /// <param name="skelly"></param>
        /// <param name="costumes"></param>
        /// <param name="pieceType"></param>
        /// <param name="pieceByName"></param>
        public void ReplacePiece(SkeletonData skelly, Costumes.CostumeData costumes, string pieceType, string pieceByName)
        {
            // This stores the same dictionary reference, not a copy. The edits below therefore
            // also show in lastOutfitByIndex until ValidateCurrentProfile assigns a new
            // dictionary.
            lastOutfitByIndex = this.currentOutfit;
            Console.WriteLine("REPLACE PIECE CALLED");
            //we know  that we dont need to validate this piece against what exists because we are going to validate the built outfit anyway with the newly ranked piece instead
            //we do the try catch here to clean out any weirdness here instead of running ANOTHER validate after we have posed the piece to catch any invalid pointers in use
            try
            {
                //if the current dictionary contains the piece we are replacing (without destroying children likely, as schemas should dictate)
                if (currentOutfit.ContainsKey(pieceType))
                    this._currentOutfit[pieceType] = costumes.ConvertToPieceBaseData(skelly, costumes.GetPieceByName(pieceByName)).index; //then change the index of the held pointer to this.

                else //otherwise the record for this piece does not exist and more than likely is conflicting with something else
                {
                    //get a list of all other pieces at the same tier as the piece we are hoping to replace and if the outfit contains the one that matters, then we can rebuild using the new record skipping a rebuild because we pretty much check that manually here.
                    List<string> reservPieces = skelly.OtherPiecesAtMyTier(pieceType);

                    // Only the first sibling found in the outfit is swapped. The break keeps the
                    // Add from running twice for the same key. If no sibling is present, nothing
                    // is added.
                    if (reservPieces.Count > 0)
                    {
                        foreach (var piece in reservPieces)
                        {
                            if (currentOutfit.ContainsKey(piece))
                            {
                                // The remove comes first so the tier holds a single piece once the
                                // new one is added.
                                this._currentOutfit.Remove(piece);
                                this._currentOutfit.Add(pieceType, costumes.ConvertToPieceBaseData(skelly, costumes.GetPieceByName(pieceByName)).index);
                                break;
                            }
                        }
                    }
                }

            }
            catch
            {
                // Any failure above is rethrown as a plain Exception, so the original exception
                // type and message are lost.
                throw new Exception("something weird happened");
            }

            // Validation runs even when nothing was changed above. It drops or bridges any pieces
            // that the swap left disconnected.
            ValidateCurrentProfile(skelly, costumes);

        }

        /// <summary>
        /// validator for <see cref="CharacterProfile"/>. Profile object using the 'CharacterSkeletonData.txt' in Resources, by recursively iterating through 
        /// all pieces currently held as records, and slicing it down to a valid element
        /// </summary>
        /// <param name="skelly"></param>
        /// <param name="costumes"></param>
        public void ValidateCurrentProfile(SkeletonData skelly, Costumes.CostumeData costumes)
        {
            // Keys are checked as a chain in the dictionary's enumeration order: each piece must
            // be a child of the piece before it.
            List<string> currentPieces = new List<string>();
            Dictionary<string, int> insertedIndices = new Dictionary<string, int>();
            foreach (var piece in currentOutfit)
                currentPieces.Add(piece.Key);

            bool validated = false;
            // Inserts and removals shift the indices, so whole passes repeat until one pass finds
            // no broken link.
            while (!validated)
            {
                validated = true;
                for (int i = 0; i < currentPieces.Count; i++)
                {
                    if (i < currentPieces.Count - 1)
                    {
                        if (!skelly.ChildrenOf(currentPieces[i]).Contains(currentPieces[i + 1]))
                        {
                            validated = false;
                            bool removeDulipicateFound = false;
                            // This looks forward for a later piece that is a real child of piece i
                            // and drops everything in between. For example, head, hat, hair, where
                            // hair is head's child, loses hat.
                            for (int j = i; j < currentPieces.Count; j++)
                            {
                                if (skelly.ChildrenOf(currentPieces[i]).Contains(currentPieces[j]))
                                {
                                    currentPieces.RemoveRange(i + 1, j - (i + 1));
                                    removeDulipicateFound = true;
                                }
                            }
                            // No later child was found, so the code tries to bridge the gap with
                            // an intermediate node.
                            if (!removeDulipicateFound)
                            {
                                bool foundLastParentPiece = false;

                                //adding in often seen scenarios, where tree build will result in a full tier set of nodes will be run through a couple of times, and we dont want to have to refetch random pieces for each visit
                                foreach (var node in skelly.ChildrenOf(currentPieces[i]))
                                {
                                    // A child of piece i that was in the previous outfit and
                                    // parents the next piece is reinserted with its old index.
                                    // This avoids rolling a fresh random piece.
                                    if (this.lastOutfitByIndex != null && this.lastOutfitByIndex.ContainsKey(node) && skelly.ChildrenOf(node).Contains(currentPieces[i + 1]))
                                    {
                                        //slip in the saved record which we have gotten from costume data as child immediately recursive under the guy we are about to replace 'node' and its record, iterate on up and run again
                                        var savedPiece = costumes.GetPieceBaseDataFor(skelly, node, this.lastOutfitByIndex[node]);
                                        currentPieces.Insert(i + 1, savedPiece.pieceType);
                                        insertedIndices[savedPiece.pieceType] = this.lastOutfitByIndex[node];
                                        foundLastParentPiece = true;
                                        break;
                                    }

                                }

                                //else slip in whatever
                                if (!foundLastParentPiece)
                                {
                                    bool insertedFiller = false;
                                    // grandKid comes from the same child list that the else-if
                                    // tests. So whenever the bridge test fails, the first child is
                                    // taken, and a filler is always inserted if piece i has any
                                    // children.
                                    foreach (var grandKid in skelly.ChildrenOf(currentPieces[i]))
                                    {
                                        //see if any grandkids match and if so replace their kid with the node in the current overload
                                        if (skelly.ChildrenOf(grandKid).Contains(currentPieces[i + 1]))
                                        {
                                            // This uses a fresh Random, not a caller-supplied one,
                                            // so fillers do not follow the caller's seed.
                                            var filler = costumes.ConvertToPieceBaseData(skelly, costumes.GetRandomPiece(new Random(), grandKid));
                                            currentPieces.Insert(i + 1, filler.pieceType);
                                            insertedIndices[filler.pieceType] = filler.index;
                                            insertedFiller = true;
                                            break;
                                        }
                                        else if (skelly.ChildrenOf(currentPieces[i]).Contains(grandKid))
                                        {
                                            var filler = costumes.ConvertToPieceBaseData(skelly, costumes.GetRandomPiece(new Random(), grandKid));
                                            currentPieces.Insert(i + 1, filler.pieceType);
                                            insertedIndices[filler.pieceType] = filler.index;
                                            insertedFiller = true;
                                            break;
                                        }
                                    }
                                    // Piece i has no children, so the next piece is dropped and
                                    // the following pass checks the new neighbour.
                                    if (!insertedFiller)
                                        currentPieces.RemoveAt(i + 1);
                                }
                            }
                        }
                    }
                }
            }
            // The new dictionary follows the validated chain order. Kept pieces retain their old
            // index, inserted pieces take their recorded index, and anything else is dropped.
            Dictionary<string, int> outfitDictionary = new Dictionary<string, int>();
            foreach (var outfit in currentPieces)
            {
                // An existing entry wins over an inserted index for the same type.
                if (this.currentOutfit.ContainsKey(outfit))
                {
                    outfitDictionary.Add(outfit, currentOutfit[outfit]);
                }
                else if (insertedIndices.ContainsKey(outfit))
                {
                    outfitDictionary[outfit] = insertedIndices[outfit];
                }
            }
            _currentOutfit = outfitDictionary;
        }

        /// <summary>
        /// returns a List of data objects which should be enough to build a character with the same profile
        /// </summary>
        /// <param name="costumes"></param>
        /// <returns></returns>
        public List<CharacterPiecesBaseData> AsCharacterPieceBaseData(SkeletonData skelly, Costumes.CostumeData costumes)
        {
            Console.WriteLine("AS BASE DATA CALLED");
            return costumes.ConvertProfileDataToCharacterPiecesList(skelly, this);
        }

        /// <summary>
        /// returns a list of full costume pieces.
        /// </summary>
        /// <param name="costumes"></param>
        /// <returns></returns>
        public List<CostumePiece> AsCostumePieces(Costumes.CostumeData costumes)
        {
            List<CostumePiece> returnValue = new List<CostumePiece>();

            foreach (KeyValuePair<string, int> entry in _currentOutfit)
            {
                // This throws if a key has no pieces in the costume data or if the index is past
                // the end.
                returnValue.Add(costumes.GetPiecesFor(entry.Key)[entry.Value]);
            }

            return returnValue;
        }
        /// <summary>
        /// returns a string containing PieceName+,+PieceIndex+,........+,PieceName+PieceIndex.
        /// </summary>
        /// <returns></returns>
        public string AsCommaDelimitedString()
        {
            string commaDelimited = "";
            // The counter holds back the comma after the last value. For example, {head:2, hair:0}
            // gives "head,2,hair,0", and an empty outfit gives "".
            int remaining = this._currentOutfit.Count;

            foreach (KeyValuePair<string, int> entry in this.currentOutfit)
            {
                commaDelimited += entry.Key + ",";
                if (remaining > 1)
                {
                    commaDelimited +=  entry.Value + ",";
                }
                else
                {
                    commaDelimited += entry.Value;
                }
                remaining--;

            }

            return commaDelimited;
        }

    }

    class CharacterProfileSaveLoad
    {
        public static string profileSaveName = "profileData";
        /// <summary>
        /// The read order must mirror SaveProfileData: the count first, then a name and an index
        /// for each entry.
        /// </summary>
        public static void LoadProfileData(ref CharacterProfile _profileData, GalvoVio.Reader saveReader)
        {
            CharacterProfile Nprofile = new CharacterProfile();

            GalvoVio.Logger.Print("LOAD PROFILE DATA CALLED");

            int itermax = 0;
            if (saveReader.ReadInt(profileSaveName, ref itermax) == GalvoVio.Reader.ERROR_CODE.SUCCESS)
            {
                // A count of zero or less throws, so a saved empty profile cannot be loaded.
                if (itermax > 0)
                {
                    try
                    {
                        for (int i = 0; i < itermax; i++)
                        {
                            string tempPieceName = "";
                            int tempPieceValue = 0;

                            saveReader.ReadString(profileSaveName, ref tempPieceName);
                            saveReader.ReadInt(profileSaveName, ref tempPieceValue);
                            // A repeated name throws inside the try and surfaces as "loading
                            // profile error".
                            Nprofile.AddToCurrentOutfit(tempPieceName, tempPieceValue);
                            
                        }

                        // _profileData is replaced only after every entry has been read. On any
                        // throw, the caller's reference is left unchanged.
                        _profileData = Nprofile;
                    }
                    catch
                    {
                        throw new Exception("loading profile error");
                    }
                }
                else
                {
                    throw new Exception("loading profile error");
                }
            }
            else
            {
                throw new Exception("loading profile error");
            }
            _profileData = Nprofile;

        }

        public static void SaveProfileData(CharacterProfile _profile, GalvoVio.Writer saveWriter)
        {
            Console.WriteLine("SAVE PROFILE DATA CALLED");
            // The count is written first so the loader knows how many name and index pairs follow.
            saveWriter.WriteInt(profileSaveName, _profile.currentOutfit.Count);

            foreach (var item in _profile.currentOutfit)
            {
                saveWriter.WriteString(profileSaveName, item.Key);
                saveWriter.WriteInt(profileSaveName, item.Value);
            }
        }
    }
}
