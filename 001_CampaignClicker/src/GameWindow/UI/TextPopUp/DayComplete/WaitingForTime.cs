using System;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace CampaignClicker.GameWindow.UI.TextPopUp.DayComplete
{
    // Before the results of a day: when the game keeps server time, asks the server once more that the day is over;
    // on local time, or when the server does not answer in time, the day ends on the local clock.
    class WaitingForTime
    {
        internal bool InstantlySucceeded;
        internal bool IsWaitingForServerTime;
        internal bool DayCheckFailed;

        float Timer;
        DateTime AskedAt;

        public WaitingForTime(Player player)
        {
            if (!Game1.datetimemanager.IsCurrentlyUsingServerTime)
            {
                InstantlySucceeded = true;
                return;
            }
            AskedAt = Game1.datetimemanager.TimeOfLastServerGet;
            bool tmp;
            Game1.datetimemanager.GetDateTimeNow(out tmp, true);
            IsWaitingForServerTime = true;
            Timer = 5f;
        }

        public bool UpdateWaitingForTime(Player player, float DeltaTime)
        {
            Timer -= DeltaTime;
            if (Game1.datetimemanager.TimeOfLastServerGet != AskedAt)
            {
                IsWaitingForServerTime = false;
                return true;
            }
            if (Timer < 0)
            {
                IsWaitingForServerTime = false;
                DayCheckFailed = false;
                return true;
            }
            return false;
        }

        public void DrawWaitingForTime(Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText("COUNTING THE VOTES...", 0.5f, Offset + new Vector2(512, 300), Color.White, 1f, AssetContainer.GillSana_Font, AssetContainer.spriteBatchTopLayer, false, false);
        }
    }
}
