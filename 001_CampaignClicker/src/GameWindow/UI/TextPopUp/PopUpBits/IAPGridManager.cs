/*
 * Builds and drives the grid of purchase tiles in the popup: three multiplier tiers, plus the
 * current one-time offer as a fourth tile when the vote timer reports an active offer. Costs are
 * checked before any tile is built, because each tile's price text reads Costs at construction.
 * Update, draw and rotate pass the shared offset on to every tile in order. When the offer tile
 * exists, a help button is placed from that last tile's position, and the offer type is stored
 * statically in iapforpopupmessage.
 */
using System;
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using CampaignClicker.UIWindow.GlobalStats;
using CampaignClicker.Iap;

namespace CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits
{
    class IAPGridManager
    {
        IAPIcon[] iapicons;
        /// <summary>
        /// True only when the fourth tile was built; questionmark is created only in that case, so
        /// every use of it is guarded by this flag.
        /// </summary>
        bool HasSpecial = false;
        /// <summary>
        /// Set only in SetPositionOnRotate and added to the offset on both update and draw, so hit
        /// areas and drawing move together.
        /// </summary>
        Vector2 ExtraOffsetForAll = Vector2.Zero;
        HelpButton questionmark;
        internal static IAPType iapforpopupmessage;

        public IAPGridManager(Player player)
        {
            Game1.costHolder.CheckCosts();

            // Three fixed tiers, or four when an offer is active.
            int ItemCount = 3;

            if (player.vtimer.offerisActive)
            {
                ItemCount++;
            }

            iapicons = new IAPIcon[ItemCount];

            IAPType tempIapData = IAPType.Multiplier_T4;

            for(int i = 0; i < ItemCount;i++)
            {
                if (i == 0)
                {
                    tempIapData = IAPType.Multiplier_T2;
                }
                else if (i == 1)
                {
                    tempIapData = IAPType.Multiplier_T4;
                }
                else if (i == 2)
                {
                    tempIapData = IAPType.Multiplier_T6;
                }
                else if (i == 3)
                {
                    tempIapData = player.vtimer.thisiaptype;
                    IAPGridManager.iapforpopupmessage = tempIapData;
                    HasSpecial = true;
                    questionmark = new HelpButton(true);
                }
                else
                {
                    // Only reachable if ItemCount could exceed four, which the counting above does
                    // not allow.
                    throw new Exception("WAHHH!");
                }

                iapicons[i] = new IAPIcon(i, tempIapData, player);
            }
        }

        public void UpdateIAPGridManager(Vector2 Offset, Player player, float DeltaTime)
        {
            Offset += ExtraOffsetForAll;

            for (int i = 0; i < iapicons.Length;i++)
            {
                iapicons[i].UpdateIAPIcon(Offset, player, DeltaTime);
            }

            if (HasSpecial)
            {
                // Uses the same sum IAPIcon uses for its own draw point (vLocation + Extra +
                // SecondRowExtra + offset), so the help button stays attached to the offer tile.
                questionmark.UpdateHelpButton(iapicons[iapicons.Length-1].vLocation + iapicons[iapicons.Length - 1].SecondRowExtra+Offset + iapicons[iapicons.Length - 1].Extra, DeltaTime, player);
            }
        }

        public void DrawIAPGridManager(Vector2 Offset, SpriteBatch spritebatch)
        {
            Offset += ExtraOffsetForAll;

            for (int i = 0; i < iapicons.Length; i++)
            {
                iapicons[i].DrawIAPIcon(Offset, AssetContainer.pointspritebatchTopLayer);
            }

            if (HasSpecial)
            {
                questionmark.DrawHelpButton(iapicons[iapicons.Length - 1].vLocation + iapicons[iapicons.Length - 1].Extra +iapicons[iapicons.Length - 1].SecondRowExtra + Offset, AssetContainer.pointspritebatchTopLayer);
            }
        }

        public void SetPositionOnRotate()
        {
            // Reset first, so that repeated rotations do not stack the -20 shift.
            ExtraOffsetForAll = Vector2.Zero;

            if (Orientation.IsLandscape && HasSpecial)
            {
                // In landscape with an offer tile, the whole grid moves up 20 to make room for the
                // second row.
                ExtraOffsetForAll.Y = -20;
            }

            for (int i = 0; i < iapicons.Length; i++)
            {
                iapicons[i].SetPositionOnRotate();
            }

            if (HasSpecial)
            {
                questionmark.SetPositionOnRotate(true);
            }
        }

    }
}
