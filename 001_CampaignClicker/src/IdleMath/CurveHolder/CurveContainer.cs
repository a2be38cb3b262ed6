using System;
using System.Collections.Generic;

namespace CampaignClicker.IdleMath.CurveHolder
{
	/// <summary>
	/// Caches one Curve per distinct CurveValue, built on first request and kept for the
	/// container's lifetime.
	/// </summary>
	class CurveContainer
	{
		List<Curve> curves;

		/// <summary>
		/// Create the curve container class
		/// </summary>
		public CurveContainer ()
		{
			curves = new List<Curve> ();
		}

		/// <summary>
		/// Attempts to add the curve, gives back the location of the curve in the list of curves
		/// </summary>
		/// <param name="CurveValue">Curve value.</param>
		/// <param name="ArrayIndex">Location of the curve.</param>
		private void TryToAddCurve(int CurveValue, ref int ArrayIndex)
		{
			Boolean already_has_curve = false;

			for (int i = 0; i < curves.Count; i++)
			{
				if (curves [i].CurveValue == CurveValue && !already_has_curve)
				{
					already_has_curve = true;
					ArrayIndex = i;
				}
			}

			if (!already_has_curve)
			{
				Curve newcurve = new Curve (CurveValue);
				curves.Add (newcurve);
				ArrayIndex = curves.Count - 1;
			}
		}


		/// <summary>
		/// Length of every Curve built. If this changes, cached curves keep their old length while
		/// GetCost's clamp point moves.
		/// </summary>
		internal static int MaxBuildingsInCurve = 1000;
		/// <summary>
		/// Gets the cost from a curve
		/// </summary>
		/// <returns>The cost.</returns>
		/// <param name="BuldingsPurcahsedSoFar">Buldings purcahsed s o far.</param>
		/// <param name="CurveValue">Curve value.</param>
		public UInt64 GetCost(int BuldingsPurcahsedSoFar, int CurveValue, UInt64 BaseCost)
		{
			// Any exception below, including checked overflow or a negative purchase count, yields
			// UInt64.MaxValue.
			int BuildingsSoFar = BuldingsPurcahsedSoFar; 
			int Ind = 0;
			TryToAddCurve (CurveValue, ref Ind);

			try
			{
				Boolean BigCurveVal;

				if (BuildingsSoFar < CurveContainer.MaxBuildingsInCurve) 
				{
					double ThisCurveVal = curves [Ind].GetValue (BuildingsSoFar, out BigCurveVal);

					if (!BigCurveVal)
					{

						double Cost = BaseCost * ThisCurveVal;

						// Convert.ToUInt64 rounds to nearest and throws OverflowException above
						// range. For example, 15 × 1.21 = 18.15 costs 18.
						UInt64 CostAsUInt64 = Convert.ToUInt64(Cost);

						if (CostAsUInt64 < Cost - 1)
						{
							return UInt64.MaxValue;
						}
						else
						{
							return CostAsUInt64;
						}
					}
					else
					{
						return checked(BaseCost * curves [Ind].GetValueAsuLong (BuildingsSoFar));
					}
				}
				else 
				{
					Boolean BigLastCurveVal;
					// From MaxBuildingsInCurve purchases on, the last entry is used, so cost stops
					// rising. A zero result maps to UInt64.MaxValue.
					UInt64 Val = (UInt64)(BaseCost * curves [Ind].GetValue (CurveContainer.MaxBuildingsInCurve-1, out BigLastCurveVal));
					if (BigLastCurveVal)
					{
						Val = checked(BaseCost * curves [Ind].GetValueAsuLong (CurveContainer.MaxBuildingsInCurve - 1));
						return Val;
					}
					if (Val == 0)
					{
						Val = UInt64.MaxValue;
					}

					return Val;
				}
			}
			catch
			{
				return  UInt64.MaxValue;
			}
		}
	}
}
