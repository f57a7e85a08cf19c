/*
 * Parses a twitch-idle string into entries, each an animation name with a minimum and a maximum
 * delay. Parsing is lazy: the first GetAllIdles call builds and caches the list, and later calls
 * return that same list. DeserializeIdle walks the characters once, collecting non-space
 * characters and handing each finished field to DoEntry, which fills the name, then the minimum,
 * then the maximum before starting a new entry.
 */
using System;
using System.Collections.Generic;

namespace TorlaVo.PixelCharacter.Pieces
{
    public class TwitchEntry
    {
        public string AnimName;
        public int MinDelay;
        public int MaxDelay;
    }
    public class PC_TwitchIdleData 
    {
        private string ThisIdle;
        private List<TwitchEntry> twitchidles;

        public PC_TwitchIdleData(string _TwitchIdleString)
        {
            ThisIdle = _TwitchIdleString;
        }

        private enum DoingItNow
        {
            AnimName,
            MinGap,
            MaxGap
           
        }

        public List<TwitchEntry> GetAllIdles()
        {
            if (twitchidles == null)
            {
                twitchidles = new List<TwitchEntry>();
                DeserializeIdle();
            }

            return twitchidles;
        }

        private void DeserializeIdle()
        {
            string Workstring ="";
            DoingItNow doing_Cat = DoingItNow.AnimName;

            TwitchEntry thisentry = new TwitchEntry();
            
            // A ':' ends a field only while the name is being read; '#', '!' and ',' end any
            // field. Example: "Blink:10#40" gives AnimName Blink, MinDelay 10 and MaxDelay 40.
            for ( int i = 0; i < ThisIdle.Length; i++ )
            {
                if ( doing_Cat == DoingItNow.AnimName && ThisIdle[i] == ':')
                {
                    DoEntry (ref thisentry, ref doing_Cat, ref Workstring);
                }
                else if ( ThisIdle[i] == '#' )
                {
                    DoEntry(ref thisentry, ref doing_Cat, ref Workstring);

                }
                else if ( ThisIdle[i] == '!' )
                {
                    DoEntry(ref thisentry, ref doing_Cat, ref Workstring);
                }
                else if ( ThisIdle[i] == ',' )
                {
                    DoEntry(ref thisentry, ref doing_Cat, ref Workstring);
                }
                else if ( ThisIdle[i] != ' ')
                {
                    Workstring += ThisIdle[i];
                }
            }

            // Flushes the last field, which has no trailing separator. An entry joins the list
            // only once its maximum delay is read, so text that ends after the minimum adds no
            // entry for it.
            if (Workstring.Length > 0)
            {
                DoEntry(ref thisentry, ref doing_Cat, ref Workstring);
            }
        }

        private void DoEntry( ref TwitchEntry thisentry, ref DoingItNow thiscat, ref string WorkString ) 
        {
            switch ( thiscat)
            {
                case DoingItNow.AnimName:
                    thisentry.AnimName = WorkString;
                    thiscat = DoingItNow.MinGap;
                    WorkString = "";
                    break;
                case DoingItNow.MinGap:
                    // An empty field, such as two separators in a row, throws here as well, since
                    // Convert.ToInt32 rejects an empty string.
                    thisentry.MinDelay = Convert.ToInt32(WorkString);
                    WorkString = "";
                    thiscat = DoingItNow.MaxGap;
                    break;
                case DoingItNow.MaxGap:
                    thisentry.MaxDelay = Convert.ToInt32(WorkString);
                    WorkString = "";
                    twitchidles.Add(thisentry);
                    thisentry = new TwitchEntry();
                    thiscat = DoingItNow.AnimName;
                    break;

            }
        }

    }
}
