/*
 * Holds the frame drawn behind a pop-up and the Size that other pop-up parts read, such as
 * PopUpButtons for its button row. Size comes from the PopUpSize: 500 by 500 by default, 768 by
 * 768 for FullScreen, and values that depend on orientation for Big and ReallyBig. For those three
 * sizes the frame is rebuilt on every rotation. Default-sized frames keep the frame from
 * construction and only reposition it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using CampaignClicker;
using CampaignClicker.Audio;
using CampaignClicker.GenericUI;
using CampaignClicker.GameWindow;
using CampaignClicker.GameWindow.UI.ButtonBox;
using CampaignClicker.GameWindow.UI.TextPopUp;
using CampaignClicker.GameWindow.UI.TextPopUp.Pop_UpData;
using GalvoVio.Text;

namespace CampaignClicker.GameWindow.UI.TextPopUp.PopUpBits
{
	class PopUpFrame
	{
		UI_Frame frame;
		public Vector2 Size;
		/// <summary>
		/// This is set only for ReallyBig, FullScreen and Big. The default size leaves it false, so
		/// those frames are never rebuilt.
		/// </summary>
		bool MakeNewOnRotate;
		PopUpSize popupsize;

		public PopUpFrame(PopUpType popuptype, PopUpSize _popupsize)
		{
			popupsize = _popupsize;

			SetSize();

			frame = new UI_Frame(Size, true, 2f);
			frame.SetColours(false, 0f, ColourData.BabyBlue);
		}

		void SetSize()
		{

			// This is the size used when popupsize matches none of the cases below.
			Size = new Vector2(500f, 500f);

			if (popupsize == PopUpSize.ReallyBig)
			{
				if (GalvoVio.Orientation.IsLandscape == true)
				{
					// The landscape width is scaled by the screen ratio multiplier's Y. For
					// example, a multiplier of 0.9 gives 450 by 675.
					Size = new Vector2(500f * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y, 675);
				}
				else
				{
					
					Size = new Vector2(700, 875);
				}

				MakeNewOnRotate = true;
			}
			else if (popupsize == PopUpSize.FullScreen)
			{
				Size = new Vector2(768, 768f);
				MakeNewOnRotate = true;
			}

			else if (popupsize == PopUpSize.Big)
			{
				if (GalvoVio.Orientation.IsLandscape == true)
				{
					Size = new Vector2(480f * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y, 600);
				}
				else
				{
					Size = new Vector2(580, 700);
				}

				MakeNewOnRotate = true;

			}

		}

		public void UpdatePopUpFrame()
		{
		}


		public void DrawPopUpFrame(Vector2 Offset, SpriteBatch pointspirtebatch)
		{
			frame.DrawFrame(Offset, pointspirtebatch, false);
		}

		public void SetPositionOnRotate(bool MakeWiderForLandscape=false,bool MakeWiderForPortrait=false)
		{
            if (MakeNewOnRotate)
            {
                SetSize();
                // The rebuilt frame's width is scaled by the portrait width multiplier and its
                // height is kept. The frame built in the constructor uses Size unchanged.
                frame = new UI_Frame(Size*new Vector2(GalvoVio.Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant, 1f), true, 2f);
                frame.SetColours(false, 0f, ColourData.BabyBlue);
            }


		    // Repositioning happens for every size, whether or not the frame was rebuilt above.
		    frame.SetPositionOnRotate(MakeWiderForLandscape, MakeWiderForPortrait);
                
		}

	
	}
	
}
