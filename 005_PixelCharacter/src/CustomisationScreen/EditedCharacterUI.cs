/*
 * Holds the character shown on the customisation screen, built from a copy of the player's
 * profile, and applies the screen's outfit events to it through a CharacterPieceChanger. The
 * constructor builds the character first, then records its outfit as the changer's default, then
 * subscribes to the screen's event manager. An outfit-changed event swaps one piece, a restore
 * event reverts to the recorded default, and a confirm event records the current outfit as the new
 * default before firing EDITING_COMPLETE. Each frame, the update pins the character to vLocation,
 * flips its facing when the first tap lands on it, and advances its colours; the draw method
 * renders it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GalvoVio;
using GalvoVio.Input;

using PixelCharacter.Costumes;

namespace PixelCharacter.CustomisationScreen
{
  class EditedCharacterUI
  {
    private CharacterPieceChanger changer;
    Character currentlyEditedCharacter;
    System.Random rndRef;
    CostumeData cosDataRef;
    SkeletonData skelDataRef;

    public Vector2 vLocation;
    public CharacterProfile mostRecentlyUpdatedProfile;

    private bool saveOutfitToPlayerData;

    public EditedCharacterUI(SpriteFont GameFont, CharacterProfile playerProfile, CostumeData cosData, SkeletonData skelData, System.Random rnd)
    {
      // This must run before changer.SetDefaultOutfit below, because that call reads
      // currentlyEditedCharacter.
      LoadPlayerProfileAndCharacter(playerProfile, cosData, skelData, rnd);
      rndRef = rnd;
      cosDataRef = cosData;
      skelDataRef = skelData;

      changer = new CharacterPieceChanger();
      changer.SetDefaultOutfit(currentlyEditedCharacter);
      CustomisationScreenMasterManager.eventManager.RegisterSubscriber(new CustomisationScreenEventManager.OnCharacterCreationEvent(this.OnNewEvent));
    }

    public void LoadPlayerProfileAndCharacter(CharacterProfile playerProfile, CostumeData cosData, SkeletonData skelData, Random rnd)
    {
      CharacterProfile savedCharacterProfile = new CharacterProfile(playerProfile);
      
      if(savedCharacterProfile != null)
      { 
        List<CharacterPiecesBaseData> listOfPiecesBaseData = playerProfile.AsCharacterPieceBaseData(skelData, cosData);
        currentlyEditedCharacter = new Character(new Rectangle(1, 1, 1, 1), rnd, 8, 25, 1, false, 4, 0.08f, null);
      
        currentlyEditedCharacter.SetUpCharacterPieces(listOfPiecesBaseData.ToArray(), 8, 4, 0.08f, 1, rnd);
        // This centres the character on the reference screen; UpdateEditCharacterUI overwrites the
        // position with vLocation on every frame.
        currentlyEditedCharacter.vLocation = currentlyEditedCharacter.TargetLocation = new Vector2(Galvovio.ReferenceScreenRes.X * 0.5f, Galvovio.ReferenceScreenRes.Y * 0.5f);
      }
    }

    private void OnNewEvent(EventType eventType, Object data)
    {
      if(eventType == EventType.OUTFIT_CHANGED)
      {
        // For this event the data must be a SelectablePiece; any other object makes the cast
        // throw.
        SelectablePiece newlySelectedPiece = (SelectablePiece)data;
        changer.HandleNewCostumePieceChange(ref currentlyEditedCharacter, newlySelectedPiece.PieceType, newlySelectedPiece.Index, cosDataRef, skelDataRef, rndRef);

        return;
      }
      else if(eventType == EventType.RESTORE_OUTFIT_TAPPED)
      {
        changer.RestoreOutfitToDefault(ref currentlyEditedCharacter, rndRef);
        return;
      }
      else if(eventType == EventType.CONFIRM_OUTFIT_TAPPED)
      {
        // The current outfit is stored as the default before it is read back, so a later restore
        // returns to this confirmed outfit.
        changer.SetDefaultOutfit(currentlyEditedCharacter); 
        CustomisationScreenMasterManager.eventManager.FireNewEvent(EventType.EDITING_COMPLETE, changer.RetrieveLastCommitedOutfit(cosDataRef));

        return;
      }
    }

    /// <summary>
    /// The test is inclusive, so a point lying exactly on an edge counts as inside.
    /// </summary>
    static internal bool PointVsAABB(Vector2 _p, Vector2 _topLeft, Vector2 _bottomRight)
    {
      if(_p.Y < _topLeft.Y)
      {
        return false;
      }
      if(_p.Y > _bottomRight.Y)
      {
        return false;
      }
      if(_p.X < _topLeft.X)
      {
        return false;
      }
      if(_p.X > _bottomRight.X)
      {
        return false;
      }

      return true;
    }

    public void UpdateEditCharacterUI(float deltaTime, TouchInput touchInput)
    {
      if(currentlyEditedCharacter != null)
      {
        currentlyEditedCharacter.vLocation = currentlyEditedCharacter.TargetLocation = this.vLocation;

        // An X greater than 0 in slot 0 is taken to mean a tap happened this frame, so a tap at X
        // of 0 or less is ignored.
        if(touchInput.MultiTouchTapArray[0].X > 0)
        {
          float characterWidth = currentlyEditedCharacter.GetMaxWidth(false, false);
          // The box reaches one max width to each side of the location and 1.5 character heights
          // above it, with the location as its bottom edge. For width 20, height 40 and location
          // (400,300), the box runs from (380,240) to (420,300).
          Vector2 topLeft = new Vector2(currentlyEditedCharacter.vLocation.X - characterWidth, currentlyEditedCharacter.vLocation.Y - 1.5f * currentlyEditedCharacter.GetHeightOfCharacter());
          Vector2 bottomRight = new Vector2(currentlyEditedCharacter.vLocation.X + characterWidth, currentlyEditedCharacter.vLocation.Y);

          if(PointVsAABB(touchInput.MultiTouchTapArray[0], topLeft, bottomRight) == true)
          {
            // This toggles the facing; any value other than 1 becomes 1.
            if(currentlyEditedCharacter.FacingRightMultiplier == 1)
            {
              currentlyEditedCharacter.FacingRightMultiplier = -1;
            }
            else
            {
              currentlyEditedCharacter.FacingRightMultiplier = 1;
            }
          }
        }

        currentlyEditedCharacter.UpdateColours(deltaTime);
    
        // Each piece has its own colour state, which is advanced separately from the character's
        // own.
        for(int i = 0; i < currentlyEditedCharacter.CharacterPieces.Count; ++i)
        {
          currentlyEditedCharacter.CharacterPieces[i].UpdateColours(deltaTime);
        }
      }
    }

    public void DrawEditCharacterUI(SpriteBatch pointspritebatch, Texture2D CostumeSheet)
    {
      if(currentlyEditedCharacter != null)
      {
        currentlyEditedCharacter.DrawCharacter(pointspritebatch, CostumeSheet, Vector2.Zero, false, true, false, true);
      } 
    }

  };
}
