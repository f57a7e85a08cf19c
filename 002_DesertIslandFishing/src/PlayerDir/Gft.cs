/*
 * Describes one gift or reward: a reveal object type, an index and a count, plus a WillGive flag
 * that defaults to false. The index and count are held in NumberObfiscatorV1 values.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine.Objects;
using DesertIslandFishing.Journal.SelfHelpBookEarned;

namespace DesertIslandFishing.PlayerDir
{
    class Gft
    {
        public ObjectType_Reveal robtype;
        public NumberObfiscatorV1 Index;
        public NumberObfiscatorV1 NumberOfThings;
        public bool WillGive;
        public Gft(ObjectType_Reveal _robtype, int _Index, int _NumberOfThings, bool _WillGive = false)

        {
            WillGive = _WillGive;
            robtype = _robtype;
            // Each value is created with Game1.Rnd and then given its real number through
            // ForceSetNewValue.
            Index = new NumberObfiscatorV1(Game1.Rnd);
            Index.ForceSetNewValue(Game1.Rnd, _Index);
            NumberOfThings = new NumberObfiscatorV1(Game1.Rnd);
            NumberOfThings.ForceSetNewValue(Game1.Rnd, _NumberOfThings);
        }
    }

}
