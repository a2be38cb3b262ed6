/*
 * Manages the customisation screen's Cancel and Done buttons and a back-button offset, each driven
 * by its own float lerper used as a vertical offset, where 0 is in place and 2000 is pushed away.
 * Everything starts at 2000, and the back offset slides in on construction. An OUTFIT_CHANGED
 * event from the screen's event manager slides the back offset out and Cancel and Done in. Tapping
 * Cancel fires RESTORE_OUTFIT_TAPPED and tapping Done fires CONFIRM_OUTFIT_TAPPED, and both then
 * swap the offsets back. The update places the buttons relative to vLocation and is where taps are
 * read.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GalvoVio;
using GalvoVio.Input;

namespace PixelCharacter.CustomisationScreen
{
  class UIButtons
  {
    private SubPieceButton cancelOutfitChangesButton;
    private SubPieceButton confirmCurrentOutfitButton;

    /// <summary>
    /// This is used only for the initial placement; UpdateEditorButtons overwrites each button's
    /// middle-piece location every frame.
    /// </summary>
    private float yPositionForButton = 490;

    private LerpHandler_Float backButtonLerper;
    private LerpHandler_Float cancelButtonLerper;
    private LerpHandler_Float confirmButtonLerper;

    private bool isPlayerOnFirstPlaythrough;
    public Vector2 vLocation;

    public UIButtons(SpriteFont GameFont)
    {
      string confirmButtonString = "";
      if (isPlayerOnFirstPlaythrough)
      {
        confirmButtonString = "NEXT";
      }
      else
      {
        confirmButtonString = "BACK";
      }

      confirmCurrentOutfitButton = new SubPieceButton(null, GameFont, "DONE", 4, CustomisationDrawRectData.confirmCancelButtonsMiddleScale, new Vector2(Galvovio.ReferenceScreenRes.X * 0.5f + 100, yPositionForButton), CustomisationScreenMasterManager.buttonBorderThickness, CustomisationScreenMasterManager.mainColour, CustomisationScreenMasterManager.frameColour, CustomisationScreenMasterManager.textColour, true);
      cancelOutfitChangesButton = new SubPieceButton(null, GameFont, "CANCEL", 4, CustomisationDrawRectData.confirmCancelButtonsMiddleScale, new Vector2(Galvovio.ReferenceScreenRes.X * 0.5f - 100, yPositionForButton), CustomisationScreenMasterManager.buttonBorderThickness, CustomisationScreenMasterManager.mainColour, CustomisationScreenMasterManager.frameColour, CustomisationScreenMasterManager.textColour, true);

      // The lerpers must exist before DoInitialLerpOnScreenEnter, which starts the back offset
      // lerping.
      CreateLerpers();
      DoInitialLerpOnScreenEnter();

      CustomisationScreenMasterManager.eventManager.RegisterSubscriber(new CustomisationScreenEventManager.OnCharacterCreationEvent(this.OnNewEvent));
    }

    private void CreateLerpers()
    {
      backButtonLerper = new LerpHandler_Float();
      // Each offset starts already settled at 2000, with Value equal to TargetValue, so nothing
      // moves until a lerp is set.
      backButtonLerper.Value = backButtonLerper.TargetValue = 2000;

      cancelButtonLerper = new LerpHandler_Float();
      cancelButtonLerper.Value = cancelButtonLerper.TargetValue = 2000;

      confirmButtonLerper = new LerpHandler_Float();
      confirmButtonLerper.Value = confirmButtonLerper.TargetValue = 2000;
    }

    private void DoInitialLerpOnScreenEnter()
    {
      // The back offset lerps from 2000 down to 0 at speed 3, the same speed used by every slide
      // in this class.
      backButtonLerper.SetLerp(true, backButtonLerper.Value, 0, 3, false);
    }

    private void OnNewEvent(EventType eventType, Object data)
    {
      if(eventType == EventType.OUTFIT_CHANGED)
      {
        BringOnCancelConfirmButtons();
        return;
      }
    }

    private void BringOnCancelConfirmButtons()
    {
      // Each slide starts from the lerper's current Value, so a swap that interrupts an unfinished
      // slide carries on from where it stands.
      backButtonLerper.SetLerp(true, backButtonLerper.Value, 2000, 3, false);
      cancelButtonLerper.SetLerp(true, cancelButtonLerper.Value, 0, 3, false);
      confirmButtonLerper.SetLerp(true, confirmButtonLerper.Value, 0, 3, false);
    }

    private void BringOnBackButton()
    {
      backButtonLerper.SetLerp(true, backButtonLerper.Value, 0, 3, false);
      cancelButtonLerper.SetLerp(true, cancelButtonLerper.Value, 2000, 3, false);
      confirmButtonLerper.SetLerp(true, confirmButtonLerper.Value, 2000, 3, false);
    }

    private void RestoreOutfitTapped()
    {
      CustomisationScreenMasterManager.eventManager.FireNewEvent(EventType.RESTORE_OUTFIT_TAPPED, null);
      BringOnBackButton();
    }
    
    private void ConfirmOutfitTapped()
    {
      CustomisationScreenMasterManager.eventManager.FireNewEvent(EventType.CONFIRM_OUTFIT_TAPPED, null);
      BringOnBackButton();
    }

    private void PressedBackTapped()
    {
      if(isPlayerOnFirstPlaythrough)
      {
        System.Console.WriteLine("EDITING COMPLETE CALLED");
        CustomisationScreenMasterManager.eventManager.FireNewEvent(EventType.EDITING_COMPLETE, isPlayerOnFirstPlaythrough);
      }
      else
      {
        CustomisationScreenMasterManager.eventManager.FireNewEvent(EventType.BACK_TAPPED, isPlayerOnFirstPlaythrough);
      }
    }

    public void UpdateEditorButtons(float deltaTime, TouchInput touchInput)
    {
      bool cancelOutfitTapped;
      bool confirmOutfitTapped;
      bool backButtonTapped = false;

      backButtonLerper.UpdateLerpHandler(deltaTime);
      cancelButtonLerper.UpdateLerpHandler(deltaTime);
      confirmButtonLerper.UpdateLerpHandler(deltaTime);

      // Positions are reset from vLocation before OnUpdate, so the tap test uses this frame's
      // layout, with the lerper value added as a further vertical offset.
      cancelOutfitChangesButton.buttonFrame.middlePiece.vLocation = vLocation + new Vector2(-100, 70);
      confirmCurrentOutfitButton.buttonFrame.middlePiece.vLocation = vLocation + new Vector2(100, 70);
      
      cancelOutfitChangesButton.OnUpdate(touchInput, deltaTime, out cancelOutfitTapped, new Vector2(0, cancelButtonLerper.Value));
      confirmCurrentOutfitButton.OnUpdate(touchInput, deltaTime, out confirmOutfitTapped, new Vector2(0, confirmButtonLerper.Value));

      // A tap is ignored while its button is still sliding, so a button cannot fire while it is
      // moving in or out.
      if(cancelButtonLerper.Value != cancelButtonLerper.TargetValue)
      {
        cancelOutfitTapped = false;
      }
      if(confirmButtonLerper.Value != confirmButtonLerper.TargetValue)
      {
        confirmOutfitTapped = false;
      }

      // Only one action runs per frame, and Cancel takes priority if both buttons report a tap.
      if(cancelOutfitTapped)
      {
        RestoreOutfitTapped();
      }
      else if(confirmOutfitTapped)
      {
        ConfirmOutfitTapped();
      }
    }

    public void DrawEditorButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDCommon, SpriteFont GameFont)
    {
      // The same offsets as in the update are passed, so each button is drawn where its taps are
      // tested.
      cancelOutfitChangesButton.OnDraw(pointspritebatch, SpriteSheet, HUDCommon, GameFont, new Vector2(0, cancelButtonLerper.Value));
      confirmCurrentOutfitButton.OnDraw(pointspritebatch, SpriteSheet, HUDCommon, GameFont, new Vector2(0, confirmButtonLerper.Value));
    }
  };
}
