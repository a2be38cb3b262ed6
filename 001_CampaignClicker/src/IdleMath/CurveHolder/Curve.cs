using System;
using GalvoVio;
using System.Collections.Generic;

namespace CampaignClicker.IdleMath.CurveHolder
{
	/// <summary>
	/// Holds the current curve info
	/// </summary>
	class Curve
	{
		public int CurveValue;

		decimal baseMultiplier;

		List<CurveEntry> curveentries;

		/// <summary>
		/// Initializes a new instance of the <see cref="CampaignClicker.IdleMath.CurveHolder.Curve"/> class.
		/// </summary>
		/// <param name="_CurveValue">Curve value, will return 1% growth per 1 curve value</param>
		public Curve (int _CurveValue)
		{
			CurveValue = _CurveValue;
			curveentries = new List <CurveEntry>();

			// Entry i holds (CurveValue / 100)^i. For example, 110 gives 1, 1.1, 1.21, and values
			// under 100 shrink toward zero.
			double Value = CurveValue * 0.01f;
			double addon = 1.0f;

			for (int i = 0; i < CurveContainer.MaxBuildingsInCurve; i++)
			{
				CurveEntry newentry = new CurveEntry ();

				newentry.ThisCurveValue = addon;
				newentry.ThisCurveRoundedValue = (UInt64)(addon);
				addon *= Value;

				curveentries.Add (newentry);
			}
		}

		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <returns>The value.</returns>
		/// <param name="CurveIndex">Curve index.</param>
		public double GetValue(int CurveIndex, out Boolean GetAsuLong)
		{
			GetAsuLong = false;
			// CurveIndex outside 0 to MaxBuildingsInCurve − 1 throws ArgumentOutOfRangeException.
			double Val = curveentries [CurveIndex].ThisCurveValue;

			// Entries whose truncated value exceeds 1000 are flagged so GetCost multiplies in
			// checked integers instead of doubles.
			if (curveentries [CurveIndex].ThisCurveRoundedValue > 1000)
			{
				GetAsuLong = true;
			}

			return Val;
		}

		public UInt64 GetValueAsuLong(int CurveIndex)
		{
			return curveentries [CurveIndex].ThisCurveRoundedValue;
		}
	}
}
