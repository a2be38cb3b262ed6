/*
 * Keeps a growing pool of click labels. A new label reuses the first inactive one, or is added
 * when all are busy, and nothing here removes labels. Update, draw and rotation calls go to every
 * label, and each label skips update and draw while inactive.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace CampaignClicker.GameWindow.Clicks
{
	internal class TapRenderer
	{
		List<ClickRenderObject> renderobjects;

		public TapRenderer ()
		{
			renderobjects = new List<ClickRenderObject> ();
		}

		public void MakeNewClick(Vector2 Origin,int Coins)
		{
			bool DoCreateNew = false;

			for (int i = 0; i < renderobjects.Count;i++)
			{
				if (renderobjects [i].bActive == false)
				{
					// True here means a pooled label was reused, so no new label is made below.
					DoCreateNew = true;
					
					renderobjects [i].Activate (Origin,Coins);

					break;
				}
			}

			if (DoCreateNew == false)
			{
				ClickRenderObject tempclick = new ClickRenderObject ();

				tempclick.Activate (Origin,Coins);

				renderobjects.Add (tempclick);
			}

		}


		public void UpdateTapRenderer(float DeltaTime)
		{
			for (int i = 0; i < renderobjects.Count; i++)
			{
				renderobjects [i].UpdateClickRenderObject (DeltaTime);
			}
		}

		public void DrawTapRenderer(Vector2 Offset)
		{
			for (int i = 0; i < renderobjects.Count; i++)
			{
				renderobjects [i].DrawClickRenderObject (Offset);
			}
		}

		/// <summary>
		/// Inactive labels are refreshed too, and Activate recomputes these values again when one
		/// is reused.
		/// </summary>
		public void SetPositionsOnRotate()
		{
			for (int i = 0; i < renderobjects.Count; i++)
			{
				renderobjects [i].SetPositionsOnRotate ();
			}
		}
	}
}
