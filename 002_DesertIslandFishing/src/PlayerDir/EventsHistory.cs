/*
 * Records the UIDs of recently joined events and a running total of joins, and saves and loads
 * both.
 */
using SEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using DesertIslandFishing.Overlays;
using DesertIslandFishing.Tutorials;
using SEngine.Localization;
namespace DesertIslandFishing.PlayerDir
{
    class EventsHistory
    {
        private List<string> JoinedEventID = new List<string>();
        private int EventsEntered = 0;

        public void JoinEvent(string EventID)
        {
            // The oldest entry is removed only when more than 10 are held, so the list peaks at
            // 11. With 11 entries, one is removed, and adding the new one makes 11 again.
            if(JoinedEventID.Count > 10)
            {
                JoinedEventID.RemoveAt(0);
            }
            // The total counts every join, including duplicates, and is never trimmed.
            EventsEntered ++;
            JoinedEventID.Add(EventID);
        }
        /// <summary>
        /// Uses ordinal string comparison through ==; returns true only if the UID is among the
        /// recent entries.
        /// </summary>
        public bool HasJoinedThisEvent(string EventUID)
        {
            for(int i = 0; i < JoinedEventID.Count; i++)
            {
                if(EventUID == JoinedEventID[i])
                {
                    return true;
                }
            }
            return false;
        }

        public void SaveEventsHistory(Writer writer)
        {
            // Writes the total, then the count, then each UID; LoadEventsHistory reads them in the
            // same order and replaces the list.
            writer.WriteInt("x", EventsEntered);
            writer.WriteInt("x", JoinedEventID.Count);
            for (int i = 0; i < JoinedEventID.Count; i++)
            {
                writer.WriteString("x", JoinedEventID[i]);
            }
        }
        public void LoadEventsHistory(Reader reader)
        {
            int JoinedEventCount = 0;
            reader.ReadInt("x", ref EventsEntered);
            reader.ReadInt("x", ref JoinedEventCount);
            JoinedEventID = new List<string>();
            for (int i = 0; i < JoinedEventCount; i++)
            {
                string EventUID = "";
                reader.ReadString("x", ref EventUID);
                JoinedEventID.Add(EventUID);
            }
        }
    }
}
