/*
 * Holds one placed sprite of the game world: where and how large it is drawn, whether it is
 * revealed, and which faction's copy of its artwork it uses. Its status moves from
 * WaitingForReveal to Revealed_WaitingToBeHidden to HiddenForEverMore. The unlock checks, job
 * switches and forced flags drive those moves, and the AnimationHandler can end one through a ref
 * parameter. Each frame, UpdateWorldPiece applies any forced reveal or removal, advances colours
 * and animation, and re-lays the piece out after a screen rotation. DrawWorldPiece then draws it
 * using the animation offset and the ascension scale multiplier. SetFactionForVieweing switches
 * source rectangles between two halves of the sprite sheet, 512 pixels apart, and decides whether
 * the piece is blocked for the faction on screen.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using PixelCharacterData;
using GalvoVio;
using Springcomms;
using Microsoft.Xna.Framework.Input.Touch;
using MainCandidateSelect;
using GameWindow;
using FullScreenWindow;
using GameWindow.Platform;

using CampaignClicker.MainCandidateSelect;
using CampaignClicker.GameWindow.World.WorldRenderer.AnimationHandle;
using CampaignClicker.GameWindow.World.WorldData;
using CampaignClicker.UIWindow.Buildings.BuildingData;
using CampaignClicker.UIWindow.Jobs.JobData;

namespace CampaignClicker.GameWindow.World.WorldRenderer
{
    class WorldPiece : AnimatedGameObject
    {
        public int SortOrder;
        public bool IsMirrorred;
        /// <summary>
        /// Per-axis draw scale, recomputed for the current screen orientation by
        /// SetPositionsOnRotate.
        /// </summary>
        Vector2 vScale;
        Vector2 LandscapeVScale;
        Vector2 PortraitLandscapeVScale;
        Texture2D TexRef;
        bool HasSetLandscape;
        bool HasSetPortrait;
        /// <summary>
        /// Unmirrored world position kept so each rotation re-layout starts from the same point
        /// instead of compounding earlier changes.
        /// </summary>
        Vector2 OriginalWorldPositionBeforeSnapToHorizon;

        DepthSet depthset;
        AnimationHandler animationhandler;
        JobType_Class Job;
        int ThisObjectElementIndex;
        ObjectStats objectstatus;
        public bool IsTiled;
        WorldPieceFromBaseCastle CastlePieceType;

        /// <summary>
        /// Set by a job switch; from then on its hide key, instead of the world data, decides when
        /// this piece is removed.
        /// </summary>
        BuildingEntryUnockHandler CustomJobRemovalHandler;
        bool UsingCustomJobRemovalHandler;
        /// <summary>
        /// Forced flags set by a job switch and consumed on the next UpdateWorldPiece, which has
        /// the Player needed for a reveal.
        /// </summary>
        bool ForceRemovalNow;
        bool ForceRevealNow;
        bool IsSky;
        bool IsTransferingToRapture_Ascending;
        bool IsSpawningAfterscend;

        /// <summary>
        /// Draw scale factor, normally 1. During ascension or a post-ascension spawn it is copied
        /// from the ascension manager.
        /// </summary>
        float ScaleMultiplier;
        /// <summary>
        /// True when the faction on screen is not the player's and this piece is not unlocked at
        /// the start of the game; blocks the normal draw.
        /// </summary>
        bool TemporaryBlockDueToFaction;

        bool IsAStartingPiece;

        public bool IsOponentOnly;




        /// <summary>
        /// Builds a piece from one element entry and one of its draw-info records, with
        /// _ThisObjectElementIndex locating the element again in WorldElementsData. Every piece
        /// starts WaitingForReveal.
        /// </summary>
        public WorldPiece(ElementDataPack elementdatapack, ElementLockAndDrawInfo drawdata, JobType_Class ThisJob, int _ThisObjectElementIndex,bool _IsOponentOnly=false)

        {
            IsOponentOnly = _IsOponentOnly;
            TemporaryBlockDueToFaction = false;
            this.ScaleMultiplier = 1f;

            CastlePieceType = drawdata.basecastlepiece;
            objectstatus = ObjectStats.WaitingForReveal;

            animationhandler = new AnimationHandler();

            ThisObjectElementIndex = _ThisObjectElementIndex;
            Job = ThisJob;

            depthset = drawdata.depthSet;

            this.DrawRect = elementdatapack.BaseRactangle;
            // The origin becomes bottom-centre, from the centre then Y set to the rectangle's
            // height, so the sprite stands on its location. Mirrored pieces then pivot on their
            // right edge.
            this.SetDrawOriginToCentre();
            this.scale = SceneData.PixelScale; 
            //scale now controlled by a global settings var, scale split into multiple vars for seperate control of shake and X/Y axis deform.

            DrawOrigin.Y = DrawRect.Height;

            // The data location is in sprite pixels and is scaled to world units, e.g. (10, 20) at
            // a pixel scale of 4 becomes (40, 80).
            this.vLocation = drawdata.Location * scale;

            this.SortOrder = drawdata.SortOrderInSet;
            this.IsMirrorred = drawdata.IsMirrorred;

            if (IsMirrorred)
            {
                DrawOrigin.X = DrawRect.Width;
            }

            this.DrawOrigin.Y += drawdata.ExtraDrawOriginY;
            this.DrawOrigin.X += drawdata.DrawOriginExtraX;
            this.IsTiled = drawdata.IsTiled;

            this.SetZDepth(drawdata.ZDepth);

            // Saved before the mirror step below so that SetPositionsOnRotate can rebuild the
            // location from the unmirrored value.
            this.OriginalWorldPositionBeforeSnapToHorizon = this.vLocation;

            SetPositionsOnRotate();            

            // Only sheet numbers 0 and 1 assign a texture; any other value leaves TexRef unset.
            if (drawdata.SpriteSheet==0)
            {
                this.TexRef = AssetContainer.SpriteSheet;
            }
            else if (drawdata.SpriteSheet == 1)
            {
                this.TexRef = AssetContainer.SpriteSheet2;
            }
            

            // A mirrored piece is kept on the negative-X side, e.g. X 40 becomes -40;
            // DrawWorldPiece draws its flipped twin at +40.
            if (IsMirrorred == true)
            {
                if (this.vLocation.X > 0)
                {
                    this.vLocation.X = -vLocation.X;
                }
            }


            this.IsAStartingPiece = false;
            // Starting pieces are drawn while the opponent's faction is on screen, and they still
            // get re-laid out on rotation after being hidden.
            if (WorldElementsData.elementsByEnvironment[(int)Job].DepthSetCollection[(int)depthset].elementobjects[ThisObjectElementIndex].entryexitanimation.UnlockHandler.IsUnlockedAtStartOfGame())
            {
                this.IsAStartingPiece = true;
            }
        }


        /// <summary>
        /// Sky pieces go to Z depth 0 and are positioned and drawn separately in DrawWorldPiece.
        /// </summary>
        public void SetAsSky()
        {
            IsSky = true;

            if (IsSky)
            {  
                this.SetZDepth(0);
                
            }


        }

        /// <summary>
        /// ensures correct logic on who is in charge of animations.
        /// </summary>
        public void VallidateThisPiece(Player player,bool IsForPostAscensionReveal=false)
        {
            if (objectstatus ==ObjectStats.WaitingForReveal)
            {


                if (WorldElementsData.elementsByEnvironment[(int)Job].DepthSetCollection[(int)depthset].elementobjects[ThisObjectElementIndex].entryexitanimation.entrytype == EntryType.None)
                {
                    objectstatus = ObjectStats.Revealed_WaitingToBeHidden;

                    animationhandler.Reveal(ref this.IsSpawningAfterscend, this, true, IsForPostAscensionReveal);
                }

                animationhandler.SetData(WorldElementsData.elementsByEnvironment[(int)Job].DepthSetCollection[(int)depthset].elementobjects[ThisObjectElementIndex].entryexitanimation, this);
            }
            
        }


        /// <summary>
        /// ensures correct animation logic
        /// </summary>
        public void SwitchJobFromBaseCastle(JobType_Class newJob)
        {
            // Only pieces that came from the base castle take part in a job switch; every other
            // piece is hidden for good.
            if (CastlePieceType != WorldPieceFromBaseCastle.None)
            {
                var hidekey = JobChangeData.jobswitchpack[(int)newJob].jobswitchdataByPiece[(int)CastlePieceType].HideKey;
                var tint = JobChangeData.jobswitchpack[(int)newJob].jobswitchdataByPiece[(int)CastlePieceType].GetTint();

                // Applies the new job's tint from the job switch table to the colour fields.
                this.SetColours(true, 2, tint.X, tint.Y, tint.Z, tint.X, tint.Y, tint.Z);

                UsingCustomJobRemovalHandler = true;
                CustomJobRemovalHandler = new BuildingEntryUnockHandler(hidekey);

                // The "OnNewJob&" key removes this piece as the new job starts: an unrevealed one
                // never appears, and a revealed one runs its exit on the next update. Any other
                // key brings back waiting or already hidden pieces through a forced reveal, and
                // pieces already revealed stay as they are.
                if (hidekey == "OnNewJob&")
                {
                    if (objectstatus == ObjectStats.WaitingForReveal)
                    {
                        objectstatus = ObjectStats.HiddenForEverMore;
                    }
                    else if (objectstatus == ObjectStats.Revealed_WaitingToBeHidden)
                    {
                        ForceRemovalNow = true;
                    }
                }
                else
                {
                    if ((objectstatus == ObjectStats.WaitingForReveal) || (objectstatus == ObjectStats.HiddenForEverMore))
                    {
                        objectstatus = ObjectStats.WaitingForReveal;
                        ForceRevealNow = true;
                    }
                }
            }
            else
            {
                this.objectstatus = ObjectStats.HiddenForEverMore;
            }

        }


        /// <summary>
        /// With ForceFadeout the piece fades to alpha 0 instead of running the ascension effect.
        /// The flag set first makes UpdateWorldPiece copy the ascension scale multiplier.
        /// </summary>
        public void GoToRapture(bool ForceFadeout,ref int CNT)
        {
            IsTransferingToRapture_Ascending = true;
            if (ForceFadeout)
            {
                SetAlpha(true, 1, 0, 0);
            }
            else
            {
                animationhandler.StartAscension(ref CNT);
            }
        }

        /// <summary>
        /// removes or reveals as appropriate
        /// </summary>
        public void CheckThisPieceForUnlockOrLock(Player player,bool Instant)
        {
            // The two checks are separate ifs, so a piece revealed here is checked for removal in
            // the same call.
            if (objectstatus == ObjectStats.WaitingForReveal)
            {
                if (WorldElementsData.CheckThisPieceForReveal(Job, this.depthset, ThisObjectElementIndex, player))
                {
                    DoReveal(Instant, player);                    
                }
            }
            if (objectstatus == ObjectStats.Revealed_WaitingToBeHidden)
            {
                // After a job switch, the hide key's handler decides removal; otherwise the world
                // data decides.
                if (UsingCustomJobRemovalHandler)
                {
                    if (CustomJobRemovalHandler.CheckDecoPieceUnlocked(player, true))
                    {
                        DoRemove(Instant);
                    }
                }
                else
                {
                    if (WorldElementsData.CheckThisPieceForRemove(Job, this.depthset, ThisObjectElementIndex, player))
                    {
                        DoRemove(Instant);
                    }
                }
            }

            
        }

        private void DoReveal(bool Instant,Player player)
        {
            this.objectstatus = ObjectStats.Revealed_WaitingToBeHidden;

            if (!Instant)
            {
                // Only a non-instant reveal outside the debate raises the global new-item flag.
                if (Gameflags.ShowingDebate == false)
                {
                    Gameflags.SomethingNewWasJustAddedToTheWorld = true;                    
                }                
            }

            // The spawn-after-ascension flag is not wanted for a normal reveal, so a throwaway
            // local takes it.
            bool junk = false;
            animationhandler.Reveal(ref junk, this, Instant);

            // Instant reveals pick the artwork half from the player's chosen faction instead of
            // the faction on screen.
            SetFactionForVieweing(player, Instant);
        }

        private void DoRemove(bool Instant)
        {
            animationhandler.Remove(this, ref objectstatus, Instant);
        }


        /// <summary>
        /// DO NOT RUN UNTIL THIS PIECE IS FULLY ADDED TO THE WORLD!
        /// </summary>
        public void UpdateWorldPiece(float DeltaTime, Player player)
        {

            // If both flags are set, removal runs first and the reveal waits for a later frame.
            if (ForceRemovalNow || ForceRevealNow)
            {
                if (ForceRemovalNow)
                {
                    DoRemove(false);
                    ForceRemovalNow = false;
                }
                else if (ForceRevealNow)
                {
                    DoReveal(false, player);
                    ForceRevealNow = false;
                }
            }

            this.UpdateColours(DeltaTime);


            // Animation runs only while revealed. The handler can set objectstatus to
            // HiddenForEverMore, which stops later updates and drawing.
            if (objectstatus == ObjectStats.Revealed_WaitingToBeHidden)
            {
                if (animationhandler != null)
                {
                    
                    animationhandler.UpdateAnimationHandler(this, DeltaTime, ref objectstatus, ref this.IsSpawningAfterscend,ref this.ScaleMultiplier);


                    if (IsTransferingToRapture_Ascending || IsSpawningAfterscend)
                    {
                        if (animationhandler.ascensionmanager != null)
                        {
                            ScaleMultiplier = animationhandler.ascensionmanager.ScaleMultiplier;
                        }
                    }

                    
                }
                else
                {
                    ScaleMultiplier = 1f;
                }
            }



            

            // Set by the orientation code on the frame the screen turns, so the layout is redone
            // once per rotation.
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate(); 
            }
        }


        /// <summary>
        /// Recomputes scale and per-axis scale for the current orientation and restores the
        /// location from the unmirrored original. Pieces hidden for good are skipped unless they
        /// are starting pieces.
        /// </summary>
        private void SetPositionsOnRotate()
        {
            if (this.objectstatus != ObjectStats.HiddenForEverMore || this.IsAStartingPiece)
            {
                this.scale = SceneData.PixelScale;
                vScale = new Vector2(scale, scale);

                vScale = GalvoVio.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(vScale, true, true, true);

                // The sky is stretched across the whole reference screen width, whatever its
                // sprite size.
                if (depthset == DepthSet.Sky)
                {
                    vScale.X = Galvovio.ReferenceScreenRes.X;                                                            
                }

                scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(SceneData.PixelScale, false);

                vLocation = this.OriginalWorldPositionBeforeSnapToHorizon;

                if (IsMirrorred && vLocation.X > 0)
                {
                    vLocation.X = -vLocation.X;
                }


            }
            
        }

        /// <summary>
        /// Currently also doubles as the method to 'cut-out' the world dependingon the player selected faction or the 'on screen' faction)
        /// </summary>
        public void SetFactionForVieweing(Player player,bool IsFromInstantReveal_UseSelectedFactionNotVisibleFaction)
        {




            bool IsOnRightFaction = false;
            if (Gameflags.GetCurrentlyOnScreenFaction() == Faction.Republican_Trump_Right)
            {
                IsOnRightFaction = true;
            }
            else
            {
                IsOnRightFaction = false;
            }


            if (IsFromInstantReveal_UseSelectedFactionNotVisibleFaction)
            {

                if (Gameflags.PlayerSelectedFactionCandidate == Faction.Republican_Trump_Right)
                {
                    IsOnRightFaction = true;
                }
                else
                {
                    IsOnRightFaction = false;
                }

            }



            if (IsOnRightFaction)
            {
                if (this.DrawRect.Y >= 512)
                {
                    this.DrawRect.Y -= 512;
                }
                // The base animation rectangle and the idle handler's rectangle are moved too;
                // otherwise the next animation frame would switch back to the other faction's
                // artwork.
                Rectangle basewas = this.GetBaseAnimationRectangle();

                if (basewas.Y >= 512)
                {
                    basewas.Y -= 512;
                    this.SetBaseRectangle(basewas);
                }

                if (animationhandler.idlehandler != null)
                {
                    if (animationhandler.idlehandler.BaseRect.Y >= 512)
                    {
                        animationhandler.idlehandler.BaseRect.Y -= 512;
                    }
                }
            }
            else
            {
                //move down 
                if (this.DrawRect.Y < 512)
                {
                    this.DrawRect.Y += 512;
                }

                Rectangle basewas = this.GetBaseAnimationRectangle();

                if (basewas.Y < 512)
                {
                    basewas.Y += 512;
                    this.SetBaseRectangle(basewas);
                }

                if (animationhandler.idlehandler != null)
                {
                    if (animationhandler.idlehandler.BaseRect.Y < 512)
                    {
                        animationhandler.idlehandler.BaseRect.Y += 512;
                    }
                }
            }


            // When the faction on screen is not the player's party, only pieces unlocked at the
            // start of the game may show.
            if (player.GetPartySelected(false) != Gameflags.GetCurrentlyOnScreenFaction())
            {
                if (WorldElementsData.elementsByEnvironment[(int)Job].DepthSetCollection[(int)depthset].elementobjects[ThisObjectElementIndex].entryexitanimation.UnlockHandler.IsUnlockedAtStartOfGame()==true)
                {
                    //revealed
                    this.TemporaryBlockDueToFaction = false;
                }
                else
                {
                    this.TemporaryBlockDueToFaction = true;
                }                
            }
            else
            {
                this.TemporaryBlockDueToFaction = false;
            }            
        }




        public void DrawWorldPiece(Vector2 UIOffset)
        {
            bool IsStartingPieceHiddentInFaction = false;

            // Opponent-only podium pieces show while the other faction is on screen, even if
            // hidden or fading; any partial alpha is restored after the draw.
            if (IsOponentOnly == true)
            {
                if (Gameflags.GetCurrentlyOnScreenFaction() != Gameflags.PlayerSelectedFactionCandidate)
                {
                    if (this.objectstatus == ObjectStats.HiddenForEverMore)
                    {
                        fAlpha = 1;
                        WorldOffsetDistanceDraw(AssetContainer.pointspritebatch, TexRef, true, new Vector2(vScale.X * ScaleMultiplier, vScale.Y * ScaleMultiplier), false, false, true, false, 1);
                    }
                    else if (fAlpha < 1)
                    {
                        var backupalpha = fAlpha;
                        fAlpha = 1;
                        WorldOffsetDistanceDraw(AssetContainer.pointspritebatch, TexRef, true, new Vector2(vScale.X * ScaleMultiplier, vScale.Y * ScaleMultiplier), false, false, true, false, 1);

                        fAlpha = backupalpha;
                    }
                }
            }
            

            if (this.IsAStartingPiece && (!this.TemporaryBlockDueToFaction) && Gameflags.GetCurrentlyOnScreenFaction()!=Gameflags.PlayerSelectedFactionCandidate)
            {
                IsStartingPieceHiddentInFaction = true;
            }

            // Normal draw: revealed and not blocked by faction, or a starting piece while the
            // other faction is shown.
            if ((this.objectstatus == ObjectStats.Revealed_WaitingToBeHidden && !TemporaryBlockDueToFaction) || IsStartingPieceHiddentInFaction)
            {

                if (IsSky)
                {
                    // The sky is placed from the world origin on screen, with its Y limited to
                    // 768.
                    this.vLocation = RenderMath.TranslateWorldSpaceToScreenSpace(Vector2.Zero);
                    {
                        if (vLocation.Y > 768) //mayne not applicable anymore?
                        {
                            vLocation.Y = 768;
                        }
                    }
                    this.Draw(AssetContainer.pointspritebatch, TexRef, Vector2.Zero,new Vector2(1024,3));
                }
                else
                {

                    Vector2 TempOffset = Vector2.Zero;
                    if (animationhandler != null)
                    {
                        TempOffset = animationhandler.Offset;
                    }


                    //RESCALE HERE
                    if (IsTiled)
                    {

                        // Scale and location are changed only for this draw and restored
                        // afterwards. A scale of 0 or less, for example from an ascension
                        // multiplier of 0, skips the tiled draw.
                        float tSCale = scale;
                        if (ScaleMultiplier != 1)
                        {
                            scale = tSCale * ScaleMultiplier;
                        }

                        var backup = vLocation;
                        this.vLocation += TempOffset;

                        if (scale > 0)
                        {
                            WorldOffsetTileDrawObject(AssetContainer.pointspritebatch, TexRef, true, true, false);
                        }
                        

                        this.vLocation = backup;
                        scale = tSCale;
                    }
                    else
                    {


                        // The animation offset goes to the draw call as an extra X/Y, so the
                        // stored location stays unchanged.
                        WorldOffsetDistanceDraw(AssetContainer.pointspritebatch, TexRef, true, new Vector2(vScale.X * ScaleMultiplier, vScale.Y * ScaleMultiplier), false, false, true, false, 1, TempOffset.X, TempOffset.Y);

                        // Mirrored pieces draw a second copy at the opposite X with a negative X
                        // scale, giving a left and right pair from one sprite.
                        if (IsMirrorred)
                        {
                            var backupx = vLocation.X;
                            vLocation.X = -vLocation.X;

                            WorldOffsetDistanceDraw(AssetContainer.pointspritebatch, TexRef, true, new Vector2(-vScale.X * ScaleMultiplier, vScale.Y * ScaleMultiplier), false, false, true, false, 1, TempOffset.X, TempOffset.Y);


                            vLocation.X = backupx;
                        }


                    }

                }
                
                
            }


            


        }
        
    }
}
