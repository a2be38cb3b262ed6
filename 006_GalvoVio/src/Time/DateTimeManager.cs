/*
 * Supplies the current UTC time, corrected by a server clock offset when one has been fetched
 * within the last hour. TryToGetDateTime creates a TryToGetADate with OnDateTimeRetrieved as its
 * callback, and a flag blocks a second request until that callback runs. The callback records the
 * gap between server and local ticks. GetDateTimeNow adds that gap to the local clock. Once an
 * hour has passed since the fetch, it drops back to local time and starts a new request. The last
 * server time can be saved and loaded as ticks.
 */
using System;

namespace GalvoVio.Time
{
    public class DateTimeManager
    {
        TryToGetADate getdatetime;

        public bool IsCurrentlyUsingServerTime;
        DateTime timenow;

        long DIfferenceBetweenServerDateTimeAndLocalDateTimeAtTimeOfGet ;
        DateTime UTCAtLastServerDateTimeGet;

        public DateTime TimeOfLastServerGet;

        bool isQueryingForServerDateTime;
        DateTime LastServerTimeRecorded;

        public DateTimeManager()
        {
            IsCurrentlyUsingServerTime = false;
            timenow = DateTime.UtcNow;

            isQueryingForServerDateTime = false;
            LastServerTimeRecorded = new DateTime();
        }

        private void OnDateTimeRetrieved(String _errorStr, DateTime _dateTime)
        {
            // On error, server mode is switched off, but the offset and LastServerTimeRecorded
            // from any earlier fetch are kept.
            if (String.IsNullOrEmpty(_errorStr) == false)
            {
                IsCurrentlyUsingServerTime = false;
            }
            else
            {
                IsCurrentlyUsingServerTime = true;
                TimeOfLastServerGet = _dateTime;
                // For example, a server clock 5 seconds ahead gives 50,000,000 ticks, since a tick
                // is 100 ns.
                DIfferenceBetweenServerDateTimeAndLocalDateTimeAtTimeOfGet = TimeOfLastServerGet.Ticks - DateTime.UtcNow.Ticks;

                UTCAtLastServerDateTimeGet = DateTime.UtcNow;
                LastServerTimeRecorded = TimeOfLastServerGet;
            }

            isQueryingForServerDateTime = false;
        }

        public void UpdateDateTimeToServerNow()
        {
            TryToGetDateTime();
        }

        public DateTime GetLastServerTime(out bool TimeHasBeenSet)
        {
            TimeHasBeenSet = false;
            // A default DateTime has 0 ticks, which marks a time that was never fetched.
            if (LastServerTimeRecorded.Ticks != 0)
                TimeHasBeenSet = true;


            return LastServerTimeRecorded;
        }

        public DateTime GetDateTimeNow(out bool WasServerTime, bool ForceUpdate = false)
        {
            WasServerTime = false;
            
            if (ForceUpdate == true)
                TryToGetDateTime(); /// starts off the process to get the server time, called when needed
            
            
            if (IsCurrentlyUsingServerTime)
            {
                DateTime dateTimenow = new DateTime(DateTime.UtcNow.Ticks + DIfferenceBetweenServerDateTimeAndLocalDateTimeAtTimeOfGet);
                // The call that finds the offset more than an hour old still returns the offset
                // time but reports WasServerTime as false. Later calls return local UTC until a
                // new fetch succeeds.
                if (DateTime.UtcNow > UTCAtLastServerDateTimeGet.AddHours(1.0))
                {
                    IsCurrentlyUsingServerTime = false;
                    TryToGetDateTime();
                    WasServerTime = false;
                }
                else
                    WasServerTime = true;

                return dateTimenow;
            }

            return DateTime.UtcNow;
        }

        public void TryToGetDateTime()
        {
            if (isQueryingForServerDateTime == false)
            {
                isQueryingForServerDateTime = true;
                try
                {
                    getdatetime = new TryToGetADate(OnDateTimeRetrieved);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    // Clears the flag so that a failed start does not block later requests.
                    isQueryingForServerDateTime = false;
                }
            }
        }

        public void SaveTime(Writer writer)
        {
            writer.WriteLong("t", LastServerTimeRecorded.Ticks);
        }
        public void LoadTime(Reader reader)
        {
            long t = 0;
            reader.ReadLong("t", ref t);
            // t starts at 0, so if ReadLong leaves it untouched, GetLastServerTime reports the
            // time as not set.
            LastServerTimeRecorded  = new DateTime(t);
        }
    }
}
