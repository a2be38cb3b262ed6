/*
 * Animates one object between a central slot and "next" and "previous" positions while it tracks a
 * page index, giving a carousel-style page flip. The caller calls SetTargetLocations first, then
 * calls UpdateSelectablePieceCycler every frame with its own copy of the page number. When that
 * copy differs from currentPageNumber, a cycle moves the object toward the next or previous
 * location. Once the object has arrived and lies fully outside the reference screen, the bounds
 * check moves it to the opposite location, moves it back to the centre and raises the matching
 * callback, so the new page slides in from the other side. lerpDirection records the last cycle's
 * direction and steers that re-entry.
 */
using Microsoft.Xna.Framework;

using GalvoVio;

namespace PixelCharacter.CustomisationScreen.EditorUI.SelectablePieceGroup
{
  class SelectablePieceCycler
  {
    /// <summary>
    /// The lerper's Value is the object's current position and its TargetValue is where the object
    /// is heading.
    /// </summary>
    LerpHandler_Vector2 v2Lerper;

    //object for cycling through
    float objectWidth;
    float objectHeight;

    int objectPageNumber;
    int maxPageNumbers;
    int minPageNumbers;
    public int currentPageNumber;

    /// <summary>
    /// This is set when the page number wraps, so that the animation direction follows the button
    /// pressed rather than the change in page number.
    /// </summary>
    bool crossedWrapAroundThreshold;
    bool allowWrapAround;

    Vector2 centralPageLocation;
    Vector2 nextPageTargetLocation;
    Vector2 previousPageTargetLocation;

    public float lerpSpeed;

    //0 if pressed next, 1 if pressed back - determines
    //behaviour if the object goes out of ones
    int lerpDirection;

    public bool isObjectOffscreen;

    //callbacks
    SelectablePieceCycler.OnReachedTappedNextLocation OnReachedNextLocationCallback;
    SelectablePieceCycler.OnReachedTappedPreviousLocation OnReachedPrevLocationCallback;

    public SelectablePieceCycler(float _objectWidth, float _objectHeight, bool _allowWrapAround, float _lerpSpeed, int _maxPageNumbers)
    {
      v2Lerper = new LerpHandler_Vector2();

      objectWidth = _objectWidth;
      objectHeight = _objectHeight;
      currentPageNumber = 0;
      allowWrapAround = _allowWrapAround;
      lerpSpeed = _lerpSpeed;
      // -1 means no cycle has run yet, so the bounds check does not re-enter the object.
      lerpDirection = -1;
      this.maxPageNumbers = _maxPageNumbers;
      this.minPageNumbers = 0;
    }

    /// <summary>
    /// The page number is set directly, with no clamping to the page range and no animation.
    /// </summary>
    public void SetStartingPageNumber(int newStartingPage)
    {
      currentPageNumber = newStartingPage;
    }

    public int MaxPageNumbers
    {
      get
      {
        return maxPageNumbers;
      }
    }
    public int CurrentPageNumber
    {
      get
      {
        return currentPageNumber;
      }

      set
      {
        currentPageNumber = value;
      }
    }

    public bool AllowWrapAround
    {
      get
      {
        return allowWrapAround;
      }

      set
      {
        allowWrapAround = value;
      }
    }

    public Vector2 CentralLocation
    {
      get
      {
        return centralPageLocation;
      }
    }

    public Vector2 NextLocation
    {
      get
      {
        return nextPageTargetLocation;
      }

      set
      {
        nextPageTargetLocation = value;
      }
    }

    public Vector2 PrevLocation
    {
      get
      {
        return previousPageTargetLocation;
      }
    }

    public virtual void SetTargetLocations(Vector2 _centralTargetLocation, Vector2 _targetLocationIfIPressNext, Vector2 _targetLocationIfIPressPrevious)
    {
      centralPageLocation = _centralTargetLocation;
      nextPageTargetLocation = _targetLocationIfIPressNext;
      previousPageTargetLocation = _targetLocationIfIPressPrevious;

      // Value and target are both set to the centre, which snaps the object there with no motion.
      v2Lerper.Value = centralPageLocation;
      v2Lerper.TargetValue = centralPageLocation;
    }

    public void DoForwardCycleToTargetLocation()
    {
      Logger.Print("DONE CYCLE");
      // The lerp starts from the current Value, so a cycle that interrupts a running one carries
      // on from where the object is.
      v2Lerper.SetLerp(true, v2Lerper.Value, nextPageTargetLocation, lerpSpeed, false);
      objectPageNumber = currentPageNumber;
      lerpDirection = 0;
    }

    public void DoBackwardCycleToTargetLocation()
    {
      Logger.Print("CYCLE BACK");
      v2Lerper.SetLerp(true, v2Lerper.Value, previousPageTargetLocation, lerpSpeed, false);
      objectPageNumber = currentPageNumber;
      lerpDirection = 1;
    }

    /// <summary>
    /// This changes neither the page number nor lerpDirection, so a later re-entry uses whichever
    /// direction was last recorded.
    /// </summary>
    public void DoCustomForwardCycle(Vector2 _location, Vector2 startLocation, bool useCustomStartLocation, bool useCentreOfScreen, float _lerpSpeedOverride)
    {
      if(useCentreOfScreen)
      {
        v2Lerper.SetLerp(true, centralPageLocation, _location, _lerpSpeedOverride, false);
      }
      else
        if(useCustomStartLocation)
        {
          v2Lerper.SetLerp(true, startLocation, _location, _lerpSpeedOverride, false);
        }
        else
        {
          v2Lerper.SetLerp(true, v2Lerper.Value, _location, _lerpSpeedOverride, false);
        }
    }

    public void DoCycleToCentre(float lerpSpeedOverride)
    {
      // The direction is inverted, so an object that goes off screen on its way back re-enters
      // from the side it left.
      v2Lerper.SetLerp(true, v2Lerper.Value, centralPageLocation, lerpSpeedOverride, false);

      if(lerpDirection == 0)
      {
        lerpDirection = 1;
      }
      else
        if(lerpDirection == 1)
        {
          lerpDirection = 0;
        }
    }

    public void AttachListeners(SelectablePieceCycler.OnReachedTappedNextLocation onTapNextCallback, SelectablePieceCycler.OnReachedTappedPreviousLocation onTapPrevCallback)
    {
      if(onTapNextCallback != null)
      {
        // Callbacks are added with +=, so repeated calls stack them and each one fires; null
        // arguments are skipped.
        this.OnReachedNextLocationCallback += onTapNextCallback;
      }
      if(onTapPrevCallback != null)
      {
        this.OnReachedPrevLocationCallback += onTapPrevCallback;
      }
    }

    private void UpdateScreenBoundsCheck(float DeltaTime)
    {
      //first check the centre point has not gone offscreen
      int wentOffXDirection = -1;
      int wentOffYDirection = -1;

      isObjectOffscreen = false;

      //0 is left, 1 is right
      if((v2Lerper.Value.X - (objectWidth / 2)) > Galvovio.ReferenceScreenRes.X)
      {
        wentOffXDirection = 1;
      }
      else
        if((v2Lerper.Value.X + (objectWidth / 2)) < 0)
        {
          wentOffXDirection = 0;
        }
        else
        {
          wentOffXDirection = -1;
        }

      if((v2Lerper.Value.Y + (objectHeight / 2)) < 0)
      {

        wentOffYDirection = 0;
      }
      else
        if((v2Lerper.Value.Y - (objectHeight / 2)) > Galvovio.ReferenceScreenRes.Y)
        {
          wentOffYDirection = 1;
        }
        else
        {
          wentOffYDirection = -1;
        }

      if((wentOffXDirection != -1) || (wentOffYDirection != -1))
      {
        isObjectOffscreen = true;

        // Re-entry happens only once the object has reached its target, not while it is still
        // passing the edge.
        if(v2Lerper.Value == v2Lerper.TargetValue)
        {
          if(lerpDirection == 0)
          {
            // After a forward cycle the object left toward the next location, so it re-enters from
            // the previous location and moves back to the centre.
            v2Lerper.Value = previousPageTargetLocation;
            v2Lerper.TargetValue = previousPageTargetLocation;
            v2Lerper.SetLerp(true, v2Lerper.Value, centralPageLocation, lerpSpeed, false);

            //in the case where the next cycle shouldnt be reset, reset listener callback
            if(OnReachedNextLocationCallback != null)
            {
              OnReachedNextLocationCallback();
            }
          }
          else
            if(lerpDirection == 1)
            {
              // After a backward cycle the object re-enters from the next location.
              v2Lerper.Value = nextPageTargetLocation;
              v2Lerper.TargetValue = nextPageTargetLocation;
              v2Lerper.SetLerp(true, v2Lerper.Value, centralPageLocation, lerpSpeed, false);
              
              //in the case where the next cycle shouldnt be reset, reset listener callback
              if(OnReachedPrevLocationCallback != null)
              {
                OnReachedPrevLocationCallback();
              }
            }
        }
      }
    }

    public Vector2 UpdateSelectablePieceCycler(float DeltaTime, ref int _objectPageNumber, bool _pressedNextPage, bool _pressedPreviousPage, bool _doCycleRepeat, ref bool _isCurrentlyCycling)
    {
      Vector2 objectPos = new Vector2(0, 0);
      _isCurrentlyCycling = false;

      if(_pressedNextPage)
      {
        if(_doCycleRepeat)
        {
          // Going forward past the last page either wraps to the first page and marks the wrap, or
          // is clamped at maxPageNumbers - 1. In the clamped case the page numbers stay equal, so
          // no cycle starts.
          currentPageNumber += 1;
          if(currentPageNumber > (maxPageNumbers - 1))
          {
            //reset IF allowed
            if(allowWrapAround)
            {
              currentPageNumber = minPageNumbers;
              crossedWrapAroundThreshold = true;
            }
            else
            {
              //force return
              currentPageNumber = (maxPageNumbers - 1);
            }
          }
        }
      }
      else
        if(_pressedPreviousPage)
        {
          if(_doCycleRepeat)
          {
            currentPageNumber -= 1;

            if(currentPageNumber < minPageNumbers)
            {
              //reset IF allowed
              if(allowWrapAround)
              {
                currentPageNumber = (maxPageNumbers - 1);
                crossedWrapAroundThreshold = true;
              }
              else
              {
                //force return
                currentPageNumber = 0;
              }
            }
          }
        }

      // With 5 pages on page 4, pressing next wraps to page 0. The caller's 4 is greater than 0,
      // which would normally mean a backward cycle, but the wrap flag turns it into a forward
      // cycle to match the press. The flag is cleared here, and the caller's copy is synced so
      // that the cycle starts only once.
      if(_objectPageNumber < currentPageNumber)
      {
        if(!crossedWrapAroundThreshold)
        {
          DoForwardCycleToTargetLocation();
        }
        else
        {
          DoBackwardCycleToTargetLocation();
          crossedWrapAroundThreshold = false;
        }

        _objectPageNumber = currentPageNumber;
      }
      else
        if(_objectPageNumber > currentPageNumber)
        {
          if(!crossedWrapAroundThreshold)
          {
            DoBackwardCycleToTargetLocation();
          }
          else
          {
            DoForwardCycleToTargetLocation();
            crossedWrapAroundThreshold = false;
          }

          _objectPageNumber = currentPageNumber;
        }

      // This is checked after any new cycle has started above but before this frame's lerp step.
      if(v2Lerper.Value != v2Lerper.TargetValue)
      {
        //still cycling
        _isCurrentlyCycling = true;
      }

      v2Lerper.UpdateLerpHandler(DeltaTime);
      // The bounds check runs after the lerp step, so it sees this frame's position.
      UpdateScreenBoundsCheck(DeltaTime);
      objectPos = v2Lerper.Value;

      return objectPos;
    }

    public delegate void OnReachedTappedNextLocation();
    public delegate void OnReachedTappedPreviousLocation();
  };
}
