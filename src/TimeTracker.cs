/*
 * Accumulates time while active and formats it as mm:ss.
 */
using Microsoft.Xna.Framework;
using System;
namespace LeftMeHere
{
    class TimeTracker
    {
        float minutes;
        float seconds ;
        public Rectangle position;


        public TimeTracker(Rectangle position)
        {
            this.position = position;
            seconds = 0;
            minutes = 0;
        }

        public void UpdateTime(float deltatime, bool active)
        {
            if (active)
            {
                seconds += deltatime;
                // Rolls over at 59.5 because the 00 format rounds 59.5 up to 60. Seconds then dips
                // to −0.5, which Time shows as 00 through Math.Max.
                if (seconds >= 59.5f)
                {
                    minutes++;
                    seconds -= 60f;
                }
            }
        }

        public string Time { get => String.Format("{0:00}:{1:00}", minutes, Math.Max(seconds, 0f)); }
    }
}
