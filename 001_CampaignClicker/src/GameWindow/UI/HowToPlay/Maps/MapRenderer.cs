/*
 * Composes one map page from a background and its pieces around a fixed centre point. SetUp builds
 * the background and piece list only on its first call. Every call reruns each piece's SetUp, so
 * the colours follow the player's progress. Both the list and the background are null before
 * SetUp, so SetUp must come before update, draw or rotation calls. SetPositionsOnRotate must then
 * run before drawing, because mapBG.Offset stays zero until it does.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.App;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using CampaignClicker.Objectives;
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;

namespace CampaignClicker.GameWindow.UI.HowToPlay.Maps
{
    class MapRenderer
    {
		MapBG mapBG;
		List<MapPiece> mappieces;
        bool ListsHaveBeenMade;

		Vector2 CenterPoint;

		public MapRenderer(MapPages mappage)
		{
			ListsHaveBeenMade = false;

			if (mappage == MapPages.Wyoming)
			{
				// Wyoming's centre sits 50 pixels lower than the other pages.
				CenterPoint = new Vector2(GFXElements.SCREEN_WIDTH*0.5f, 350);
			}
			else
			{
				CenterPoint = new Vector2(GFXElements.SCREEN_WIDTH * 0.5f, 300);
			}
		
		}

		public void SetUp(Player player,MapPages mappage)
		{
			if (ListsHaveBeenMade == false)
			{
				mapBG = new MapBG(mappage);
				mappieces = new List<MapPiece>();

				

				// One piece is made for each objective index in this page's range; a start of 12
				// and a count of 5 give indices 12 to 16.
				for (int n = (int)ObjectiveData.ObjectivesByType_STARTING_INDEX_ObjectiveTargetType[(int)mappage]; n < ObjectiveData.ObjectivesByType_ObjectiveTargetType[(int)mappage] + ObjectiveData.ObjectivesByType_STARTING_INDEX_ObjectiveTargetType[(int)mappage]; n++)
				{

					MapPiece p = new MapPiece(mappage, n);
					mappieces.Add(p);

				}


				MapPiece piecetouse;
				switch (mappage)
				{
					case MapPages.USA:
						piecetouse = new MapPiece(mappage, -1);
						// Fixed pieces use index -1 and a negated origin, the same convention
						// SetUp applies to objective origins.
						piecetouse.SetForAutoUnlocked(new Rectangle(77, 466, 77, 64), new Vector2(141,114)*-1);
						mappieces.Add(piecetouse);
						break;

					case MapPages.World:
						piecetouse = new MapPiece(mappage, -1);
						piecetouse.SetForAutoUnlocked(new Rectangle(470, 421, 160, 124), new Vector2(1, 97) * -1);
						mappieces.Add(piecetouse);
						break;

					case MapPages.SolarSystem:
						piecetouse = new MapPiece(mappage, -1);
						piecetouse.SetForAutoUnlocked(new Rectangle(582, 61,25,25), new Vector2(139, 174) * -1);
						mappieces.Add(piecetouse);
						break;
				}

				// For Stars the first and last pieces swap places, which swaps which of them is
				// drawn first.
				if (mappage == MapPages.Stars)
				{
					MapPiece h = mappieces[mappieces.Count-1];
					mappieces[mappieces.Count - 1] = mappieces[0];
					mappieces[0] = h;
				}
			}

			for (int c = 0; c < mappieces.Count; c++)
			{
				mappieces[c].SetUp(player);
			}
		}

		public void UpdateMapRenderer(float DeltaTime)
		{
			for (int i = 0; i < mappieces.Count; i++)
			{
				mappieces[i].UpdateMapPiece(DeltaTime);
			}
		}

		public void DrawMapRenderer(Vector2 Offset,float MasterAlpha)
		{
			// The background and every piece share one anchor: the caller's offset plus the centre
			// point plus the background's half-width shift.
			mapBG.DrawMapBG(Offset+ CenterPoint + mapBG.Offset, MasterAlpha);
			for (int i = 0; i < mappieces.Count; i++)
			{
				mappieces[i].DrawMapPiece(Offset + CenterPoint + mapBG.Offset, MasterAlpha);
            }
		}

		public void SetPositionsOnRotate()
		{

			mapBG.setpositionsonrotate();
            for (int i = 0; i < mappieces.Count; i++)
			{
				mappieces[i].SetPositionsOnRotate();
			}
		}

    }
}
