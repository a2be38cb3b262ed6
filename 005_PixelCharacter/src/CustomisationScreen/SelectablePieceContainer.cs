/*
 * Shows one page of up to seven SelectablePiece tiles built from the unlocked entries of a
 * SelectablePieceCollection, lays them out in a row centred on vLocation, and reports picks.
 * ChangePieces rebuilds the tile list for a page and recomputes the page count. UpdateContainer
 * lays out, fades and hit-tests the tiles every frame, firing OUTFIT_CHANGED through the screen's
 * event manager when a tap lands on a tile other than the remembered selection. The selection is
 * kept as a page number plus a slot within that page, so it survives paging and is highlighted
 * again when its page is rebuilt. With no unlocked pieces, a message is drawn instead of tiles.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter.Costumes;
using GalvoVio;
using GalvoVio.Graphics;
using GalvoVio.Input;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// Creates a collection of 'SelectablePiece' objects to use.
    /// this way we can limit how many are in the scene at once, as well as choose different sets of them depending on the situation.
    /// </summary>
    class SelectablePieceContainer
    {
        Vector2 parentLocation;
        List<SelectablePiece> pieces;
        int maxPagesForThisContainer;
        int currentPage;
        /// <summary>
        /// Page size, used both to count pages and to slice the unlocked list.
        /// </summary>
        int maxPiecesInOneContainer = 7;
        /// <summary>
        /// X positions beyond which tiles fade out.
        /// </summary>
        public float leftBound = 120, rightBound = 904;
        bool showingNoPiecesText = false;
        public Vector2 vLocation;
        /// <summary>
        /// Both are -1 when nothing is selected; the slot is a position within the page's list, not
        /// an index into the full collection.
        /// </summary>
        int pageWithSelection = -1;
        int currentSelectedIndexOutOfMaxPieces = -1;
        CostumeData cosDataRef;
        public SelectablePieceContainer(SpriteFont GameFont, SelectablePieceCollection newPieces, Vector2 locationOfParent, CostumeData cosData)
        {
            parentLocation = locationOfParent;
            cosDataRef = cosData;
            // Both checks must pass before CheckBounds runs, because it reads pieces[0].
            if(newPieces.Count > 0 && ExtractAllUnlockablePieces(newPieces).Count > 0)
            {
                ChangePieces(newPieces, 0);
                CheckBounds(newPieces);
            }
            else
            {                
                // An empty list keeps the update and draw loops harmless, and the page count stays
                // 0.
                pieces = new List<SelectablePiece>();
                showingNoPiecesText = true;
            }
        }

        /// <summary>
        /// Determins the number of pages for this container
        /// </summary>
        void CheckBounds(SelectablePieceCollection newPieces)
        {
            float distanceBetween = pieces[0].DrawRect.Width * pieces[0].scale + 10;            
            int NumberOfUnlockedPieces = GetNumberOfUnlockedPieces(SelectablePieceCollection.GetPieceToString(newPieces.PieceType));
            // For example, 15 unlocked pieces with 7 per page give ceil(15 / 7) = 3 pages.
            maxPagesForThisContainer = (int)Math.Ceiling(((float)NumberOfUnlockedPieces / (float)maxPiecesInOneContainer));
        }

        /// <summary>
        /// Checks how many pieces are actually unlocked
        /// </summary>       
        int GetNumberOfUnlockedPieces(string pieceType)
        {
            int unlockedAmount = 0;
            List<CostumePiece> cosPieces = cosDataRef.GetPiecesFor(pieceType);
            foreach(var p in cosPieces)
            {
                if(p.isUnlocked == true)
                {
                    ++unlockedAmount;
                }
            }
            return unlockedAmount;
        }

        public int MaxPages { get { return maxPagesForThisContainer; } }

        List<SelectablePiece> ExtractAllUnlockablePieces(SelectablePieceCollection newPieces)
        {
            List<SelectablePiece> allPieces = new List<SelectablePiece>();
            List<CostumePiece> cosPieces = cosDataRef.GetPiecesFor(SubPieceGroupPicker.GetStringForThisPieceTypeForButtons(newPieces.PieceType));
            // The same index i is used in the costume list and in newPieces.Pieces, so the two
            // lists must line up one to one.
            for (int i = 0; i < cosPieces.Count; ++i)
            {
                if(cosPieces[i].isUnlocked)
                {
                    // New tiles are built on every call, so any highlight from an earlier page is
                    // lost and must be applied again.
                    allPieces.Add(new SelectablePiece(newPieces.Pieces[i], newPieces.Pieces[i].index, cosDataRef));
                }
            }
            return allPieces;
        }

        public void ChangePieces(SelectablePieceCollection newPieces, int pageNumber)
        {
            pieces = new List<SelectablePiece>();
            List<SelectablePiece> unloackedPieces = ExtractAllUnlockablePieces(newPieces);

            // For page 2 with 17 unlocked pieces: start 14, end 21 is clipped to 17, giving 3
            // tiles. For page 3: start 21, end 17, and amount -4 means no tiles are added.
            int startingPiece = pageNumber * maxPiecesInOneContainer;
            int endingPiece = startingPiece + maxPiecesInOneContainer;
            if (endingPiece > unloackedPieces.Count)
            {
                endingPiece = unloackedPieces.Count;
            }            
            int amount = endingPiece - startingPiece;
            for (int i = startingPiece; i < startingPiece + amount; ++i)
            {
                pieces.Add(unloackedPieces[i]);
            }            
            showingNoPiecesText = pieces.Count == 0;
            // The early return skips CheckBounds and RepositionPieces, which index pieces[0], and
            // leaves currentPage unchanged.
            if (showingNoPiecesText) return;

            CheckBounds(newPieces);
            RepositionPieces();
            currentPage = pageNumber;
            // The highlight is applied again only when the page being shown holds the remembered
            // selection.
            if (pageWithSelection != -1)
            {
                if (pageWithSelection == currentPage && currentSelectedIndexOutOfMaxPieces != -1)
                {
                    pieces[currentSelectedIndexOutOfMaxPieces].SetAsCurrentlySelected();
                }
            }
        }

        void RepositionPieces()
        {
            // Tiles are spaced 106 * 1 + 10 = 116 units apart. The -360 start is then undone in X
            // by CentralisePieces, so with 7 tiles the first one sits 348 units left of vLocation.
            pieces[0].vLocation = vLocation + new Vector2(-360, 0);
            for (int i = 1; i < pieces.Count; ++i)
            {
                pieces[i].vLocation = pieces[i - 1].vLocation + new Vector2(pieces[i].DrawRect.Width * pieces[i].scale + 10, 0);
            }
            CentralisePieces();
        }       

        /// <summary>
        /// This is used after repositioning the pieces to offset them so that the middle piece is central in this container.
        /// in other words the collection we just repositioned ends up being centralised at this containers vLocation.
        /// </summary>
        void CentralisePieces()
        {
            // This is the midpoint of the first and last tiles; with a single tile the offset puts
            // that tile exactly at vLocation.X.
            float middleValX = pieces[0].vLocation.X + (pieces[pieces.Count - 1].vLocation.X - pieces[0].vLocation.X) * 0.5f;
            float offset = vLocation.X - middleValX;           
            for (int i = 0; i < pieces.Count; ++i)
            {
                pieces[i].vLocation.X += offset;
            }
        }

        void NewSelectablePiecePicked(SelectablePiece newPiece)
        {
            CustomisationScreenMasterManager.eventManager.FireNewEvent(EventType.OUTFIT_CHANGED, newPiece);            
        }

        /// <summary>
        /// used when loading up a prievous character set up
        /// </summary>
        public void UnselectAllPieces()
        {
            for (int i = 0; i < pieces.Count; ++i)
            {
                pieces[i].SetAsCurrentlyUnselected();
            }
            // pageWithSelection is kept, but with the slot cleared the next tap on any tile of
            // that page fires an event.
            currentSelectedIndexOutOfMaxPieces = -1;
        }

        public void UpdateContainer(float deltaTime, TouchInput touchInput, Vector2 locationOfParent)
        {
            parentLocation = locationOfParent;
            bool tapped = false;
            if (showingNoPiecesText == false)
            {
                // Layout is recomputed every frame, so moving vLocation moves the tiles at once.
                RepositionPieces();
                for (int i = 0; i < pieces.Count; ++i)
                {
                    pieces[i].UpdateBoundsAlphaCheck(leftBound, rightBound);
                    tapped = pieces[i].UpdateSelectablePiece(deltaTime, touchInput);
                    if (tapped == true)
                    {                       

                        // The old highlight is cleared only when it is on this page. An event
                        // fires for a tap on a different page or a different slot, while tapping
                        // the selected tile again just restarts its pop.
                        if (pageWithSelection == currentPage)
                        {
                            if (currentSelectedIndexOutOfMaxPieces != -1)
                            {
                                pieces[currentSelectedIndexOutOfMaxPieces].SetAsCurrentlyUnselected();
                            }
                        }
                        if (pageWithSelection != currentPage)
                        {
                            NewSelectablePiecePicked(pieces[i]);
                        }
                        else
                        {
                            if (currentSelectedIndexOutOfMaxPieces != i)
                            {                                
                                NewSelectablePiecePicked(pieces[i]);
                            }
                        }
                        pageWithSelection = currentPage;
                        pieces[i].SetAsCurrentlySelected();
                        currentSelectedIndexOutOfMaxPieces = i;
                    }
                }
            }
        }
        public void DrawContainer(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D CostumeSheet, Texture2D HUDSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset)
        {
            if (showingNoPiecesText == false)
            {
                for (int i = 0; i < pieces.Count; ++i)
                {
                    pieces[i].DrawSelectablePiece(pointspritebatch, SpriteSheet, CostumeSheet, HUDSheet, HUDCommon, GameFont, offset);
                }
            }
            else
            {
                // Drawn 70 units above the container location.
                TextFunctions.DrawJustifiedText("NO PIECES OBTAINED YET", 4f, vLocation + new Vector2(0, -70), Color.Black, 1, GameFont, pointspritebatch);
            }
        }

    }//end of class
}//end of namespace
