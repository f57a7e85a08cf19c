/*
 * Holds a public list of character containers, which the constructor leaves null.
 */
using System.Collections.Generic;

namespace TorlaVo.PixelCharacter
{
    class Inventory_VehicleCollection
    {

        public List<PixelCharacterContainer> InventoryChildren;


        public Inventory_VehicleCollection()
        {

        }


    }
}
