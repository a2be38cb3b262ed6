/*
 * A framed upgrade or trophy icon: an outer frame sprite from the UI sheet plus an optional tinted
 * centre piece drawn at the same location. Each constructor calls SetNew first, which creates the
 * centre piece and a default frame, then picks the frame sprite from the upgrade's points, the
 * faction or the trophy flag, and SetNewTwo tints the centre piece from a colour code. Owners
 * rescale it through SetPositionOnRotate, hit-test it with the tap, release and mouse checks, and
 * draw it with DrawIconFrame.
 */
using CampaignClicker.GenericUI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace CampaignClicker.UIWindow.UpgradesTab.UpgradeArray
{
    class IconFrame:GalvoVio.GameObject
    {
        GameObject CentrePiece;
        /// <summary>
        /// False by default, so the faction constructor, which never sets it, draws only the frame.
        /// </summary>
        bool DrawCentrePiece;

        public IconFrame(PlayerDir.UpgradeEntry entry, string CLR)
        {
            DrawCentrePiece = true;
            SetNew();

            if (entry.GoodPoints > 0)
            {
                SetGood();
            }
            else if (entry.EvilPoints > 0)
            {
                SetEvil();
            }


            this.DrawRect = new Rectangle(0, 755, 41, 41);
            SetNewTwo(CLR);

        }
        public IconFrame(MainCandidateSelect.Faction faction)
        {
            SetNew();


            // Each of the two named factions gets its own frame rectangle; any other faction uses
            // the first one.
            if (faction == MainCandidateSelect.Faction.Republican_Trump_Right)
            {
                DrawRect = new Rectangle(86, 755, 41, 41);

            }
            else if (faction == MainCandidateSelect.Faction.Democrat_Clinton_Left)
            {
                DrawRect = new Rectangle(43, 755, 41, 41);

            }
            else
            {
                DrawRect = new Rectangle(0, 755, 41, 41);
            }

            // SetNewTwo is not called here, so the centre piece keeps its default colours and only
            // the frame's origin is centred.
            SetDrawOriginToCentre();

        }

        public IconFrame(string CLR,   bool IsTrophy)
        {
            DrawCentrePiece = true;
            SetNew();
            SetNewTwo(CLR);
            // A trophy swaps to the trophy frame and hides the centre piece after it has already
            // been tinted.
            if (IsTrophy)
            {
                SetToTrophy();
                DrawCentrePiece = false;

            }
        }
        /// <summary>
        /// Must run before SetNewTwo or any draw, since both use CentrePiece; frame and centre
        /// piece start at scale 3 until SetPositionOnRotate replaces it.
        /// </summary>
        private void SetNew()
        {
            CentrePiece = new GameObject ();
            CentrePiece.DrawRect = new Rectangle(506, 36, 32, 32);
            CentrePiece.scale = 3; 
            CentrePiece.SetDrawOriginToCentre ();

            scale = 3; 
            DrawRect = new Rectangle(440, 69, 42, 42);
        }
        private void SetNewTwo(string CLR)
        {
            CentrePiece.SetDrawOriginToCentre();
            SetDrawOriginToCentre();

            // Colour codes come from the upgrade data; an unrecognized code leaves the centre
            // piece's colours unchanged.
            if (CLR == "U")
            {
                CentrePiece.SetAllColours(CampaignClicker.GenericUI.ColourData.U_Icon);
            }
            else if (CLR == "G")
            {
                CentrePiece.SetAllColours(CampaignClicker.GenericUI.ColourData.G_Icon);
            }
            else if (CLR == "Y")
            {
                CentrePiece.SetAllColours(CampaignClicker.GenericUI.ColourData.Y_Icon);
            }
            else if (CLR == "R")
            {
                CentrePiece.SetAllColours(CampaignClicker.GenericUI.ColourData.R_Icon);
            }
            else if (CLR == "P")
            {
                CentrePiece.SetAllColours(CampaignClicker.GenericUI.ColourData.P_Icon);
            }
            else if (CLR == "O")
            {
                CentrePiece.SetAllColours(CampaignClicker.GenericUI.ColourData.O_Icon);
            }
            else if(CLR=="T")
            {
                CentrePiece.SetAllColours(CampaignClicker.GenericUI.ColourData.T_Icon);

            }
            else if (CLR == "DG")
            {
                CentrePiece.SetAllColours(CampaignClicker.GenericUI.ColourData.DG_Icon);

            }
        }

        public bool CheckForTap(Player player, Vector2 Offset)
        {
            // A negative X marks that no tap is present this frame, so the collision test is
            // skipped.
            if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
            {

                // Only the height is multiplied by the portrait ratio multiplier, so the hit box
                // stretches vertically by that factor while its width stays the frame width times
                // scale.
                if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, (int)DrawRect.Width,   (int)DrawRect.Height * Galvovio.Portrait_ScreenRationReductionMultiplier.Y, player.player.touchinput.MultiTouchTapArray[0]))
                {
                    return true;
                }
            }

            return false;
        }

        public bool CheckForReleaseTap(Player player, Vector2 Offset)
        {
            if (player.player.touchinput.ReleaseTapArray[0].X >= 0)
            {

                if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, (int)DrawRect.Width, (int)DrawRect.Height * Galvovio.Portrait_ScreenRationReductionMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]))
                {
                    return true;
                }
            }

            return false;
        }

        public bool CheckForMouseOver(Player player, Vector2 Offset)
        {

            // Unlike the tap checks, this has no negative-position guard, so it tests whatever
            // mouse position the input map holds.
            if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, (int)DrawRect.Width, (int)DrawRect.Height * Galvovio.Portrait_ScreenRationReductionMultiplier.Y, player.inputmap.MousePosition))
            {
                return true;
            }

            return false;
        }

        public void SetGood()
        {
            DrawRect = new Rectangle(483, 69, 42, 42);
        }
        public void SetEvil()
        {
            DrawRect = new Rectangle(526, 69, 42, 42);
        }
        public void SetToTrophy()
        {
            DrawRect = new Rectangle(569, 69, 42, 42);
        }

        public void DrawIconFrame(Vector2 Offset)
        {
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.UISheet, Offset);
            if (DrawCentrePiece)
            {
                // The centre piece is moved to the frame's location on every draw, so only the
                // frame's vLocation needs to be maintained.
                CentrePiece.vLocation = vLocation;
                CentrePiece.Draw(AssetContainer.pointspritebatch, AssetContainer.UISheet, Offset);
            }
        }


        public void SetPositionOnRotate(float ParentScale)
        {
            // Frame and centre piece take the same scale, replacing the 3 set in SetNew.
            scale = ParentScale;
            CentrePiece.scale = ParentScale;
        }


    }
}
