/*
 * Keeps the UIDs of running specials in step with the add and delete queues on the player's
 * ActiveSpecials. Each update turns those UIDs into "NAME m:ss" lines of time left, and the draw
 * call prints them down the left of the screen. Texts is only rebuilt in the update, so the update
 * must run before the draw.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalvoVio;
using CampaignClicker.PlayerDir;

namespace CampaignClicker.GameWindow.UI.Specials
{
    // Which specials run on a timer as an ActiveSpecial (the others pay out at once).
    class SpecialsData
    {
        internal static bool ThisIsAnActiveSpecial(SpecialType specialtype)
        {
            return specialtype == SpecialType.TapMultiplier_X4 || specialtype == SpecialType.CLickShower;
        }
    }

    // The column of running specials with their time left, kept in step with ActiveSpecials' add and delete lists.
    class SpecialsManager
    {
        List<int> UIDs = new List<int>();
        List<string> Texts = new List<string>();

        public void UpdateSpecialsManager(Player player, float DeltaTime)
        {
            ActiveSpecials specials = player.specials_active;
            // Deletes are applied before adds, so a UID queued in both lists in one frame stays
            // shown. Both queues are cleared here, so each queued UID is handled once.
            UIDs.RemoveAll(specials.UIDS_To_Delete.Contains);
            specials.UIDS_To_Delete.Clear();
            for (int i = 0; i < specials.UIDS_To_Add.Count; i++)
            {
                if (!UIDs.Contains(specials.UIDS_To_Add[i]))
                {
                    UIDs.Add(specials.UIDS_To_Add[i]);
                }
            }
            specials.UIDS_To_Add.Clear();
            ActiveSpecials.RacheckTimeOnAllActiveSpecialIcons = false;

            bool tmp;
            DateTime Now = Game1.datetimemanager.GetDateTimeNow(out tmp);
            Texts.Clear();
            for (int i = 0; i < UIDs.Count; i++)
            {
                ActiveSpecial special = specials.GetSpecialByUID(UIDs[i]);
                // UIDs no longer found, and the two listed types, get no line.
                if (special != null && special.specialtype != SpecialType.BuildingsX2CurrentlyExpired && special.specialtype != SpecialType.EagleReady)
                {
                    TimeSpan left = special.TimeWillEnd - Now;
                    // An ended special shows 0:00 rather than a negative time until it is queued
                    // for deletion.
                    if (left < TimeSpan.Zero)
                    {
                        left = TimeSpan.Zero;
                    }
                    // Minutes are whole minutes, cut down, so 90 seconds left reads "1:30" and
                    // 3725 seconds reads "62:05".
                    Texts.Add(special.specialtype.ToString().ToUpper() + " " + (int)left.TotalMinutes + ":" + left.Seconds.ToString("00"));
                }
            }
        }

        public void DrawSpecialsManager()
        {
            for (int i = 0; i < Texts.Count; i++)
            {
                // Each line sits 30 pixels below the one before, starting at y 160.
                TextFunctions.DrawTextWithDropShadow(Texts[i], SnappedPixelScale.TextScaleFive * 0.5f, new Vector2(20, 160 + i * 30), Color.White, 1f, AssetContainer.MainFont, AssetContainer.pointspritebatch, true, false);
            }
        }
    }
}
