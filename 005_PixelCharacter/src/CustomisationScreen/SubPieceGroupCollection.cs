/*
 * Holds the ordered sub-piece types offered for a chosen root piece type; this is also the order
 * in which the picker builds and indexes its buttons.
 */
using PixelCharacter;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace PixelCharacter.CustomisationScreen
{
	class SubPieceGroupCollection
	{
        public List<SubPieceType> pieceTypes;

        public SubPieceGroupCollection(RootPieceType rootPieceType)
        {
            this.ChangeCollection(rootPieceType);
        }

        /// <summary>
        /// HEAD gives hat then hair, BODY gives full then shirt, FEET gives skirt then pants, and
        /// NONE gives an empty list. Any other value leaves the previous list in place.
        /// </summary>
        public void ChangeCollection(RootPieceType mainPieceType)
        {
            switch(mainPieceType)
            {
                case RootPieceType.HEAD:
                    pieceTypes = new List<SubPieceType>() { SubPieceType.HAT, SubPieceType.HAIR };
                    break;
                case RootPieceType.BODY:
                    pieceTypes = new List<SubPieceType>() { SubPieceType.FULL, SubPieceType.SHIRT };
                    break;
                case RootPieceType.FEET:
                    pieceTypes = new List<SubPieceType>() { SubPieceType.SKIRT, SubPieceType.PANTS };
                    break;
                case RootPieceType.NONE:
                    pieceTypes = new List<SubPieceType>() { };
                    break;
            }
        }
        
        public int Count{
            get
            {
                return this.pieceTypes.Count;
            }
        }
    }
}
