/*
 * Holds a run flag and two DateTime values and moves them through SEngine save data. Each date is
 * stored as its Ticks and rebuilt with new DateTime(ticks), and Load must read the flag, the start
 * and the completion in the order Save writes them.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;


namespace DesertIslandFishing.PlayerDir.SData
{
    class Sa
    {
        bool HasBeenRun;

        DateTime startTime = new DateTime();       
        DateTime TimeCompleted = new DateTime();
            
            public Sa()
        {
           
        }

  
        public void LoadTimeCompleted(Reader reader)
        {
            reader.ReadBool("i", ref HasBeenRun);
            long SaMonkey = 0;
            reader.ReadLong("i", ref SaMonkey);
            startTime = new DateTime( SaMonkey);
            reader.ReadLong("i",ref SaMonkey);
            TimeCompleted = new DateTime( SaMonkey);
        }

        public void SaveTimeCompleted(Writer writer)
        {
            writer.WriteBool("i", HasBeenRun);
            writer.WriteLong("i", startTime.Ticks);
            writer.WriteLong("i", TimeCompleted.Ticks);
        }
    }
}
