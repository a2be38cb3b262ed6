/*
 * Spawns at most one famous cameo walker at a time and drives it. A caller sets the static
 * ForceSpawn to an index into CameoData's table. On the next update, if no cameo is active, a
 * walking character is built from that entry's rectangle and set to speak its quote. Each update
 * then advances the walkers, clears the King dialogue's FamousSpecialCameo state once the speaker
 * falls silent, and removes walkers that are no longer active, which frees the slot for the next
 * request. Drawing happens in two passes: the bodies first, then their speech boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PixelCharacter;
using CampaignClicker.GameWindow.Characters.Citizens;
using CampaignClicker.GameWindow.Characters.King;

namespace CampaignClicker.GameWindow.Characters.Cameos
{
    class CameoManager
    {
        List<WalkingGuyController> walkingguys_Cameos;

        /// <summary>
        /// Set to -1 when no spawn is requested; otherwise it holds a cameo-table index. It is
        /// static so other code can request a spawn without holding this manager.
        /// </summary>
        internal static int ForceSpawn = -1;

        /// <summary>
        /// Index of the cameo now on screen, or -1 when there is none. New spawns are gated on it.
        /// </summary>
        int ActiveIndex;

        float TalkTimer;

        public CameoManager(Player player)
        {
            ActiveIndex = -1;

            walkingguys_Cameos = new List<WalkingGuyController>();
        }

        public void UpdateCameaManager(Player player, float DeltaTime)
        {
            // A request made while a cameo is active is not dropped. ForceSpawn keeps its value
            // until ActiveIndex returns to -1.
            if (ForceSpawn > -1)
            {
                if (ActiveIndex == -1)
                {
                    ActiveIndex = ForceSpawn;
                    // The request is consumed here, so one request spawns only one walker.
                    ForceSpawn = -1;
                    WalkingGuyController walkingguy = new WalkingGuyController();

                    Character tcha = new Character(CameoData.cameoentries_AccessByCpecialCharacterCameo[ActiveIndex].DrawRect, Game1.Rnd, 3f, 200f, 1, false, 4, 0.08f, null);
                    walkingguy.ActivaeWalkingGuyController(player, AudienceType.Count, 
                        tcha);
                    if (walkingguy.character != null)
                    {
                        walkingguy.character.scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation(CampaignClicker.GameWindow.World.SceneData.PixelScale, false);
                        // The walker and its target are pinned to Y = 0, so it walks only along
                        // the X axis.
                        walkingguy.character.vLocation.Y = 0;
                        walkingguy.character.TargetLocation.Y = 0;
                        walkingguy.character.WillWorldOffsetDraw = true;
                        walkingguy.character.DrawOrigin.Y -= 10;
                        // The walker speaks the entry's quote, with 20f passed as the speaking
                        // length.
                        walkingguy.SetToSpeak(CameoData.cameoentries_AccessByCpecialCharacterCameo[ActiveIndex].Quote, 20f);
                        walkingguy.character.WalkSpeed = 800;
                        walkingguys_Cameos.Add(walkingguy);
                    }
                }
            }
         
            // Iterates backwards so RemoveAt(i) does not shift any element that has not been
            // visited yet.
            for (int i = walkingguys_Cameos.Count - 1; i > -1; i--)
            {
                walkingguys_Cameos[i].UpdateWalkingGuyController(DeltaTime, 1f);

                // Ends the King dialogue's cameo-quote state as soon as this walker stops
                // speaking, so other quotes can resume.
                if (KingDialogueController.CurrentQuoteBeingSaid == QuoteTypeBeingSaid.FamousSpecialCameo)
                {
                    if (!walkingguys_Cameos[i].IsSepaking)
                    {
                        KingDialogueController.CurrentQuoteBeingSaid = QuoteTypeBeingSaid.None;
                    }
                }
                if (!walkingguys_Cameos[i].Active)
                {
                    walkingguys_Cameos.RemoveAt(i);
                    // Freeing the slot lets a pending ForceSpawn spawn on the next update.
                    ActiveIndex = -1;
                }
            }
        }

        public void DrawCameaManager()
        {
            for (int i = 0; i < walkingguys_Cameos.Count; i++)
            {
                walkingguys_Cameos[i].DrawWalkingGuyController();
            }
        }

        /// <summary>
        /// Runs after the main draw so that speech boxes appear over the world.
        /// </summary>
        public void PostDrawCameaManager()
        {
            for (int i = 0; i < walkingguys_Cameos.Count; i++)
            {
                walkingguys_Cameos[i].character.DrawPersonalTextBox(AssetContainer.pointspritebatch, Microsoft.Xna.Framework.Vector2.Zero);
            }
        }
    }
}
