/*
 * Supplies a fixed list of nine identifier strings.
 */
using System.Collections.Generic;

namespace DesertIslandFishing.PlayerDir.SData
{
    class InitializeSData
    {
        internal static List<string> GetSData()
        {
           

            // Each call builds a new List, so a caller that changes its copy does not affect later
            // calls.
            return new List<string>()
            {          

                "com.aldezo.mobile.islandfishing.google.t02_hard","com.aldezo.mobile.islandfishing.google.t05_hard" ,
                "com.aldezo.mobile.islandfishing.google.t10_hard"  ,
                "com.aldezo.mobile.islandfishing.google.ftb.t09_hard" , "com.aldezo.mobile.islandfishing.google.ftb.t05_hard"  ,
                "com.aldezo.mobile.islandfishing.google.ftbh.t09_hard",   "com.aldezo.mobile.islandfishing.google.ftbh.t05_hard" ,
                "com.aldezo.mobile.islandfishing.google.t03_hard","com.aldezo.mobile.islandfishing.google.t01_hard"
            };
        }
    }

}
