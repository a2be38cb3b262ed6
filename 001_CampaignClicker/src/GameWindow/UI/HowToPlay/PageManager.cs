/*
 * Runs a horizontally swipeable row of pages: five map pages for the MapScreen popup, otherwise
 * eight help pages, plus a black page drawn past either end. Page n rests at an X offset of -n
 * times the screen width. A touch drag moves CurrentOffset directly. On release, SetNewPage picks
 * a target and the offset eases toward it, and controller shoulder buttons step one page. A button
 * on any page or a back tap starts the exit, and UpdatePageManager returns true once a page
 * reports it is done. lerperforbbuttons and CurrentPage are static, so each new manager resets
 * them.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.App;
using GalvoVio;
using Microsoft.Xna.Framework;
using CampaignClicker.GameWindow;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;




namespace CampaignClicker.GameWindow.UI.HowToPlay
{
    class PageManager
    {
		/// <summary>
		/// The constructor starts this lerp from 0 toward 1; exiting reverses it toward 0.
		/// </summary>
		internal static LerpHandler_Float lerperforbbuttons;
		int PageTarget;
		internal static int CurrentPage;
		List<PageBackGround> Pages;
		public Vector2 CurrentOffset;
		PageBackGround BlackPage;

        bool TargetSet;
        float TGTValue;
		float DragValueTotal;

        bool Exiting;
        int MaxDragForBlankPage;
        TextPopUp.Pop_UpData.PopUpType _popuptype;

        public PageManager(Player player, TextPopUp.Pop_UpData.PopUpType popuptype)
        {
            _popuptype = popuptype;
			lerperforbbuttons = new LerpHandler_Float();
			lerperforbbuttons.SetLerp(true, 300, 0, 1, false);
			
            Exiting = false;
			CurrentPage = 0;
			Pages = new List<PageBackGround>();
			if (popuptype == TextPopUp.Pop_UpData.PopUpType.MapScreen)
			{
				for (int i = 0; i < 5; i++)
				{
					PageBackGround pb = new PageBackGround(InfoHelpPageType.None, i, player, false, (MapPages)i);
					Pages.Add(pb);
				}
				BlackPage = new PageBackGround(InfoHelpPageType.Count, -1, player, true,MapPages.None);
			}
			else
			{
				for (int i = 0; i < 8; i++)
				{
					PageBackGround pb = new PageBackGround((InfoHelpPageType)i, i, player, false, MapPages.None);
					Pages.Add(pb);
				}
				BlackPage = new PageBackGround(InfoHelpPageType.Count, -1, player, true, MapPages.None);
			}

			
            PageTarget = CurrentPage;
            TGTValue = 0;
            TargetSet = true;
			SetPositionsOnRotate();


            // These thresholds decide when the black page appears beyond the last page; the map
            // screen uses a smaller one because it has fewer pages.
            MaxDragForBlankPage = -7168;
            if (popuptype == TextPopUp.Pop_UpData.PopUpType.MapScreen)
            {
                MaxDragForBlankPage = -4096;
            }
        }

		int GetNearestPage()
		{

			// Rounds the offset to the closest page: with a width of 720 and an offset of -1000,
			// 1000 plus 360 is 1360, divided by 720 gives page 1.
			int nearest = -(int)CurrentOffset.X;
			nearest += GFXElements.SCREEN_WIDTH / 2;
			nearest /= GFXElements.SCREEN_WIDTH;

			if (nearest < 0)
			{
				nearest = 0;
			}
			// The clamp to 7 ignores the page count; SetNewPage later narrows the map screen to
			// page 4.
			if (nearest >= 8)
			{
				nearest = 7;
			}



			return nearest;
		}

		void SetNewPage(int PageChange)
		{




			// Asking for the current page means "settle on the nearest page to the present
			// offset".
			int Target = PageChange == CurrentPage ? GetNearestPage() : PageChange;


			// A drag of more than 100 pixels that would snap back to the same target steps one
			// page instead: right moves back, left moves forward.
			if (DragValueTotal > 100)
			{
				if (Target == PageTarget)
				{
					Target--;
				}
			}
			else
			{
				if (DragValueTotal < -100)
				{
					if (Target == PageTarget)
					{
						Target++;
					}
				}
			}

			if (Target < 0)
			{
				Target = 0;
			}
			else
			{
				if (Target >= 8 && _popuptype != TextPopUp.Pop_UpData.PopUpType.MapScreen)
				{
					Target = 7;
				}
                else
                {
                    if (Target >= 5 && _popuptype == TextPopUp.Pop_UpData.PopUpType.MapScreen)
                    {
                        Target = 5-1;
                    }
                }
			}
			PageTarget = Target;
			// The target offset is the page's negative multiple of the screen width.
			TGTValue = Target * -GFXElements.SCREEN_WIDTH;
		}

		public bool UpdatePageManager(Player player, float DeltaTime)
		{


			lerperforbbuttons.UpdateLerpHandler(DeltaTime);

			bool FinishedGently = false;
			if (GalvoVio.Orientation.RotationFlippedThisFrame)
			{
				SetPositionsOnRotate();
			}

            if (player.player.genericinput.Controller_L1_PressedThisFrame || player.player.genericinput.Controller_L2_PressedThisFrame)
            {
                if (CurrentPage > 0)
                {
                    // The forced drag value makes SetNewPage step the page even when the nearest
                    // page equals the pending target mid-slide.
                    DragValueTotal = 101;
                    SetNewPage(PageTarget - 1);
                }
            }
            if (player.player.genericinput.Controller_R1_PressedThisFrame || player.player.genericinput.Controller_R2_PressedThisFrame)
            {
                if (CurrentPage < Pages.Count - 1)
                {
                    DragValueTotal = -101;
                    SetNewPage(PageTarget + 1);
                }
            }

			// Holding a touch counts as dragging even without movement; drags are ignored once
			// exiting.
			if (player.player.touchinput.DragActive || player.player.touchinput.MultiTouchTouchLocations[0].X >= 0)
			{
				if (Exiting == false)
				{
					CurrentOffset.X += player.player.touchinput.DragVectorThisFrame.X;
					DragValueTotal += player.player.touchinput.DragVectorThisFrame.X;
					TargetSet = false;
				}
			}
			else
			{
				// A pending snap is resolved once, on the first frame after release, and the drag
				// total is cleared.
				if (TargetSet == false)
				{
					TargetSet = true;
					SetNewPage(CurrentPage);
					DragValueTotal = 0;
				}
				if (TGTValue != CurrentOffset.X)
				{
					// Each frame covers 9 times DeltaTime of the remaining distance, about 15
					// percent at 60 frames per second; CurrentPage changes only when the offset
					// gets within 1 pixel.
					CurrentOffset.X = CurrentOffset.X + ((TGTValue - CurrentOffset.X) * 9 * DeltaTime);
					if (Math.Abs(CurrentOffset.X - TGTValue) < 1)
					{
						CurrentOffset.X = TGTValue;
						CurrentPage = PageTarget;
					}
				}
			}

			Vector2 P = CurrentOffset;

			bool BTNPressedThisFrame = false;
			// Every page is updated each frame, and any one of them reporting a press triggers the
			// exit.
			for (int i = 0; i < Pages.Count; i++)
			{
                if (Pages[i].UpdatePageBackGround(DeltaTime, player, P))
				{
					BTNPressedThisFrame = true;
				}
			}

            BlackPage.UpdatePageBackGround(DeltaTime, player, P);

			// The exit starts only once: it plays the back sound, tells every page to exit and
			// reverses the button lerp.
			if (BTNPressedThisFrame || player.inputmap.BackTapped)
            {
                if (Exiting == false)
                {
                    CampaignClicker.Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.BTN_SmallBack);
                    Exiting = true;
                    for (int i = 0; i < Pages.Count; i++)
                    {
                        Pages[i].Exit();
                    }
                    lerperforbbuttons.SetLerp(false, 0, 400, 3, false);
                }
            }
			// The back tap is consumed every frame so it cannot fire twice.
			player.inputmap.BackTapped = false;

			if (Exiting == true)
			{

				// The exit counts as finished as soon as any single page reports done.
				for (int i = 0; i < Pages.Count; i++)
				{
					if (Pages[i].IsDone())
					{
						FinishedGently = true;
					}
				}
			}

			return FinishedGently;

		}

		public void DrawPageManager()
		{
			for (int i = 0; i < Pages.Count; i++)
			{
				Pages[i].DrawPageBG(CurrentOffset);
			}

			// A positive offset means the row was dragged past the first page; the black page is
			// placed one width to the left, for example 100 minus the width, and is capped at 0.
			if (CurrentOffset.X > 0)//BLACK BARS TO COVER ASPECTS
            {
                float Sum = CurrentOffset.X - (GFXElements.SCREEN_WIDTH * 1);
                if (Sum > 0)
                {
                    Sum = 0;
                }
                BlackPage.DrawPageBG(new Vector2(Sum, 0));
            }
            else
            {
                if (CurrentOffset.X < MaxDragForBlankPage)//BLACK BARS TO COVER ASPECTS
                {
                    // The black page is placed one width after the last page, 8 widths or 5 for
                    // the map screen; with 5 pages, an offset of -4.2 widths draws it at 0.8
                    // widths, never below 0.
                    float Sum = CurrentOffset.X - (-GFXElements.SCREEN_WIDTH * 8);
                    if (_popuptype == TextPopUp.Pop_UpData.PopUpType.MapScreen)
                    {
                        Sum = CurrentOffset.X - (-GFXElements.SCREEN_WIDTH * 5);
                    }
                    
                    if (Sum < 0)
                    {
                        Sum = 0;
                    }
                    BlackPage.DrawPageBG(new Vector2(Sum, 0));
                }
            }
		}

		public void SetPositionsOnRotate()
		{
			for (int i = 0; i < Pages.Count; i++)
			{
				Pages[i].SetPositionsOnRotate();
			}

		}

    }
}
