using System;

namespace CampaignClicker.IdleMath.CurveHolder
{
	/// <summary>
	/// This holds the value for each index in the curve
	/// </summary>
	class CurveEntry
	{
		/// <summary>
		/// Exact step value and its truncation, kept together so GetCost can choose double or
		/// integer math.
		/// </summary>
		public double ThisCurveValue;
		public UInt64 ThisCurveRoundedValue;

		public CurveEntry ()
		{
		}
	}
}
