using System;
using GalvoVio.Time;
using GalvoVio;

namespace CampaignClicker.IdleMath.LiveTimeManager
{
	/// <summary>
	/// Handels the TIme, alerts the player to when they are back, and manages timesave files
	/// </summary>
	internal class LiveTimeManager
	{
		/// <summary>
		/// Stores the current time
		/// </summary>
		DateTime timemanager;
		/// <summary>
		/// Which type of time are we using?
		/// </summary>
		internal static bool isUsingServerTime_Public;
		bool IsUsingServerTime;

		//Time related
		public DateTime TimeLastPolled;
		DateTime TimeLastSaved;

		/// <summary>
		/// Well there has been some time error!
		/// </summary>
		internal static bool TimeError;

		/// <summary>
		/// Creates the live time manager
		/// </summary>
		/// <param name="datetimemanager">Date time manager</param>
		public LiveTimeManager (DateTimeManager datetimemanager)
		{
			//Set this bad boy to true!
			IsUsingServerTime = true;
			isUsingServerTime_Public = true;

			TimeLastPolled = new DateTime ();
		}

		/// <summary>
		/// LEts set up for the big settle up
		/// </summary>
		public void SetUpOnAscend()
		{
			// After a clock error the poll time is rebased to now, so the jump is not credited.
			// The flag clears either way.
			if (TimeError)
			{
				bool useservertime = false;

				DateTime Time = Game1.datetimemanager.GetDateTimeNow (out useservertime, false);
				TimeLastPolled = Time;
			}

			TimeError = false;
		}

		/// <summary>
		/// Update this poppet!
		/// </summary>
		public Boolean UpdateLiveTimeManager(DateTimeManager datetimemanager, out Boolean ForecFullTimeCycle)
		{
			Boolean PlayerReturnFromBeingAway = false;
			ForecFullTimeCycle = false;

			DateTime Time = datetimemanager.GetDateTimeNow(out IsUsingServerTime, false);

			// A never-set poll time (default year 1) would read as a huge absence, so with server
			// time it snaps to now.
			if (IsUsingServerTime && TimeLastPolled.Year < 2016)
			{
				TimeLastPolled = Time;
			}

			// One to two seconds behind, the poll time steps exactly one second and the method
			// returns true. Further behind, the poll time is left alone and ForecFullTimeCycle is
			// set so the whole gap can be credited.
			if (TimeLastPolled.AddSeconds (1) < Time) 
			{ 
				if (TimeLastPolled.AddSeconds(2) > Time.AddSeconds(0))
				{
					PlayerReturnFromBeingAway = true;

					TimeLastPolled = TimeLastPolled.AddSeconds (1);
					TimeError = false;
				}
				else
				{
					ForecFullTimeCycle = true;
				}
			}
			else if (TimeLastPolled > Time.AddMinutes(5))
			{
				// More than 5 minutes ahead marks a time error. More than 2 days ahead clamps to
				// 24 hours ahead, so ticks resume about a day later.
				TimeError = true;

				if (TimeLastPolled > Time.AddDays(2))
				{
					TimeLastPolled = Time.AddHours(24);
				}
			}

			isUsingServerTime_Public = IsUsingServerTime;

			return PlayerReturnFromBeingAway;
		}

		/// <summary>
		/// Documents the coins gained when the player leaves, with a potential timing CAP
		/// </summary>
		/// <returns>The coin gain.</returns>
		/// <param name="CoinsPerecond">Amount in UINT64</param>
		public UInt64 DoCoinCalculationForBeingAway(UInt64 CoinsPerecond, DateTimeManager datetimemanager, Boolean EndTimeHasCap, DateTime EndOfDatCapTime, out DateTime TimeAway, Boolean SkipLockTimeIn_SpecialLoadFlagForMult = false /*Usd only for when working out multiplier stuff!*/)
		{
			UInt64 CoinsGainedThrougbhTheTimeAway = 0;
			TimeAway = new DateTime ();

			DateTime Time = datetimemanager.GetDateTimeNow(out IsUsingServerTime, false);

			//Error Time trap!
			if (TimeLastPolled.AddSeconds (2) > Time.AddSeconds(0))
			{
				CoinsGainedThrougbhTheTimeAway = CoinsPerecond;

				TimeLastPolled = TimeLastPolled.AddSeconds (1);

				return CoinsGainedThrougbhTheTimeAway;
			}

			if (Time.Ticks > TimeLastPolled.Ticks) 
			{
				// The tick difference is read as a date, so the gap splits into days, hours,
				// minutes and seconds, and any year part is not counted. For example, 1 d 2 h 3
				// min 4 s credits 93,784 seconds of coins.
				DateTime TrueTimeAway = new DateTime (Time.Ticks - TimeLastPolled.Ticks); 

				// With a cap that has passed, only time up to the cap counts. A cap before the
				// last poll credits nothing.
				if (EndTimeHasCap && EndOfDatCapTime < Time)
				{
					if (EndOfDatCapTime.Ticks > TimeLastPolled.Ticks) {
						TrueTimeAway = new DateTime (EndOfDatCapTime.Ticks - TimeLastPolled.Ticks);
					}
					else
					{
						TrueTimeAway = new DateTime (0);
					}
				}


				TimeAway = TrueTimeAway;

				int TimeSeconds = TrueTimeAway.Second;
				int TimeMins = TrueTimeAway.Minute;
				int TimeHours = TrueTimeAway.Hour;
				int TimeDays = TrueTimeAway.DayOfYear-1;

				CoinsGainedThrougbhTheTimeAway = ((UInt64)TimeSeconds) * CoinsPerecond;

				UInt64 CPM = CoinsPerecond * 60;

				if (TimeMins > 0) 
				{
					CoinsGainedThrougbhTheTimeAway += ((UInt64)TimeMins) * CPM;
				}

				UInt64 CPH = CPM * 60;

				if (TimeHours > 0)
				{
					CoinsGainedThrougbhTheTimeAway += ((UInt64)TimeHours) * CPH;
				}

				UInt64 CPD = CPH * 24;

				if (TimeDays > 0) 
				{
					CoinsGainedThrougbhTheTimeAway += ((UInt64)TimeDays) * CPD;
				}

				// With the flag set the poll time stays put, so the same gap is computed again on
				// the next call.
				if (!SkipLockTimeIn_SpecialLoadFlagForMult) 
				{
					TimeLastPolled = Time;
				}

				return CoinsGainedThrougbhTheTimeAway;
			}

			return CoinsGainedThrougbhTheTimeAway;
		}

		public void SaveLiveTimeManager(Writer writer)
		{
			TimeLastSaved = TimeLastPolled;

			writer.WriteLong ("t", TimeLastSaved.Ticks);
		}

		public void LoadLiveTimeManager(Reader reader)
		{
			long tim = 0;
			reader.ReadLong ("t", ref tim);

			TimeLastSaved = new DateTime (tim);

			TimeLastPolled = new DateTime (TimeLastSaved.Ticks);
		}
	}
}
