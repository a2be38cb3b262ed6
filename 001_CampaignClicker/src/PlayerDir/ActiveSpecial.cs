/*
 * Holds one timed special, recording its type, its start and end wall-clock times, and a local
 * countdown that delta time drives. The owning collection creates each instance with a shared
 * counter passed by ref, and the constructor uses that counter's value as the UID and then
 * advances it. Each frame, UpdateActiveSpecial reports whether the special should now be removed.
 * Save and load write and read the same five fields in the same order, while the UID is not stored
 * and is reassigned when a special is rebuilt on load.
 */
using System;
using CampaignClicker.GameWindow.UI.Specials;


namespace CampaignClicker.PlayerDir
{
    class ActiveSpecial
    {
        public int UID;
        public DateTime TimeStarted;
        public DateTime TimeWillEnd;
        bool WasStartedWithServerTime;
        float SecondsLocal;
        /// <summary>
        /// Negated and doubled wherever it is used: -60 * -2 gives 120 minutes for the buildings
        /// multiplier.
        /// </summary>
        public int ValueForBuldings = -60;
        public SpecialType specialtype;
        public bool ApplyRemainderNow;

        public ActiveSpecial(SpecialType _specialtype, int Seconds, ref int _UID)
        {
            ApplyRemainderNow = false;

            specialtype = _specialtype;
            UID = _UID;
            WasStartedWithServerTime = false;
            // The out flag records whether the clock source reported server time. It is saved and
            // decides on load whether the special is kept.
            TimeStarted = Game1.datetimemanager.GetDateTimeNow(out WasStartedWithServerTime);
            if (_specialtype == SpecialType.BuildingsX2)
            {
                // BuildingsX2 ignores Seconds and always runs 120 minutes from its start.
                TimeWillEnd = TimeStarted.AddMinutes(ValueForBuldings * -2);
            }
            else 
            {
                TimeWillEnd = TimeStarted.AddSeconds(Seconds);
            }
            SecondsLocal = Seconds;

            // Advances the caller's counter so that the next special gets a new UID.
            _UID++;
        }

        public void AddTime(int Mns)
        {
            if (specialtype == SpecialType.BuildingsX2)
            {

                ActiveSpecials.RacheckTimeOnAllActiveSpecialIcons = true;
                // Mns / 60 is integer division: 120 adds 2 hours, and values under 60 add nothing.
                TimeWillEnd = TimeWillEnd.AddHours(Mns / 60);

            }
        }

        /// <summary>
        /// Returns true when the special should be removed. Placeholder types, EagleReady and
        /// specials still waiting after a load never expire here.
        /// </summary>
        public bool UpdateActiveSpecial(float DeltaTime)
        {
            bool DeleteNow = false;
            if (specialtype != SpecialType.BuildingsX2CurrentlyExpired)
            {
                if (specialtype != SpecialType.EagleReady)
                {
                    if (!ApplyRemainderNow)
                    {
                        SecondsLocal -= DeltaTime;

                        // With Seconds = 5, removal happens once more than 15 seconds of deltas
                        // have passed. BuildingsX2 is exempt and relies only on its wall-clock
                        // end.
                        if (SecondsLocal < -10)
                        {
                            if (specialtype != SpecialType.BuildingsX2)
                            {
                                DeleteNow = true;
                            }
                        }

                        bool tmp;
                        DateTime Now = Game1.datetimemanager.GetDateTimeNow(out tmp);
                        // A clock earlier than the start, for example one set backwards, also ends
                        // the special.
                        if (Now > TimeWillEnd || Now < TimeStarted)
                        {
                            DeleteNow = true;
                        }
                    }
                }
            }

            return DeleteNow;
        }

        public bool LoadSaveActiveSpecial(GalvoVio.Reader reader)
        {
            // A loaded special stays frozen in UpdateActiveSpecial until the owner clears this
            // flag.
            ApplyRemainderNow = true;
            int _specialint = 0;
            reader.ReadInt("s", ref _specialint);
            specialtype = (SpecialType)_specialint;

            long L =0;
            reader.ReadLong("s", ref L);
            TimeStarted = new DateTime(L);

            reader.ReadLong("s", ref L);
            TimeWillEnd = new DateTime(L);

            reader.ReadBool("s", ref WasStartedWithServerTime);

            reader.ReadFloat("s", ref SecondsLocal);

            // The caller drops loaded specials for which this returns false.
            return WasStartedWithServerTime;
        }

        public void SaveActiveSpecial(GalvoVio.Writer writer)
        {
            writer.WriteInt("s", (int)specialtype);
            writer.WriteLong("s", TimeStarted.Ticks);
            writer.WriteLong("s", TimeWillEnd.Ticks);
            writer.WriteBool("s", WasStartedWithServerTime);
            writer.WriteFloat("s", SecondsLocal);
        }
    }
}
