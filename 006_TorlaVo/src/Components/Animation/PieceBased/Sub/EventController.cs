/*
 * Holds the timed events parsed for one piece. On each update it appends to the caller's list the
 * names of events whose time has just been reached. StartAnimation re-arms all of them for a new
 * run of the animation.
 */
using System;
using System.Collections.Generic;

namespace TorlaVo.Components.Animation.PieceBased.Sub
{
    class EventController
    {

        List<EventAnimator> eventobjects;

        public EventController()
        {

            eventobjects = new List<EventAnimator>();

        }

        /// <summary>
        /// Parses entries of the form time,name/ so that "25,Step/75,Land/" gives events at 25 and
        /// 75. Text after the last slash is dropped. A name without its own time reuses the
        /// previous time, and the first entry needs a time that converts to an integer.
        /// </summary>
        public void AddEvent(string PieceName, string EventData)
        {
            string tmp = "";
            string TimeVal = "";
            for (int i = 0; i < EventData.Length; i++)
            {
                if (EventData[i] == ',')
                {
                    TimeVal = tmp;
                    tmp = "";
                } 
                else if (EventData[i] == '/')
                {
                    eventobjects.Add(new EventAnimator(Convert.ToInt32(TimeVal), tmp));
                    tmp = "";
                } 
                else
                {
                    tmp += EventData[i];
                }
            }
        }

        public void StartAnimation()
        {
            for (int i = 0; i < eventobjects.Count; i++)
            {
                eventobjects[i].StartAnimation();
            }

        }



        public void UpdateEventController(float PercentThroughANimation, PixonaPiece Parentpiece, bool ForceComplete, ref List<string> EventsFiredThisFrame)
        {
            // Events are reported in the order they were added, each at most once per run.
            for (int i = 0; i < eventobjects.Count; i++)
            {
                if (eventobjects[i].UpdateEventAnimator(PercentThroughANimation))
                {
                    EventsFiredThisFrame.Add(eventobjects[i].EventName);
                }
            }
        }


    }
}
