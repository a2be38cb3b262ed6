/*
 * Holds one digit position of a BigNumberManager as a UInt64 and takes its base from
 * BigNumberManager.MaxValueForBigNumberContainer. The value may go above the digit range for a
 * while, until BigNumberManager's carry steps or GetOverValue bring it back. SubtractValue borrows
 * one base step when the result would go below zero and reports that borrow, so the caller can
 * take 1 from the next position.
 */
using System;
using GalvoVio;

namespace CampaignClicker.IdleMath.BigNumberCounters
{
	class NumberCounter
	{
		/// <summary>
		/// THe value its self
		/// </summary>
		UInt64 CoreValue;

		public void AddValue (UInt64 Value)
		{
			CoreValue += Value;
		}

		public UInt64 GetOverValue()
		{
			UInt64 OverValue = 0;

			if (CoreValue > BigNumberManager.MaxValueForBigNumberContainer) 
			{
				OverValue = CoreValue - BigNumberManager.MaxValueForBigNumberContainer;
				CoreValue -= BigNumberManager.MaxValueForBigNumberContainer+1;
			}

			return OverValue;
		}

		/// <summary>
		/// In base 10, 3 minus 7 becomes 3+10-7 = 6 with CarriedAOne true, and the method returns 9
		/// minus 6, which is 3. The callers in BigNumberManager ignore this return value.
		/// </summary>
		public UInt64 SubtractValue(UInt64 ValueToSubtract, out Boolean CarriedAOne)
		{
			UInt64 NetOverValueSub = 0;
			CarriedAOne = false;

			if (CoreValue >= ValueToSubtract) {
				CoreValue -= ValueToSubtract;
				NetOverValueSub = 0;
			} else {
				CarriedAOne = true;
				CoreValue += BigNumberManager.MaxValueForBigNumberContainer+1;
				CoreValue -= ValueToSubtract;
				NetOverValueSub = BigNumberManager.MaxValueForBigNumberContainer - CoreValue;
			}
			return NetOverValueSub;
		}

		public UInt64 GetLocaluLong()
		{
			return CoreValue;
		}

		public void CopyConstruct(NumberCounter Base)
		{
			CoreValue = Base.GetLocaluLong ();
		}

		public string GetValueAsString()
		{
			return ""+CoreValue;
		}


		/// <summary>
		/// Uses key "b", the same key BigNumberManager uses for the digit count.
		/// </summary>
		public void SaveBigCounter(Writer writer)
		{
			writer.WriteULong ("b", CoreValue);
		}

		public void LoadBigCounter (Reader reader)
		{
			reader.ReadULong ("b", ref CoreValue);
		}

		//End Class
	}
}
