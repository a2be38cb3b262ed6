/*
 * Draws and runs the boost-token counter in the top-right of the game screen. The constructor
 * reads the token count and whether tokens are unlimited, picks a sprite in SetRect, places the
 * icon with SetPositionsOnRotate, and sets up a lerper that slides the icon in and out.
 * UpdateBoostIcon moves the icon by the lerper's offset, refreshes the sprite when the count
 * changes, tracks mouse hover, and starts the advert screen when the icon is tapped. It can also
 * open a purchase pop-up on request. DrawBoostIcon applies the same lerper offset and UI scaling,
 * so that the drawn icon lines up with the hit area tested during update.
 */
using CampaignClicker.PC_Adverts;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Rendering;

namespace CampaignClicker.GameWindow.UI.Counters
{
    class BoostIcon : GameObject
    {
        /// <summary>
        /// Built in the constructor but never read again; the number shown on screen is built from
        /// CurrentNumber in DrawBoostIcon.
        /// </summary>
        string Value;

        /// <summary>
        /// Set only through the out parameter of GetTokensQuick, and only while it is false. Once
        /// it becomes true, nothing in this class sets it back.
        /// </summary>
        bool UsingInf;

        int CurrentNumber;

        Vector2 TextOffset;

        GameObject Textobj;

        Vector2 NonInfOffset;
        Vector2 ExtraOffset;

        /// <summary>
        /// Its Offset.X is subtracted rather than added, so this icon slides in the opposite
        /// horizontal direction to counters that add their lerper offset.
        /// </summary>
        CounterLerperManager VPSlerper;

        /// <summary>
        /// A static request flag, so any code in the assembly can ask for the purchase pop-up.
        /// UpdateBoostIcon clears it after the pop-up has been shown once.
        /// </summary>
        internal static bool BringUpIAP;

        BoostIconMouseOver boostmouseover;

        public BoostIcon(Player player)
        {
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();

            CurrentNumber = player.stats.GetTokensQuick(out UsingInf);
            Value = "x " + CurrentNumber;

            if(UsingInf == true)
            {
                DrawRect = Game1.WHitePixelRect;
            }

            Textobj = new GameObject();
            Textobj.SetAllColours(1, 1, 1);

            if (CurrentNumber < 0)
            {
                CurrentNumber = 0;
            }

            // Must come after Textobj is created, because SetPositionsOnRotate writes
            // Textobj.scale and Textobj.vLocation.
            SetPositionsOnRotate();

            SetRect();


            VPSlerper = new CounterLerperManager(Gameflags.UI_Boost_IsActive, false);

            boostmouseover = new BoostIconMouseOver();
        }

        public void UpdateBoostIcon(float DeltaTime, Player player, Vector2 Offset, bool AllowTaps)
        {
            // Cleared every frame, so hover only shows on frames where the hit test below passes.
            boostmouseover.bActive = false;

            if (Orientation.RotationFlippedThisFrame == true)
            {
                SetPositionsOnRotate();
            }


            // Waits until the screen fade alpha is exactly 0, so the pop-up does not open during a
            // fade. The flag is then cleared so the pop-up opens only once per request.
            if(BringUpIAP == true && Game1.screenfade.fAlpha == 0)
            {
                TextPopUp.Pop_UpData.PopUpData newpopup = new TextPopUp.Pop_UpData.PopUpData();
                newpopup.SetForPurchaseEndlessBoosts();
                GameWindow.TextPopUp.TextPopUpManager.ActivatePopUp(newpopup);
                BringUpIAP = false;
            }


            // The lerper's target is "shown" only while the boost UI flag is on and advertising is
            // not blocked.
            VPSlerper.UpdateCounterLerperManager(DeltaTime, Gameflags.UI_Boost_IsActive && !Gameflags.BlockAdvertising);

            // Counted tokens re-check the player's count every frame. Unlimited tokens skip this
            // check and keep their sprite.
            if (UsingInf == false)
            {
                // Calls GetTokensQuick a second time to store the new value. Both calls also
                // rewrite UsingInf, which lets this branch detect a switch to unlimited tokens.
                if (CurrentNumber != player.stats.GetTokensQuick(out UsingInf))
                {
                    CurrentNumber = player.stats.GetTokensQuick(out UsingInf);
                    SetRect();
                }

                if(UsingInf == true)
                {
                    SetRect();
                }

                // Offset is a copy of the caller's value, so these changes and the Y sizing below
                // only affect this frame's hit tests.
                Offset.X += -VPSlerper.Offset.X;

                UISizeContainer.ScaleThis(0, this);
                UISizeContainer.YSizeThis(0, ref Offset);

                if (Gameflags.HasMouseOver == true)
                {
                    // The hit box is the sprite widened by 55 pixels. In the counted state the
                    // icon is drawn at ExtraOffset, so the wider box still covers it.
                    boostmouseover.bActive = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width + 55, DrawRect.Height, player.inputmap.MousePosition);
                    // While the mobile height offset is active and the Options tab is displayed,
                    // both hover and tap are disabled. This keeps the icon from reacting when that
                    // view is showing.
                    if(UIWindow.MobileUIHeightManager.OffsetIsActive == true && UIWindow.UIStateHandler.CurrentDisplayedtabtype == UIWindow.Tabs.TABTYPE.Options)
                    {
                        boostmouseover.bActive = false;
                    }
                }

                // A tap counts only when its X is above 0. A tap exactly at X = 0 is treated as no
                // tap.
                if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
                {
                    if(MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width + 55, DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]) == true)
                    {
                        if(UIWindow.MobileUIHeightManager.OffsetIsActive == false || UIWindow.UIStateHandler.CurrentDisplayedtabtype != UIWindow.Tabs.TABTYPE.Options)
                        {
                            // Only sets the next state and starts a fade. WasShortcut marks that
                            // the advert manager was reached from this icon.
                            Game1.nextgamestate = GAMESTATE.PCAdvertManagerSetUp;
                            PCAdvertManager.WasShortcut = true;
                            Game1.screenfade.BeginFade(true);
                        }
                    }
                }

                UISizeContainer.ResetThis(0, this);
                UISizeContainer.ResetYSizeThis(0, ref Offset);
            }
            else
            {
                Offset.X += -VPSlerper.Offset.X;

                UISizeContainer.ScaleThis(0, this);
                UISizeContainer.YSizeThis(0, ref Offset);

                if (Gameflags.HasMouseOver == true)
                {
                    boostmouseover.bActive = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width + 55, DrawRect.Height, player.inputmap.MousePosition);
                    if (UIWindow.MobileUIHeightManager.OffsetIsActive == true && UIWindow.UIStateHandler.CurrentDisplayedtabtype == UIWindow.Tabs.TABTYPE.Options)
                    {
                        boostmouseover.bActive = false;
                    }
                }

                if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
                {
                    if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width +30, DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]) == true)
                    {
                        if (UIWindow.MobileUIHeightManager.OffsetIsActive == false ||  UIWindow.UIStateHandler.CurrentDisplayedtabtype != UIWindow.Tabs.TABTYPE.Options)
                        {
                            Game1.nextgamestate = GAMESTATE.PCAdvertManagerSetUp;
                            PCAdvertManager.WasShortcut = true;
                            Game1.screenfade.BeginFade(true);
                        }
                    }
                }

                UISizeContainer.ResetThis(0, this);
                UISizeContainer.ResetYSizeThis(0, ref Offset);
            }
        }

        /// <summary>
        /// Chooses the sprite from the token state: one sprite for unlimited, one for a positive
        /// count, and another when the count is 0 or below. A negative count is also clamped to 0.
        /// </summary>
        void SetRect()
        {
            SetAllColours(1, 1, 1);

            if (UsingInf == true)
            {
                DrawRect = new Rectangle(655, 964, 32, 32);
            }
            else
            {
                DrawRect = new Rectangle(622, 964, 32, 32);

                if (CurrentNumber <= 0)
                {
                    DrawRect = new Rectangle(688, 964, 32, 32);
                }

                if (CurrentNumber < 0)
                {
                    CurrentNumber = 0;
                }
            }

            // Needed because the constructor calls SetRect before it assigns boostmouseover.
            if(boostmouseover == null)
            {
                boostmouseover = new BoostIconMouseOver();
            }

            boostmouseover.SetRectangle(UsingInf);
            SetDrawOriginToCentre();
        }

        public void DrawBoostIcon(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            // Repeats the update's offset and scaling, so the drawn position matches the
            // hit-tested one.
            Offset.X += -VPSlerper.Offset.X;

            UISizeContainer.ScaleThis(0, this);
            UISizeContainer.YSizeThis(0, ref Offset);


            if (UsingInf == true)
            {
                // The mouse-over sprite is drawn before the icon, so it sits behind the icon.
                if(boostmouseover.bActive == true)
                {
                    boostmouseover.DrawBoostIconMouseOver(this, Offset, pointspritebatch);
                }
                Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            }
            else
            {
                // In this FlagSettings variant, the icon is shifted by ExtraOffset and "x" plus
                // the count is drawn as text. Otherwise only the icon is drawn.
                if (FlagSettings.IsSteamVersion == true)
                {
                    UISizeContainer.ScaleThis(1, Textobj);
                    if (boostmouseover.bActive == true)
                    {
                        boostmouseover.DrawBoostIconMouseOver(this, Offset + ExtraOffset, pointspritebatch);
                    }
                    Draw(pointspritebatch, AssetContainer.UISheet, Offset + ExtraOffset);
                    // The text is anchored at vLocation + Textobj.vLocation without ExtraOffset.
                    // In landscape, for example, the icon sits 25 pixels left of that anchor and
                    // the text 5 pixels right of it.
                    TextFunctions.DrawTextWithDropShadow("x" + CurrentNumber, Textobj.scale, vLocation + Textobj.vLocation + Offset , Textobj.GetColour(), Textobj.fAlpha, AssetContainer.MainFont, pointspritebatch, false, false);

                    UISizeContainer.ResetThis(1, Textobj);
                }
                else
                {
                    Draw(pointspritebatch, AssetContainer.UISheet, Offset);
                }
            }

            UISizeContainer.ResetThis(0, this);
        }

        public void SetPositionsOnRotate()
        {
            // Both orientation branches below overwrite this position, so only its X = 940 pattern
            // matters if those branches change.
            vLocation = new Vector2(940, 100 * Galvovio.ScreenRatioUpwardsMultiplier.Y);

            scale = OrientationMath.GetScaleToMatchRotation(1);
            Textobj.scale = OrientationMath.GetScaleToMatchRotation(3);

            NonInfOffset = new Vector2(-100, 0);

            // Textobj.vLocation and ExtraOffset are set only in landscape. In portrait they keep
            // their previous values, or zero if landscape never ran.
            if (Orientation.IsLandscape == false)
            {
                vLocation = new Vector2(980, 200 * Galvovio.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant);

            }
            else
            {
                vLocation = new Vector2(980, 200 * Galvovio.ScreenRatioUpwardsMultiplier.Y);

                Textobj.vLocation = new Vector2(5, -15 * Galvovio.ScreenRatioUpwardsMultiplier.Y);
                ExtraOffset = new Vector2(-25, 0);
            }
        }
    }
}
