using System;
using DesertIslandFishing.Utils;
using System.IO.Compression; 


namespace DesertIslandFishing.PlayerDir.PB
{
    ///
    ///Saving this because what if theses rules will differ in the future?
    ///

    ///Gift pack


    class Gp
    {
        public PlayerDir.PB.Thing thing;
        ///Converts to Byte!!!
        public int Number;
        ///Converts to Byte!!!
        public int Index; //Index only has a meaning for specific things, so ignore for unnecessary situations.

        /// <summary>
        /// Parameterless constructor kept for JSON deserialisation.
        /// </summary>
        public Gp()
        {
            //Json constructor.
        }

        public Gp(PlayerDir.PB.Thing _thing, int NumberToGive, int SpecialIndex)
        {
            Number = NumberToGive;
            Index = SpecialIndex;
            thing = _thing;
        }
    }
}
