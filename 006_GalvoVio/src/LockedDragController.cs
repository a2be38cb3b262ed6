using System;
using Microsoft.Xna;
using Microsoft.Xna.Framework;

namespace GalvoVio
{
	public class LockedDragController
	{
		static bool IsDraggingVertically = false;
		static bool IsDraggingHorizontallty = false;

		public static void UpdateLockedDragController(ref Vector2 DragVectorThisFrame)
		{
			if (DragVectorThisFrame != Vector2.Zero)
			{
				float X = Math.Abs(DragVectorThisFrame.X);
				float Y = Math.Abs(DragVectorThisFrame.Y);

				const float ScalarMultiplier = 2;
				const float MinimumThreshold = 10;

				if(X > Y * ScalarMultiplier && X > MinimumThreshold)
				{
					IsDraggingHorizontallty = true;
					IsDraggingVertically = false;
				}else
				if(Y > X * ScalarMultiplier && Y > MinimumThreshold)
				{
					IsDraggingHorizontallty = false;
					IsDraggingVertically = true;
				}

				if(IsDraggingVertically)
				{
					DragVectorThisFrame.X = 0;
				}else
				if(IsDraggingHorizontallty)
				{
					DragVectorThisFrame.Y = 0;
				}

			}
			else
			{
				IsDraggingHorizontallty = false;
				IsDraggingVertically = false; 
			}
		}
	}
}
