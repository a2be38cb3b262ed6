/*
 * Drives the crowd of walking characters: spawns them on a random timer into two lists, one for
 * secret service and one for ordinary citizens, passes audience dialogue lines to one citizen, and
 * updates and draws every controller. UpdateCitizenManager runs once per frame and works in a
 * fixed order: it rescales on rotation, spawns, handles speech flags from KingDialogueController,
 * then updates each controller. Spawning reuses inactive controllers before creating new ones up
 * to a cap per list, and each list is then sorted by height. The secret service list is drawn
 * first, so citizens are drawn over it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Rendering;
using CampaignClicker.GameWindow.World;
namespace CampaignClicker.GameWindow.Characters.Citizens
{
    internal class CitizenManager
    {
        /// <summary>
        /// Kept apart from walkingguys so secret service spawns get their own cap of 50 and their
        /// own height band, are drawn first, and are never picked to speak or told to stop talking.
        /// </summary>
        private List<WalkingGuyController> walkingguys_SecretService;
        private List<WalkingGuyController> walkingguys;
        /// <summary>
        /// Seconds until the next spawn; it starts at 0, so the first update that is allowed to
        /// spawn does so at once.
        /// </summary>
        private float SpawnTIMER;
        public CitizenManager()
        {
            walkingguys_SecretService = new List<WalkingGuyController>();
            walkingguys = new List<WalkingGuyController>();

        }
        public void RunOffScreen()
        {
            for (int i = 0; i < walkingguys.Count; i++)
            {
                walkingguys[i].RunOffScreen();
            }
            for (int i = 0; i < walkingguys_SecretService.Count; i++)
            {
                walkingguys_SecretService[i].RunOffScreen();
            }
        }
        public void UpdateCitizenManager(float DeltaTime, Player player)
        {
            // Scales depend on orientation, so they are recomputed on the frame the rotation
            // flips.
            if (Orientation.RotationFlippedThisFrame)
            {
                SetPositionsOnRotate();
            }

            // Spawning pauses in any cutscene state other than None and while
            // StopCitizensFromSpawning is set; the timer does not count down during the pause
            // either.
            if (CampaignClicker.NewJobTaken.JobRevealSequencer.cutscenestate ==CampaignClicker.NewJobTaken.CutSceneState.None && !Gameflags.StopCitizensFromSpawning)
            {
                SpawnTIMER -= DeltaTime;
                if (SpawnTIMER < 0f)
                {
                    // The next gap is 0.1 to 0.4 seconds, and one time in five it is tripled to
                    // 0.3 to 1.2 seconds.
                    SpawnTIMER = MathStuff.getRandomFloat(
                        0.1f, //min
                        0.4f, //max
                        Game1.Rnd);
                    if (Game1.Rnd.Next(0, 5) == 0) //1 in 5
                    {
                        SpawnTIMER *= 3f;
                    }
                    // One spawn in four is secret service with a height between -18 and -11; the
                    // rest are citizens between 0 and 20.
                    if (Game1.Rnd.Next(0, 4) == 0) //1 in 4
                    {
                        SpawnGuy(player, walkingguys_SecretService, -18f, -11f, AudienceType.SecretSevrice, 50);
                    }
                    else
                    {
                        SpawnGuy(player, walkingguys, 0f, 20f, AudienceType.AmericanCitizen, 200);
                    }

                }
            }
            // When the king starts speaking or the candidate starts a new animation, every citizen
            // is silenced and any pending speech is cancelled; both flags are cleared here so this
            // happens once for each trigger.
            if (CampaignClicker.GameWindow.Characters.King.KingDialogueController.StartedSpeakingThisFrame || Gameflags.CandidateNewAnimationStarted)
            {
                for (int i = 0; i < walkingguys.Count; i++)
                {
                    walkingguys[i].StopTalkingNow_AndcancelAllFutureSpeech();
                }
                CampaignClicker.GameWindow.Characters.King.KingDialogueController.StartedSpeakingThisFrame = false;
                Gameflags.CandidateNewAnimationStarted = false;
            }
            if (CampaignClicker.GameWindow.Characters.King.KingDialogueController.ThisLineIsAnaudienceLine
                && CampaignClicker.GameWindow.Characters.King.KingDialogueController.AudiencePleaseSpeakNow)
            {
                // The audience line is offered to citizens in list order until one accepts;
                // SetToSpeak refuses while a citizen is walking off. On acceptance
                // AudiencePleaseSpeakNow is cleared so only one citizen gets the line; if none
                // accept, the flag stays set and the next frame tries again.
                bool EXIT = false;
                for (int i = 0; i < walkingguys.Count; i++)
                {
                    if (!EXIT)
                    {
                        EXIT = walkingguys[i].SetToSpeak(CampaignClicker.GameWindow.Characters.King.KingDialogueController.AudienceQuote,
                           CampaignClicker.GameWindow.Characters.King.KingDialogueController.TalkTimerForThisDialogue);
                    }
                    if (EXIT)
                    {
                      CampaignClicker.GameWindow.Characters.King.KingDialogueController.AudiencePleaseSpeakNow=false;
                    }
                }
            }
            
            // Controllers update after spawning and speech assignment, so new spawns and speech
            // requests take effect on the same frame.
            for (int i = 0; i < walkingguys.Count; i++)
            {
                walkingguys[i].UpdateWalkingGuyController(DeltaTime);
            }
            for (int i = 0; i < walkingguys_SecretService.Count; i++)
            {
                walkingguys_SecretService[i].UpdateWalkingGuyController(DeltaTime);
            }
        }
        /// <summary>
        /// Picks one height, then activates the first inactive controller in the list; if none is
        /// free and the list is below MaxListSize, it creates and adds a new one. At the cap with
        /// every controller active, nothing spawns. The height goes into both vLocation.Y and
        /// TargetLocation.Y, so the walk changes only X.
        /// </summary>
        private void SpawnGuy(Player player,List<WalkingGuyController> thislist, float MinHight, float MaxHeight, AudienceType audiencetype, int MaxListSize)
        {
            float HeightOfGuy = MathStuff.getRandomFloat(MinHight, MaxHeight, Game1.Rnd);
            bool ShouldMakeANewOne = true;

            for (int i = 0; i < thislist.Count; i++)
            {
                if (ShouldMakeANewOne)
                {
                    if (!thislist[i].Active)
                    {
                        
                        thislist[i].ActivaeWalkingGuyController(player,audiencetype);
                        thislist[i].character.scale = OrientationMath.GetScaleToMatchRotation(SceneData.PixelScale, false);
                        thislist[i].character.vLocation.Y = HeightOfGuy;
                        thislist[i].character.TargetLocation.Y = HeightOfGuy;
                        ShouldMakeANewOne = false;
                    }
                }
            }
            if (ShouldMakeANewOne)
            {
                if (thislist.Count < MaxListSize)
                {
                    WalkingGuyController workingguy = new WalkingGuyController();
                    workingguy.ActivaeWalkingGuyController(player,audiencetype);
                    // A new controller is stored only if activation gave it a character, which
                    // Shuffle and SetPositionsOnRotate read without checking.
                    if (workingguy.character != null)
                    {
                        workingguy.character.scale = OrientationMath.GetScaleToMatchRotation(SceneData.PixelScale, false);
                        workingguy.character.vLocation.Y = HeightOfGuy;
                        workingguy.character.TargetLocation.Y = HeightOfGuy;
                        thislist.Add(workingguy);
                    }
                }
            }
            // The list is re-sorted after each spawn, so controllers are updated and drawn in
            // ascending vLocation.Y order.
            Shuffle(thislist);
        }
        /// <summary>
        /// Sorts in place by ascending character.vLocation.Y, even though the name says shuffle. At
        /// each i it swaps i and i+1 if they are out of order, then, if i-1 is higher than i, walks
        /// back toward 0 swapping adjacent out-of-order pairs. Example Ys [3, 1, 2]: i=0 swaps to
        /// [1, 3, 2], and i=1 swaps to [1, 2, 3].
        /// </summary>
        private void Shuffle(List<WalkingGuyController> thislist)
        {
            for (int i = 0; i < thislist.Count; i++)
            {
                if (i < thislist.Count - 1)
                {
                    if (thislist[i].character.vLocation.Y > thislist[i + 1].character.vLocation.Y)
                    {
                        WalkingGuyController holder = thislist[i + 1];
                        thislist[i + 1] = thislist[i];
                        thislist[i] = holder;

                        
                    }
                    if (i > 0)
                    {
                        if (thislist[i - 1].character.vLocation.Y > thislist[i].character.vLocation.Y)
                        {
                            for (int j = i; j > 0; j--)
                            {
                                //i-1  is behind
                                //i is the focus
                                if (thislist[j - 1].character.vLocation.Y > thislist[j].character.vLocation.Y)
                                {
                                    WalkingGuyController holder = thislist[j];
                                    thislist[j] = thislist[j - 1];
                                    thislist[j - 1] = holder;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Secret service is drawn before citizens, so citizens end up on top.
        /// </summary>
        public void DrawCitizenManager()
        {
            
            for (int i = 0; i < walkingguys_SecretService.Count; i++)
            {
                walkingguys_SecretService[i].DrawWalkingGuyController();
            }
            for (int i = 0; i < walkingguys.Count; i++)
            {
                walkingguys[i].DrawWalkingGuyController();
            }
        }
        /// <summary>
        /// Only the scale is recomputed; positions are left as they are.
        /// </summary>
        public void SetPositionsOnRotate()
        {
            for (int i = 0; i < walkingguys.Count; i++)
            {
                walkingguys[i].character.scale = OrientationMath.GetScaleToMatchRotation(SceneData.PixelScale, false);
            }
            for (int i = 0; i < walkingguys_SecretService.Count; i++)
            {
                walkingguys_SecretService[i].character.scale = OrientationMath.GetScaleToMatchRotation(SceneData.PixelScale, false);
            }
        }
    }
}
