/*
 * Runs the entry, idle, exit and ascension animations for one world piece, one frame at a time.
 * SetData must run first: it builds the idle handler, oscillator and horizontal scroll, which
 * UpdateAnimationHandler uses without null checks. Reveal and Remove then pick helper objects
 * (shaker, growth, dropper, fade) from the piece's entry/exit data and move a small state machine
 * into Entering or Exiting. Each update, every active helper can hold the state open through a
 * shared by-ref flag, and their offsets are summed into Offset for the piece to draw with. An
 * ascension manager runs beside all this and can end the piece or restore its scale.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using PixelCharacterData;
using GalvoVio;
using Springcomms;
using Microsoft.Xna.Framework.Input.Touch;

using CampaignClicker.GameWindow.World.WorldData;

namespace CampaignClicker.GameWindow.World.WorldRenderer.AnimationHandle
{
    class AnimationHandler
    {
        bool AnimationActive;

        EntryType entryType;
        ExitType exittype;

        Throw throwcontroller;

        Dropper dropper;

        Shaker shaker;

        GrowthHandler growthHandler;

        /// <summary>
        /// Current phase. None and Idlig both run the idle handler, Entering and Exiting run the
        /// helpers, and no transition leads back out of Exiting.
        /// </summary>
        StateForObject state;

        EntryExitAnimationData animationdata_ref;

        public IdleHandler idlehandler;

        /// <summary>
        /// Countdown, in DeltaTime units, that runs before an entry or exit animation starts, taken
        /// from the data's delay value times 0.1.
        /// </summary>
        float DelayTime;


        Vector2 OriginalLocation;
        Vector2 OriginalDrwOrigin;
        Rectangle OriginalDrawRecatngle;

        /// <summary>
        /// Draw offset rebuilt from zero on every update; WorldPiece adds it to its position when
        /// drawing.
        /// </summary>
        public Vector2 Offset;

        /// <summary>
        /// Set by a fade entry or exit; during entry it keeps the piece Entering until its alpha
        /// reaches the target alpha.
        /// </summary>
        bool Fading;

        ObjectOscillator objectoscillatoor;

        HorizontalScrollItem horizontalscroll;

        /// <summary>
        /// True between StartAscension and the frame the ascension manager reports it is done; that
        /// frame hides the piece.
        /// </summary>
        bool Ascending;
        /// <summary>
        /// Made by StartAscension or by an instant post-ascension Reveal; WorldPiece reads its
        /// ScaleMultiplier while either ascension flag is set.
        /// </summary>
        public AscensionEffectManager ascensionmanager;
        


        /// <summary>
        /// Resets the state to None and builds new idle, oscillator and scroll helpers for this
        /// piece. It leaves Internal_IsSpawningFromAscend alone, so a post-ascension instant Reveal
        /// that came just before this call still finishes its effect.
        /// </summary>
        public void SetData(EntryExitAnimationData entryexitanaimation, WorldPiece worlpiece)
        {
            this.animationdata_ref = entryexitanaimation;
            this.entryType = entryexitanaimation.entrytype;

            this.state = StateForObject.None;


            idlehandler = new IdleHandler(animationdata_ref, worlpiece);
            objectoscillatoor = new ObjectOscillator(animationdata_ref);
            horizontalscroll = new HorizontalScrollItem(animationdata_ref.HorizontalScroll, worlpiece);
            Ascending = false;
        }

        /// <summary>
        /// Set only by an instant post-ascension reveal; while set, the update drives the ascension
        /// manager and then clears this and the piece's flag.
        /// </summary>
        private bool Internal_IsSpawningFromAscend;

        /// <summary>
        /// Starts the entry animation, or with Instant skips straight to idle. IsSpawningAfterscend
        /// is the piece's own flag passed by reference, so the piece sees it set right away.
        /// </summary>
        public void Reveal(ref bool IsSpawningAfterscend,WorldPiece worldpiece, bool Instant = false, bool IsForPostAscensionReveal=false)
        {
            this.state = StateForObject.Entering;

            OriginalDrawRecatngle = worldpiece.DrawRect;
            OriginalDrwOrigin = worldpiece.DrawOrigin;
            OriginalLocation = worldpiece.vLocation;

            if (Instant)
            {
                if (IsForPostAscensionReveal)
                {
                    IsSpawningAfterscend = true;
                    Internal_IsSpawningFromAscend = true;
                    // The counter is passed by reference to the manager's constructor, so a local
                    // is used and any change the manager makes to it stays here.
                    var cnt = 2;
                    ascensionmanager = new AscensionEffectManager(ref cnt, true);                    
                }

                this.state = StateForObject.Idlig;
                return;
            }

            // The stored value becomes an integer and is then scaled by 0.1, so a stored 15 gives
            // 1.5 for the growth speed and a delay of 1.5 DeltaTime units.
            var ValueToUse = (float)(Convert.ToInt32(animationdata_ref.EntryValue) * 0.1f);

            DelayTime = (float)(Convert.ToInt32(animationdata_ref.EntryDelay) * 0.1f);

            // Any entry type not matched below gets no helper, so once the delay runs out the
            // first update finds nothing holding the state open and goes idle.
            if (animationdata_ref.entrytype == EntryType.ShakeGrow)
            {
                shaker = new Shaker();
                growthHandler = new GrowthHandler(worldpiece, CropEntryType.Enter_verticalGrowBottomUp,ValueToUse);
            }
            else if (animationdata_ref.entrytype == EntryType.Grow)
            {
                growthHandler = new GrowthHandler(worldpiece, CropEntryType.Enter_verticalGrowBottomUp, ValueToUse);
            }
            else if (animationdata_ref.entrytype == EntryType.CropOpenY_TopOrigin)
            {
                growthHandler = new GrowthHandler(worldpiece, CropEntryType.Enter_verticalGrowTopDown, ValueToUse);
            }
            else if (animationdata_ref.entrytype == EntryType.Drop_Bounce)
            {
                dropper = new Dropper(worldpiece);
            }
            else if (animationdata_ref.entrytype==EntryType.Fade_In)
            {
                this.Fading = true;
                // Starts a fade from alpha 0 toward the idle handler's AlphaCycleMax. The entry
                // step keeps checking fAlpha against fTargetAlpha.
                worldpiece.SetAlpha(false, 1, 0, idlehandler.AlphaCycleMax);
            }
        }


        /// <summary>
        /// Begins the end-of-world effect. A fresh shaker is needed because the Ascending branch of
        /// the update calls it without a null check.
        /// </summary>
        public void StartAscension(ref int CNT)
        {
            shaker = new Shaker();
            this.Ascending = true;
            ascensionmanager = new AscensionEffectManager(ref CNT, false);
            
        }

        /// <summary>
        /// remove
        /// </summary>
        public void Remove(WorldPiece worldpiece, ref ObjectStats objectstatus, bool Instant)
        {

            // An instant removal hides the piece for good with no exit animation.
            if (Instant)
            {
                objectstatus = ObjectStats.HiddenForEverMore;
                state = StateForObject.None;
                return;
            }

            // Repeat calls while the exit is already running are ignored, so the delay and helpers
            // are not restarted each time the unlock check fires.
            if (state != StateForObject.Exiting)
            {

                this.state = StateForObject.Exiting;

                OriginalDrawRecatngle = worldpiece.DrawRect;
                OriginalDrwOrigin = worldpiece.DrawOrigin;
                OriginalLocation = worldpiece.vLocation;

                // Same integer-then-0.1 scaling as the entry values, e.g. an ExitDelay of 20 gives
                // a 2.0 countdown.
                var ValueToUse = (float)(Convert.ToInt32(animationdata_ref.ExitValue) * 0.1f);

                DelayTime = (float)(Convert.ToInt32(animationdata_ref.ExitDelay) * 0.1f);

                if (animationdata_ref.exittype == ExitType.ShakeSink)
                {
                    shaker = new Shaker();
                    growthHandler = new GrowthHandler(worldpiece, CropEntryType.Exit_Sink,ValueToUse);
                }                
                else if (animationdata_ref.exittype == ExitType.Fade_Out)
                {
                    this.Fading = true;
                    // Fades from the piece's current alpha down to 0, with ValueToUse as the rate
                    // argument.
                    worldpiece.SetAlpha(false, ValueToUse, worldpiece.fAlpha, 0);
                }
                else
                {
                    // Exit types with no animation hide the piece at once, even though the state
                    // was just set to Exiting.
                    objectstatus = ObjectStats.HiddenForEverMore;
                }
            }
        }



        /// <summary>
        /// DOES NOT UPDATE THE WORLD OBJECT , THIS MUST BE DONE FIRST!
        /// </summary>
        public void UpdateAnimationHandler(WorldPiece worldpiece, float DeltaTime,ref ObjectStats objectstatus,ref bool IsSpawningAfterscend,ref float ScaleMultiplier)
        {
            // Cleared first so that only this frame's shaker, dropper, oscillator and scroll
            // values add up.
            Offset = Vector2.Zero;

            // Oscillation and horizontal scroll advance in every state, and their offsets are
            // added at the end, so they still apply during entry and exit.
            objectoscillatoor.UpdateObjectOscillator(DeltaTime);
            horizontalscroll.UpdateVerticalScrollItem(DeltaTime);

            // The entry only moves forward while the player's own faction is on screen; when
            // another faction is shown, the delay and helpers are frozen.
            if (this.state == StateForObject.Entering && Gameflags.GetCurrentlyOnScreenFaction()==Gameflags.PlayerSelectedFactionCandidate)
            {
                if (DelayTime > 0)
                {
                    DelayTime -= DeltaTime;
                }
                else
                {
                    // Each helper sets this by reference while it is still running; if none do,
                    // the entry is finished.
                    var shouldstayininOutMode = false; //jsut a hack noww

                    if (shaker != null)
                    {
                        shaker.UpdateUpdateShaker(DeltaTime, ref shouldstayininOutMode);
                        Offset += shaker.ShakerOffset;
                    }

                    if (growthHandler != null)
                    {
                        // The growth handler's true result, paired with a shaker as in ShakeGrow,
                        // fires one camera shake and stops the shaking.
                        if (growthHandler.UpdateGrowthHandler(DeltaTime, worldpiece,ref shouldstayininOutMode))
                        {
                            //we currently only have 1 growth, so this is somewhat confined to the entry only!

                            if (shaker != null)
                            {
                                CameraShake.BeginCameraShake(Game1.Rnd, 0.7f, 0.8f, true, true, 1f);
                                shaker.StopShake();
                            }
                        }                        
                    }
                    
                    if (dropper != null)
                    {
                        Offset += dropper.UpdateDropper(DeltaTime, ref shouldstayininOutMode);
                    }

                    if (this.Fading)
                    {
                        if (worldpiece.fAlpha < worldpiece.fTargetAlpha)
                        {
                            shouldstayininOutMode = true;
                        }
                    }

                    // No helper is still running, so the entry offset is dropped and the piece
                    // switches to idle, where the idle handler takes over from the next check.
                    if (shouldstayininOutMode == false)
                    {
                        Offset = Vector2.Zero;
                        state = StateForObject.Idlig;
                    }                    
                }                
            }

            if (state == StateForObject.Idlig || state == StateForObject.None)
            {
                idlehandler.UpdateIdleHandler(DeltaTime, worldpiece,false);
            }


            if (state == StateForObject.Exiting)
            {
                // While the exit delay counts down, the idle animation keeps running, with its
                // flag set to true.
                if (DelayTime > 0)
                {
                    DelayTime -= DeltaTime;
                    idlehandler.UpdateIdleHandler(DeltaTime, worldpiece,true);

                    // Runs only on the frame the countdown crosses zero. With an exit delay of 0
                    // this branch is skipped and FlipOverToExit is not called.
                    if (DelayTime<=0)
                    {
                        idlehandler.FlipOverToExit(worldpiece);
                    }
                }
                else
                {
                    var shouldstayininOutMode = false; //jsut a hack noww

                    Offset = Vector2.Zero;
                    if (shaker != null)
                    {
                        shaker.UpdateUpdateShaker(DeltaTime, ref shouldstayininOutMode);
                        Offset += shaker.ShakerOffset;
                    }

                    // A ShakeSink exit uses the same growth/shake pairing as the entry, with the
                    // sink mode chosen in Remove.
                    if (growthHandler != null)
                    {
                        if (growthHandler.UpdateGrowthHandler(DeltaTime, worldpiece,ref shouldstayininOutMode))
                        {
                            if (shaker != null)
                            {
                                CameraShake.BeginCameraShake(Game1.Rnd, 0.7f, 0.8f, true, true, 1f);
                                shaker.StopShake();
                            }
                        }
                    }
                    else if (this.animationdata_ref.exittype == ExitType.Fade_Out)
                    {
                        // A fade exit keeps the piece Exiting until alpha is exactly 0. This check
                        // is reached only when no growth handler exists.
                        if (worldpiece.fAlpha != 0)
                        {
                            shouldstayininOutMode = true;
                        }
                    }


                    // Once nothing holds the exit open, the status goes back to WorldPiece by
                    // reference, which stops both drawing and updating of this animation.
                    if (shouldstayininOutMode == false)
                    {
                        objectstatus = ObjectStats.HiddenForEverMore;
                    }
                }
            }

            

            Offset += objectoscillatoor.Offset;
            Offset += horizontalscroll.Offset;

            // A post-ascension spawn has priority over an ascension. When its manager finishes,
            // the spawning flag and scale multiplier are reset on the piece through the ref
            // parameters.
            if (Internal_IsSpawningFromAscend)
            {
                if (ascensionmanager.UpdateAscensionEffectManager(DeltaTime))
                {
                    IsSpawningAfterscend = false;
                    Internal_IsSpawningFromAscend = false;
                    ScaleMultiplier = 1;
                }
            }
            else if(Ascending)
            {
                // During ascension the shaker is advanced, but its offset is not added to Offset
                // here. When the manager finishes, the piece is hidden for good.
                var result=ascensionmanager.UpdateAscensionEffectManager(DeltaTime);

                var shit = false;
                this.shaker.UpdateUpdateShaker(DeltaTime, ref shit);

                if (result==true)
                {
                    Ascending = false;
                    objectstatus = ObjectStats.HiddenForEverMore;
                }
            }
        }
    }
}
