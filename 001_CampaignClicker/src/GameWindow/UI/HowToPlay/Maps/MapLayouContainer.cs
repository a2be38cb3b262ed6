/*
 * Forwards update, draw and rotation calls to one entry of a static MapSet array. All instances
 * share this array, which is built once with five sets indexed by page number. Each new container
 * stores its page and reruns that set's SetUp with the given player.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.App;
using Microsoft.Xna.Framework;

namespace CampaignClicker.GameWindow.UI.HowToPlay.Maps
{
    class MapLayouContainer
    {
		public static MapSet [] mapset;
		MapPages _mappage;
        public MapLayouContainer(MapPages mappage, Player player)
        {
			if (mapset == null)
			{
				mapset = new MapSet[5];
				for (int i = 0; i < mapset.Length; i++)
				{
					mapset[i] = new MapSet((MapPages)i);
				}
			}

			_mappage = mappage;
			mapset[(int)mappage].SetUp(player);	
        }

		public void UpdateMapLayouContainer(MapPages mappage, Player player, float DeltaTime)
		{
			// Uses the page stored at construction; the mappage argument is not read.
			mapset[(int)_mappage].UpdateMapSet(DeltaTime, player);
		}

		public void DrawMapLayouContainer(Vector2 Offset,float MaterAlpha)
		{
			mapset[(int)_mappage].DrawMapSet(Offset, MaterAlpha);
		}

		public void SetPositionsOnRotae()
		{
			mapset[(int)_mappage].SetPositionsOnRotate();
		}
    }
}
