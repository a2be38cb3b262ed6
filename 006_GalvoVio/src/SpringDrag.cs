using System;
using Microsoft.Xna;
using Microsoft.Xna.Framework;

namespace GalvoVio
{
	public class SpringDrag
	{
		const float SpringRestitution = 0.35f;

		//////GRID SWIPING

		public static float UpdateSpringyDrag(bool DragActive, float DragThisFrame,float SpringWidth,float Min,float Max,float Current, bool BounceBack = true)
		{
			float SpringiessScalar = SpringWidth;
			
			float SpringScalar = SpringiessScalar;
			{

				if (Current <= Max && Current >= Min )
				{

				}else
				{
					if (DragActive)
					{
						if ((DragThisFrame < 0 && Current > Min) || (DragThisFrame > 0 && Current < Min))
						{

						}else
						{
							float OutsideRange = Current - Min;
							if(Current > Max)
							{
								OutsideRange = Current - Max;
							}

							OutsideRange = Math.Abs(OutsideRange / SpringScalar);
							OutsideRange = MathHelper.Clamp(OutsideRange, 0f, 1f);
							OutsideRange = 1 - OutsideRange;
							DragThisFrame *= OutsideRange;
						}
					}else
					{
						if (BounceBack)
						{
							if (Current > Max)
							{
								DragThisFrame = -(Current - Max) * SpringRestitution;
							}else
							{
								DragThisFrame = -(Current - Min) * SpringRestitution;
							}
						}
					}
				}
			}



			if (Current + DragThisFrame > Max + SpringWidth && DragThisFrame > 0 )
			{
				DragThisFrame = (Max) - Current + SpringWidth;
			}
			else
				if (DragThisFrame + Current < Min - SpringWidth && DragThisFrame < 0)
				{
					DragThisFrame = 0;
				}



			return DragThisFrame;
		}
	}
}
