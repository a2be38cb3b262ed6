/*
 * Stores a large non-negative whole number as a list of NumberCounter digits in base
 * MaxValueForBigNumberContainer+1, which is 10, with the least significant digit first, so
 * bignumbercounters [0] holds the ones. AddNumber splits a UInt64 into digits, adds them position
 * by position, then carries any digit above 9 into the next position. SubtractNumber first checks
 * affordability on copies of the digits, then borrows through the live list and trims leading zero
 * digits. GetValueToDraw joins the digits from the most significant down. Saving writes the digit
 * count and then each digit, and loading rebuilds the list in that same order.
 */
using System;
using GalvoVio;

using System.Collections.Generic;

namespace CampaignClicker.IdleMath.BigNumberCounters
{
	class BigNumberManager
	{
		/// <summary>
		/// Largest value a digit position holds after carrying. Every split uses this value plus
		/// one, which makes the positions base 10.
		/// </summary>
		internal static UInt64 MaxValueForBigNumberContainer = 9;
		/// <summary>
		/// Multiplying by this and truncating to UInt64 drops one decimal digit, so 123 becomes 12.
		/// </summary>
		internal static Double NumberOfDigitsForBitShift = 0.1;

		//The list of number counters 
		public List<NumberCounter> bignumbercounters;

		/// <summary>
		/// Starts with a single zero digit so there is a ones position before anything is added.
		/// </summary>
		public BigNumberManager ()
		{
			//start it off
			bignumbercounters = new List<NumberCounter> ();
			bignumbercounters.Add (new NumberCounter ());
		}

		/// <summary>
		/// Adds the value using an int
		/// </summary>
		/// <param name="ValueToAdd">Value to add.</param>
		public void AddNumber(int ValueToAdd)
		{
			// Casting a negative int to UInt64 wraps to a very large value instead of subtracting.
			AddNumber ((UInt64)ValueToAdd);
		}

		/// <summary>
		/// Trace of 68 (digits [8,6]) plus 57: the first loop adds 7 to position 0 and 5 to
		/// position 1, giving [15,11]. The carry loop turns position 0 into 5 and adds 1 to
		/// position 1, giving [5,12]. It then turns position 1 into 2 and appends a new position
		/// holding 1, giving [5,2,1], which draws as 125.
		/// </summary>
		public void AddNumber(UInt64 ValueToAdd)
		{
			int loopamt = 0;
			while (ValueToAdd > 0)
			{
				if (ValueToAdd > MaxValueForBigNumberContainer) {
					UInt64 num = ValueToAdd % (MaxValueForBigNumberContainer + 1);

					if (bignumbercounters.Count > loopamt) {
						bignumbercounters [loopamt].AddValue (num);
					}
					else
					{
						NumberCounter NewCounter = new NumberCounter ();
						NewCounter.AddValue (num);
						bignumbercounters.Add (NewCounter);
					}

					ValueToAdd = (UInt64)(ValueToAdd * NumberOfDigitsForBitShift);
					loopamt++;
				} else {
					if (bignumbercounters.Count > loopamt) {
						bignumbercounters [loopamt].AddValue (ValueToAdd);
					}
					else
					{
						NumberCounter NewCounter = new NumberCounter ();
						NewCounter.AddValue (ValueToAdd);
						bignumbercounters.Add (NewCounter);
					}


					ValueToAdd = 0;
				}
			}

			// The carry pass moves upward and reads Count again on every iteration, so a position
			// appended during the pass is also normalised.
			for (int i = 0; i < bignumbercounters.Count; i++)
			{
				UInt64 OVerValue;

				while (bignumbercounters [i].GetLocaluLong () > MaxValueForBigNumberContainer) 
				{
					OVerValue = bignumbercounters [i].GetLocaluLong ();

					// Replaces the counter object rather than resetting it, so any other reference
					// to the old counter keeps the old value.
					bignumbercounters [i] = new NumberCounter ();
					bignumbercounters [i].AddValue (OVerValue % (MaxValueForBigNumberContainer+1));

					OVerValue = (UInt64)(OVerValue * NumberOfDigitsForBitShift);

					if (i + 1 < bignumbercounters.Count) {
						bignumbercounters [i + 1].AddValue (OVerValue);
					} else {
						NumberCounter NewCounter = new NumberCounter ();
						NewCounter.AddValue (OVerValue);
						bignumbercounters.Add (NewCounter);
					}
				}
			}

		}

		public void OldAddNumber(UInt64 ValueToAdd)
		{
			ValueToAdd = 1000;
			int loopamt = 0;
			while (ValueToAdd > 0)
			{
				if (ValueToAdd > MaxValueForBigNumberContainer) {
					UInt64 remainder = ValueToAdd % MaxValueForBigNumberContainer;

					if (bignumbercounters.Count > loopamt) {
						bignumbercounters [loopamt].AddValue (MaxValueForBigNumberContainer);
						loopamt++;
					}
					else
					{
						NumberCounter NewCounter = new NumberCounter ();
						NewCounter.AddValue (MaxValueForBigNumberContainer);
						bignumbercounters.Add (NewCounter);
					}

					ValueToAdd -= MaxValueForBigNumberContainer;
				} else {
					bignumbercounters [loopamt].AddValue (ValueToAdd);
					ValueToAdd = 0;
				}
			}
		}

		/// <summary>
		/// Tries to subtract the number from the other, will remove it if not in debug
		/// </summary>
		/// <param name="ValueToRemove">Value to remove.</param>
		/// <returns><c>true</c> if we could afford it, <c>false</c> if this class know it shoulf of defaulted.</returns>
		public Boolean TempSubtractNumber(UInt64 ValueToRemove, Boolean CheckCanAffordOnly_DoNotSpend)
		{
			// Rejects an amount with more digits than the stored number. Otherwise SubtractNumber
			// only checks affordability, and DoSubtract changes the live digits afterwards. Unlike
			// SubtractNumber, this leaves leading zero digits in place after spending.
			Boolean CouldAfford = true;

			BigNumberManager NewBNM = new BigNumberManager ();
			NewBNM.AddNumber (ValueToRemove);

			if (NewBNM.bignumbercounters.Count > bignumbercounters.Count) {
				CouldAfford = false;
			} else {
				List<NumberCounter> SavedCounters = new List<NumberCounter> ();

				for (int i = 0; i < bignumbercounters.Count; i++)
				{
					NumberCounter newcounter = new NumberCounter ();

					newcounter.CopyConstruct (bignumbercounters [i]);

					SavedCounters.Add (newcounter);
				}

				CouldAfford = SubtractNumber (ValueToRemove, true);

				if (CouldAfford && !CheckCanAffordOnly_DoNotSpend)
				{
					DoSubtract (bignumbercounters, NewBNM);
				}
			}
				

			return CouldAfford;
		}

		/// <summary>
		/// Subtracts digit by digit. A borrow takes 1 from the next position and keeps moving
		/// upward while that also goes below zero, so [0,0,1] minus [1] leaves [9,9,0]. A borrow
		/// past the top position is dropped.
		/// </summary>
		private void DoSubtract(List<NumberCounter> bignumbercountersToSubtractFrom, BigNumberManager BigNumberToSubtract)
		{
			for (int i = 0; i < Math.Min (BigNumberToSubtract.bignumbercounters.Count, bignumbercountersToSubtractFrom.Count); i++)
			{
				Boolean CarriedOver;

				bignumbercountersToSubtractFrom [i].SubtractValue (BigNumberToSubtract.bignumbercounters [i].GetLocaluLong (), out CarriedOver);

				int subtractoffset = 1; 
				while (CarriedOver)
				{
					if (bignumbercountersToSubtractFrom.Count > i+subtractoffset)
					{
						bignumbercountersToSubtractFrom [i+subtractoffset].SubtractValue (1, out CarriedOver);
						subtractoffset++;
					}
					else
					{
						CarriedOver = false;
					}
				}
			}
		}



		/// <summary>
		/// Tries to subtract the number from the other, will remove it if not in debug
		/// </summary>
		/// <param name="ValueToRemove">Value to remove.</param>
		/// <returns><c>true</c> if we could afford it, <c>false</c> if not.</returns>
		public Boolean SubtractNumber(UInt64 ValueToRemove, Boolean CheckCanAffordOnly_DoNotSpend)
		{
			// Works in two passes. The borrow chain first runs on SavedCounters, which are copies
			// of the digits, and a borrow that runs past the top digit means the amount exceeds
			// the balance. Only if it fits is the same subtraction repeated on the live digits.
			// Example: 120 ([0,2,1]) minus 35 ([5,3]) gives [5,1,1], then [5,8,0], which is
			// trimmed to [5,8], or 85.
			Boolean CouldAfford = true;

			BigNumberManager NewBNM = new BigNumberManager ();
			NewBNM.AddNumber (ValueToRemove);

			if (NewBNM.bignumbercounters.Count > bignumbercounters.Count) {
				CouldAfford = false;
			} else {
				List<NumberCounter> SavedCounters = new List<NumberCounter> ();
				for (int i = 0; i < bignumbercounters.Count; i++)
				{
					NumberCounter newcounter = new NumberCounter ();

					newcounter.CopyConstruct (bignumbercounters [i]);

					SavedCounters.Add (newcounter);
				}

				Boolean CarriedOver;

				for (int i = 0; i < Math.Min (NewBNM.bignumbercounters.Count, bignumbercounters.Count); i++)
				{
					SavedCounters [i].SubtractValue (NewBNM.bignumbercounters [i].GetLocaluLong (), out CarriedOver);

					int subtractoffset = 1; 
					while (CarriedOver)
					{
						if (SavedCounters.Count > i+subtractoffset)
						{
							SavedCounters [i+subtractoffset].SubtractValue (1, out CarriedOver);
							subtractoffset++;
						}
						else
						{
							CouldAfford = false;
							CarriedOver = false;
						}
					}
				}

				// Passing true for CheckCanAffordOnly_DoNotSpend leaves the stored digits
				// untouched and only reports affordability.
				if (CouldAfford && !CheckCanAffordOnly_DoNotSpend) 
				{
					for (int i = 0; i < Math.Min (NewBNM.bignumbercounters.Count, bignumbercounters.Count); i++)
					{
						bignumbercounters [i].SubtractValue (NewBNM.bignumbercounters [i].GetLocaluLong (), out CarriedOver);

						int subtractoffset = 1; 
						while (CarriedOver)
						{
							if (bignumbercounters.Count > (i + subtractoffset))
							{
								bignumbercounters [i+subtractoffset].SubtractValue (1, out CarriedOver);
								subtractoffset++;
							}
							else
							{
								CarriedOver = false;
							}
						}
					}

					// Removes zero digits from the top down and stops at the first non-zero digit.
					// Position 0 is never removed, so a balance of zero stays as one digit.
					Boolean RemoveAll = true;

					for (int i = bignumbercounters.Count-1; i > 0; i--) 
					{
						if (bignumbercounters [i].GetLocaluLong () == 0 && RemoveAll) {
							bignumbercounters.RemoveAt (i);
						} 
						else 
						{
							RemoveAll = false;
						}
					}
				}
			}

			return CouldAfford;
		}

		/// <summary>
		/// This function forces all numbers to conform to there max value,
		/// they may not end up from the large to small way after eachother, however
		/// they will all be within number conatiner range
		/// </summary>
		public void ShuffleValues()
		{
			// Makes a single upward pass that adds each position's GetOverValue result to the next
			// position, appending a position when the top one overflows.
			for (int i = 0; i < bignumbercounters.Count; i++)
			{
				UInt64 overValue = bignumbercounters [i].GetOverValue ();

				if (overValue > 0) 
				{
					if (bignumbercounters.Count == i + 1)
					{
						bignumbercounters.Add (new NumberCounter ());
					}

					bignumbercounters [i + 1].AddValue (overValue);
				}
			}
		}

		/// <summary>
		/// Runs ShuffleValues first, which can change the stored digits, then builds the string
		/// from the highest position down. The "0" fallback covers an empty list, such as one
		/// loaded with a count of zero.
		/// </summary>
		public string GetValueToDraw()
		{
			ShuffleValues ();

			string toreturn = "";

			for (int i = bignumbercounters.Count-1; i > -1; i--)
			{
				toreturn += (bignumbercounters [i].GetValueAsString ());
			}

			if (toreturn.Length == 0) {
				toreturn = "0";
			}

			return toreturn;
		}

		/// <summary>
		/// Writes the digit count as an int under key "b", then each digit in ascending position
		/// order.
		/// </summary>
		public void SaveBigNumber(Writer writer)
		{
			writer.WriteInt ("b", bignumbercounters.Count);

			for (int i = 0; i < bignumbercounters.Count; i++)
			{
				bignumbercounters [i].SaveBigCounter (writer);
			}
		}

		/// <summary>
		/// Replaces the whole list. A stored count of zero leaves it empty, unlike the constructor,
		/// which starts with one zero digit.
		/// </summary>
		public void LoadBigNumber (Reader reader)
		{
			int count = 0;
			reader.ReadInt ("b", ref count);

			bignumbercounters = new List<NumberCounter> ();

			for (int i = 0; i < count; i++)
			{
				NumberCounter bigcounterrloader = new NumberCounter ();

				bigcounterrloader.LoadBigCounter (reader);

				bignumbercounters.Add (bigcounterrloader);
			}
		}
	}
}
