/*
 * Fires a named event once per run of an animation. UpdateEventAnimator returns true on the first
 * call where progress reaches EventTime, then false until StartAnimation re-arms it.
 */
namespace TorlaVo.Components.Animation.PieceBased.Sub
{
    class EventAnimator
    {
        int EventTime;
        public string EventName; 

        bool HasFired;

        public EventAnimator(int _Time, string _Name)
        { 
            HasFired = false;
            EventName = _Name;
            EventTime = _Time;
        }

        public void StartAnimation()
        {
            HasFired = false;
        }

        /// <summary>
        /// With EventTime 50, a progress of 49.5 gives false, 50.2 gives true, and every later
        /// value gives false.
        /// </summary>
        public bool UpdateEventAnimator(float PercentThrough)
        {
            if (HasFired == false)
            {
                if (PercentThrough >= EventTime)
                {
                    HasFired = true;
                    return true;
                }
            }
            return false;
        }


    }
}
