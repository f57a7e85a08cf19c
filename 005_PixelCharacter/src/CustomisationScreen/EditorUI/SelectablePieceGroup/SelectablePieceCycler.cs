/*
 * Moves one selectable item between a central spot and two side spots so that paging looks like a
 * carousel. UpdateSelectablePieceCycler runs each frame. It turns next and previous presses into a
 * page number change and compares that with the caller's page number to start a slide toward the
 * next or previous spot. It then advances the Vector2 lerp and returns the position to draw at.
 * Once a slide has ended with the item wholly outside the reference screen, the bounds check moves
 * it to the opposite side spot, slides it back to centre and fires the matching attached callback.
 * SetTargetLocations should be called before cycling, since all three spots start at zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using PixelCharacter;
using SEngine;

namespace PixelCharacter.CustomisationScreen.EditorUI.SelectablePieceGroup
{
    class SelectablePieceCycler
    {

        /// <summary>
        /// Holds the item's current centre position (Value) and where it is heading (TargetValue);
        /// Value equal to TargetValue is what counts as a finished slide throughout this class.
        /// </summary>
        LerpHandler_Vector2 v2Lerper;

        /// <summary>
        /// Full size of the item; the bounds check treats the lerped position as its centre and
        /// adds or subtracts half of each.
        /// </summary>
        float objectWidth;
        float objectHeight;

        int objectPageNumber;
        public delegate void OnReachedTappedNextLocation();
        public delegate void OnReachedTappedPreviousLocation();
        /// <summary>
        /// Pages run from minPageNumbers, set to 0, up to maxPageNumbers - 1; with a max of 3 the
        /// valid pages are 0, 1 and 2.
        /// </summary>
        int maxPageNumbers;
        int minPageNumbers;
        public int currentPageNumber;

        /// <summary>
        /// Set when a press wraps the page number past an end, so the next comparison animates in
        /// the direction of the press rather than the direction of the numeric jump; cleared once
        /// that slide starts.
        /// </summary>
        bool crossedWrapAroundThreshold;

        bool allowWrapAround;

        Vector2 centralPageLocation;//Where each page is moved to when it becomes the central item
        Vector2 nextPageTargetLocation; //Where it goes when it's it the page left and you tap next
        Vector2 previousPageTargetLocation; //Where it goes when it's in the page right and you tap previous

        public float lerpSpeed;
        int lerpDirection; //-1 -> Haven't done anything yet, 0-> The previous lerp was for the next page move, 1-> The previous lerp for the prev page move

         /// <summary>
         /// Recomputed on every update by the bounds check; true while the item lies wholly outside
         /// the reference screen on either axis.
         /// </summary>
         public  bool isObjectOffscreen;

        OnReachedTappedNextLocation OnReachedNextLocationCallback;
        OnReachedTappedPreviousLocation OnReachedPrevLocationCallback;
         public SelectablePieceCycler(float _objectWidth, float _objectHeight, bool _allowWrapAround, float _lerpSpeed, int _maxPageNumbers)
        {
            v2Lerper = new LerpHandler_Vector2();
            
            objectWidth = _objectWidth;
            objectHeight = _objectHeight;

            currentPageNumber = 0;
            allowWrapAround = _allowWrapAround;
            lerpSpeed = _lerpSpeed;

            lerpDirection = -1;


            maxPageNumbers = _maxPageNumbers;
            minPageNumbers = 0;

        }
        public void SetStartingPageNumber(int newStartingPage)
        {
            currentPageNumber = newStartingPage;
        }
         public int MaxPageNumbers { get { return maxPageNumbers; } }
         public int CurrentPageNumber { get { return currentPageNumber; } set { currentPageNumber = value; } }
         public bool AllowWrapAround { get { return allowWrapAround; } set { allowWrapAround = value; } }
         public Vector2 CentralLocation { get { return centralPageLocation; } }
         public Vector2 NextLocation { get { return nextPageTargetLocation; } set { nextPageTargetLocation = value; } }
         public Vector2 PrevLocation { get { return previousPageTargetLocation;  } }
         /// <summary>
         /// Both Value and TargetValue are snapped to the centre, so the item appears there at once
         /// with no slide in progress.
         /// </summary>
         public virtual void SetTargetLocations(Vector2 _centralTargetLocation, Vector2 _targetLocationIfIPressNext, Vector2 _targetLocationIfIPressPrevious)
        {
            centralPageLocation = _centralTargetLocation;
            nextPageTargetLocation = _targetLocationIfIPressNext;
            previousPageTargetLocation = _targetLocationIfIPressPrevious;

            v2Lerper.Value = centralPageLocation;
            v2Lerper.TargetValue = centralPageLocation;
        }


         /// <summary>
         /// Slides from wherever the item is now toward the next-page spot; lerpDirection 0 later
         /// tells the bounds check to bring the item back in from the previous-page spot.
         /// </summary>
         public void DoForwardCycleToTargetLocation()
        {
            Logger.Print("DONE CYCLE");
            v2Lerper.SetLerp(true, v2Lerper.Value, nextPageTargetLocation,lerpSpeed, false);

            objectPageNumber = currentPageNumber;
            lerpDirection = 0;
        }

        /// <summary>
        /// Mirror of the forward cycle: slides toward the previous-page spot and sets lerpDirection
        /// 1, so the item later comes back in from the next-page spot.
        /// </summary>
        public void DoBackwardCycleToTargetLocation()
        {
            Logger.Print("CYCLE BACK");
            v2Lerper.SetLerp(true, v2Lerper.Value, previousPageTargetLocation, lerpSpeed, false);

            objectPageNumber = currentPageNumber;
            lerpDirection = 1;
        }
         /// <summary>
         /// useCentreOfScreen takes precedence over useCustomStartLocation, and with neither set
         /// the slide starts from the current position. lerpDirection is left unchanged, so the
         /// bounds check treats the end of this slide according to the last regular cycle.
         /// </summary>
         public void DoCustomForwardCycle(Vector2 _location, Vector2 startLocation, bool useCustomStartLocation, bool useCentreOfScreen, float _lerpSpeedOverride)
        {
            if (useCentreOfScreen)
            {
                v2Lerper.SetLerp(true, centralPageLocation, _location, _lerpSpeedOverride, false);
                return;
            }
            if (useCustomStartLocation)
            {
                v2Lerper.SetLerp(true, startLocation, _location, _lerpSpeedOverride, false);
                return;
            }

            v2Lerper.SetLerp(true, v2Lerper.Value, _location, _lerpSpeedOverride, false);


        }

        /// <summary>
        /// Swaps lerpDirection between 0 and 1 so that, if the item ends offscreen, the bounds
        /// check brings it in from the side opposite to before; -1, meaning no cycle yet, stays as
        /// it is.
        /// </summary>
        public void DoCycleToCentre(float lerpSpeedOverride)
        {
            v2Lerper.SetLerp(true, v2Lerper.Value, centralPageLocation, lerpSpeedOverride, false);
            if (lerpDirection == 0)
            {
                lerpDirection = 1;
                return;
            }
            if (lerpDirection == 1)
            {
                lerpDirection = 0;
                return;
            }
        }


        /// <summary>
        /// Null callbacks are skipped; repeated calls add further handlers rather than replacing
        /// the earlier ones.
        /// </summary>
        public void AttachListeners(OnReachedTappedNextLocation onTapNextCallback, OnReachedTappedPreviousLocation onTapPrevCallback)
        {
            if(onTapNextCallback!=null)
            {
                OnReachedNextLocationCallback += onTapNextCallback;
            }
            if(onTapPrevCallback!= null)
            {
                OnReachedPrevLocationCallback += onTapPrevCallback;
            }
        }

        /// <summary>
        /// substituteLocationLeft records a horizontal exit (1 past the right edge, 0 past the
        /// left) and substituteLocationRight a vertical one (0 above the top, 1 below the bottom);
        /// -1 means within bounds on that axis. Example: with width 100 at X = -60, -60 + 50 = -10
        /// is below 0, so the item is fully off the left side.
        /// </summary>
        void UpdateScreenBoundsCheck(float DeltaTime)
        {
            int substituteLocationLeft = -1;
            int substituteLocationRight = -1;

            isObjectOffscreen = false;
            //Hard checks. NOT AABB. Check the dietributed object's South West edge. If this fails. The object has fully crossed a screen boundary    
            if (v2Lerper.Value.X - (objectWidth / 2) > Sengine.ReferenceScreenRes.X)
            {

                substituteLocationLeft = 1;

            }
            else if (v2Lerper.Value.X + (objectWidth / 2) < 0)
            {
                substituteLocationLeft = 0;
            }
            else
            {
                substituteLocationLeft = -1;
            }




            if (v2Lerper.Value.Y + (objectHeight / 2) < 0)
            {

                substituteLocationRight = 0;
            }
            else if (v2Lerper.Value.Y - (objectHeight / 2) > Sengine.ReferenceScreenRes.Y)
            {
                substituteLocationRight = 1;
            }
            else
            {
                substituteLocationRight = -1;
            }




            // Only a finished slide is acted on, so an item that merely passes offscreen mid-slide
            // is not moved. After the move, the new lerp toward centre makes Value differ from
            // TargetValue, which stops this from repeating on the next frame.
            if (substituteLocationLeft != -1 || substituteLocationRight != -1)
            {
                isObjectOffscreen = true;
                if (v2Lerper.Value == v2Lerper.TargetValue)
                {
                    if (lerpDirection == 0)
                    {
                        // The item left through the next-page spot, so it reappears at the
                        // previous-page spot and slides into the centre, giving the look of a
                        // continuous carousel.
                        v2Lerper.Value = previousPageTargetLocation;
                        v2Lerper.TargetValue = previousPageTargetLocation;

                        v2Lerper.SetLerp(true, v2Lerper.Value, centralPageLocation, lerpSpeed, false);
                        if(OnReachedNextLocationCallback!= null)
                            OnReachedNextLocationCallback();
                    }
                    else if (lerpDirection == 1)
                    {
                        v2Lerper.Value = nextPageTargetLocation;
                        v2Lerper.TargetValue = nextPageTargetLocation;

                        v2Lerper.SetLerp(true, v2Lerper.Value, centralPageLocation, lerpSpeed, false);
                        if (OnReachedPrevLocationCallback != null)
                            OnReachedPrevLocationCallback();
                    }
                }

            }
           
        }


         /// <summary>
         /// _objectPageNumber is the caller's record of the page being shown. Any difference from
         /// currentPageNumber, including one made through CurrentPageNumber or
         /// SetStartingPageNumber, starts a slide and is then copied back. Presses change the page
         /// only when _doCycleRepeat is true, and next wins over previous if both are set.
         /// </summary>
         public Vector2 UpdateSelectablePieceCycler(float DeltaTime, ref int _objectPageNumber,
             bool _pressedNextPage, bool _pressedPreviousPage, bool _doCycleRepeat, ref bool _isCurrentlyCycling)
        {
            Vector2 cycledLocation = new Vector2(0, 0);
            _isCurrentlyCycling = false;
            if (_pressedNextPage)
            {
                
                if(_doCycleRepeat==true)
                {

                    currentPageNumber++;
                    // Example with maxPageNumbers 3: from page 2 a next press gives 3. That wraps
                    // to 0 when wrap-around is allowed; otherwise it is held at 2, the page
                    // numbers match and no slide starts.
                    if (currentPageNumber > maxPageNumbers - 1)
                    {
                        if (allowWrapAround)
                        {
                            currentPageNumber = minPageNumbers;
                            crossedWrapAroundThreshold = true;
                        }
                        else
                        {
                            currentPageNumber = maxPageNumbers - 1;
                        }
                    }

                    


                }



            }
            else if (_pressedPreviousPage)
            {
                if (_doCycleRepeat == true)
                {
                    currentPageNumber--;

                    if (currentPageNumber < minPageNumbers)
                    {
                        if (allowWrapAround)
                        {
                            currentPageNumber = maxPageNumbers - 1;
                            crossedWrapAroundThreshold = true;
                        }
                        else
                        {
                            currentPageNumber = 0;
                        }
                    }



                }
            }

            // A wrapped next press (2 to 0) leaves the caller's number larger, which would
            // normally mean a backward slide; crossedWrapAroundThreshold flips the choice so the
            // item still slides forward.
            if (_objectPageNumber < currentPageNumber)
            {
                if (!crossedWrapAroundThreshold)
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
            else if (_objectPageNumber > currentPageNumber)
            {

                if (!crossedWrapAroundThreshold)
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



            // Measured before the lerp is advanced, so the frame on which the slide reaches its
            // target still reports cycling.
            if (v2Lerper.Value != v2Lerper.TargetValue)
            {
                _isCurrentlyCycling = true;
            }

            // The lerp advances before the bounds check so that the check sees this frame's
            // position and arrival.
            v2Lerper.UpdateLerpHandler(DeltaTime);

            UpdateScreenBoundsCheck(DeltaTime);
            cycledLocation = v2Lerper.Value;


            return cycledLocation;
        }

    }

}
