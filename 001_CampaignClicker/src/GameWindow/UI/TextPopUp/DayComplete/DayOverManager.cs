namespace CampaignClicker.GameWindow.UI.TextPopUp.DayComplete
{
    /// <summary>
    /// Shows the end-of-campaign message, but only once the day check through WaitingForTime has
    /// finished.
    /// </summary>
    class DayOverManager
    {
        WaitingForTime waitingfor;
        TimeUpMessageManager timeupmessagemanager;
        public DayOverManager(Player player)
        {
            waitingfor = new WaitingForTime(player);

            // If the time check succeeds at construction, the message is built at once. Otherwise
            // it is built from the update loop.
            if(waitingfor.InstantlySucceeded)
            {
                timeupmessagemanager = new TimeUpMessageManager(player);
            }
        }
        public void UpdateDayOverManager(Player player, float DeltaTime)
        {
            //entered as either server sync check, or day limit check, or immediate skip if failed connect or success at connect
            if (waitingfor.IsWaitingForServerTime || waitingfor.DayCheckFailed)
            {
                if (waitingfor.UpdateWaitingForTime(player, DeltaTime))
                {
                    //waiting for server time will end for both valid and invalid when done, since invalid days will default to starting new day locally
                    timeupmessagemanager = new TimeUpMessageManager(player);
                }
            }


            // Stays null until the time check finishes, so every use is guarded.
            if (timeupmessagemanager != null)
            {
                timeupmessagemanager.UpdateTimeUpMessageManager(DeltaTime, player);
            }
        }
        public void DrawDayOverManager(Microsoft.Xna.Framework.Vector2 Offset)
        {
            // Uses the same condition as the update, so the waiting display is drawn only while
            // the wait is being updated.
            if (waitingfor.IsWaitingForServerTime || waitingfor.DayCheckFailed)
            {
                waitingfor.DrawWaitingForTime(Offset);
            }


            if (timeupmessagemanager != null)
            {
                timeupmessagemanager.DrawTimeUpMessageManager(Offset);
            }
        }
        public void SetPositionOnRotate()
        {
            if (timeupmessagemanager != null)
            {
                timeupmessagemanager.SetPositionsOnRotate();
            }
        }
    }
}
