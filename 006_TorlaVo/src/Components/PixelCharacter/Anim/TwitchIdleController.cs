/*
 * Drives idle twitches: it picks a random entry, counts down a random delay, then switches the
 * animator to that entry's animation. When that same animation reports that its single
 * play-through has finished, the animator goes back to "DEFAULT". WaitTimer, NextAnimation and
 * LastPlayedANim carry this state from one update to the next, and the constructor draws the first
 * twitch straight away.
 */
using Microsoft.Xna.Framework;
using TorlaVo.PixelCharacter.Pieces;
using SEngine.Player;
using System.Collections.Generic;

namespace TorlaVo.Components.PixelCharacter.Anim
{
    internal class TwitchIdleController
    {
        List<TwitchEntry> twitchentries;
        Rectangle BaseRect;

        float WaitTimer;

        string NextAnimation;
        string LastPlayedANim;



        public TwitchIdleController(List<TwitchEntry> _twitchentries, Rectangle _BaseRect)
        {
            twitchentries = _twitchentries;
            BaseRect = _BaseRect;
            // SetNew reads an entry from the list, so the list must hold at least one entry; an
            // empty list throws here.
            SetNew();
        }

        public void ResetTwitch()
        {

        }

        void SetNew()
        {
            int IndexToChose = 0;
            // With a single entry the random draw is skipped and index 0 is always used.
            if (twitchentries.Count > 1)
            {
                IndexToChose = Game1.Rnd.Next(0, twitchentries.Count);
            }

            NextAnimation = twitchentries[IndexToChose].AnimName;
            WaitTimer = Game1.Rnd.Next(twitchentries[IndexToChose].MinDelay, twitchentries[IndexToChose].MaxDelay);
            // For example, a draw of 25 between MinDelay and MaxDelay becomes a WaitTimer of 2.5,
            // which DeltaTime then counts down.
            WaitTimer *= 0.1f;//Timer ticks should be delay multiplied by 10 for specificity
        }

        public void UpdateTwitchIdleController(float DeltaTime, Component_PixelCharacterAnimator pixelanimator, PixonaPiece piece)
        {
            WaitTimer -= DeltaTime;



            int Index = -1;
            bool DoesStateHaveAnimation = false;

            // Only a completion of the animation this controller started last returns the animator
            // to DEFAULT. Clearing the animator's flag stops the same completion from being
            // handled twice.
            if (pixelanimator.PlayOnlyOnceAnimationJustCompleted_singleFrameBool == true)
            {
                if (pixelanimator.CurrentAnimation == LastPlayedANim)
                {
                    int FrameByInitialSwitcher = -1;
                    pixelanimator.SetNewAnimationState("DEFAULT", piece, ref FrameByInitialSwitcher, true, ref Index, ref DoesStateHaveAnimation);
                    pixelanimator.UsingTwitchNow = true;
                    pixelanimator.PlayOnlyOnceAnimationJustCompleted_singleFrameBool = false;
                }

            }


            // When the timer expires, the queued animation starts, is remembered for the
            // completion check above, and SetNew queues the next twitch and resets the timer.
            if (WaitTimer <= 0)
            {
                int FrameByInitialSwitcher = -1;
                pixelanimator.SetNewAnimationState(NextAnimation, piece, ref FrameByInitialSwitcher, true, ref Index, ref DoesStateHaveAnimation);
                pixelanimator.UsingTwitchNow = true;
                LastPlayedANim = NextAnimation;
                SetNew();
            }
        }
    }
}
