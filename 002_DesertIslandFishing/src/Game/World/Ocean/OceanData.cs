/*
 * Maps an ocean style and a water layer index to the source rectangle of that layer's strip in a
 * sprite sheet, for the ocean pieces to draw from. OceanPiece calls GetRectangleForWaterSurface
 * once when it is built and again whenever the shared active ocean type changes. The method holds
 * no state: each call is a fixed table lookup. The texture is handed back through a ref parameter,
 * and the rectangle is the return value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using DesertIslandFishing.WorldRenderer.Island;
using SEngine;

namespace DesertIslandFishing.Game.World.Ocean
{
/// <summary>
/// Default_Blue is the first member, so it has value 0 and is what default(OceanType) gives.
/// </summary>
public enum OceanType
{
Default_Blue,AntarticSea,CoralSea,SwampSea,Kiribati,VikingIsland,TreasureIsland,EricsIsland,WinnersIsland
}
/// <summary>
/// Has no fields; its one static method is pure data apart from reading
/// AssetContainer.EnvironmentOne.
/// </summary>
class OceanData
{
/// <summary>
/// Expects Layer_ZeroIsHorizon in 0..14. There is no bounds check: any other index, or an ocean
/// type with no branch, falls through every switch and returns the 1000x1000 fallback below.
/// Whatever the caller passed in texturetouse is overwritten straight away.
/// </summary>
static internal Rectangle GetRectangleForWaterSurface(int Layer_ZeroIsHorizon, OceanType oceantype,ref Texture2D texturetouse)
{
// Every branch here reads from this one texture, so callers get EnvironmentOne whatever the ocean
// type is.
texturetouse = AssetContainer.EnvironmentOne;
// Fallback when nothing matches. It is far larger than any real strip, which at most is 128 wide
// and 34 high.
Rectangle DataTouse = new Rectangle(0, 0, 1000, 1000);
// One if/else chain per ocean type. Within each branch a switch picks a horizontal strip per
// layer. X and width stay fixed within a branch, apart from EricsIsland.
if (oceantype == OceanType.Default_Blue )
{
  // Y values are written as an offset minus 657. For example, layer 0 gives 1336 - 657 = 679,
  // which yields Rectangle(0, 679, 127, 25).
  switch (Layer_ZeroIsHorizon)
    {
    case 0:
        DataTouse = new Rectangle(0, 1336 - 657, 127, 25);  
        break;
    case 1:
        DataTouse = new Rectangle(0, 1362 - 657, 127, 28);
        break;
    case 2:
        DataTouse = new Rectangle(0, 1392 - 657, 127, 33); 
        break;
    case 3:
        DataTouse = new Rectangle(0, 1426 - 657, 127, 30);
        break;
    case 4:
        DataTouse = new Rectangle(0, 1458 - 657, 127, 31);
        break;
    case 5:
        DataTouse = new Rectangle(0, 1490 - 657, 127, 31);
        break;
    case 6:
        DataTouse = new Rectangle(0, 1522 - 657, 127, 31);
        break;
    case 7:
        DataTouse = new Rectangle(0, 1554 - 657, 127, 31);
        break;
    case 8:
        DataTouse = new Rectangle(0, 1586 - 657, 127, 31);
        break;
    case 9:
        // Layers 9 and 10 share one strip, and so do 11/12 and 13/14. Deeper layers therefore
        // repeat art instead of having strips of their own.
        DataTouse = new Rectangle(0, 1618 - 657, 127, 20);
        break;
    case 10:
        DataTouse = new Rectangle(0,1618 - 657, 127, 20);
        break;
    case 11:
        DataTouse = new Rectangle(0, 1639-657, 127, 23);
        break;
    case 12:
        DataTouse = new Rectangle(0, 1639-657, 127, 23);
        break;
    case 13:
        DataTouse = new Rectangle(0, 1663-657, 127, 18);
        break;
    case 14:
        DataTouse = new Rectangle(0, 1663 - 657, 127, 18);
        break;
    }
}
else if (oceantype == OceanType.AntarticSea)
{
 // Strips are packed one pixel apart: each Y is the previous Y plus the previous height plus 1.
 // For example, 333 + 25 + 1 = 359 and 359 + 28 + 1 = 388.
 switch (Layer_ZeroIsHorizon)
    {
    case 0:
        DataTouse = new Rectangle(0, 333, 127, 25);  
        break;
    case 1:
        DataTouse = new Rectangle(0, 359, 127, 28);
        break;
    case 2:
        DataTouse = new Rectangle(0, 388, 127, 34); 
        break;
    case 3:
        DataTouse = new Rectangle(0, 423, 127, 31);
        break;
    case 4:
        DataTouse = new Rectangle(0, 455, 127, 31);
        break;
    case 5:
        DataTouse = new Rectangle(0, 487, 127, 31);
        break;
    case 6:
        DataTouse = new Rectangle(0, 519, 127, 31);
        break;
    case 7:
        DataTouse = new Rectangle(0, 551, 127, 31);
        break;
    case 8:
        DataTouse = new Rectangle(0, 583, 127, 31);
        break;
    case 9:
        DataTouse = new Rectangle(0, 615, 127, 20);
        break;
    case 10:
        // Layers 10 and 12 share the strip at Y 636. Layers 11, 13 and 14 share the strip at Y
        // 660, so the last four layers alternate between two strips.
        DataTouse = new Rectangle(0, 636, 127, 23);
        break;
    case 11:
        DataTouse = new Rectangle(0, 660, 127, 18);
        break;
    case 12:
         DataTouse = new Rectangle(0, 636, 127, 23);
        break;
    case 13:
          DataTouse = new Rectangle(0, 660, 127, 18);
         break;
    case 14:
          DataTouse = new Rectangle(0, 660, 127, 18);
         break;
       }
}
else if (oceantype == OceanType.CoralSea)
{
 // Same layer heights and one-pixel packing as AntarticSea, but in a column at X 130 with width
 // 126. For example, 498 + 25 + 1 = 524.
 switch (Layer_ZeroIsHorizon)
    {
    case 0:
        DataTouse = new Rectangle(130, 498 , 126, 25);  
        break;
    case 1:
        DataTouse = new Rectangle(130, 524, 126, 28);
        break;
    case 2:
        DataTouse = new Rectangle(130, 553, 126, 34); 
        break;
    case 3:
        DataTouse = new Rectangle(130,588, 126, 31);
        break;
    case 4:
        DataTouse = new Rectangle(130, 620, 126, 31);
        break;
    case 5:
        DataTouse = new Rectangle(130, 652, 126, 31);
        break;
    case 6:
        DataTouse = new Rectangle(130, 684, 126, 31);
        break;
    case 7:
        DataTouse = new Rectangle(130, 716, 126, 31);
        break;
    case 8:
        DataTouse = new Rectangle(130, 748, 126, 31);
        break;
    case 9:
        // The 20-pixel strip at 780 ends at 799, so layer 10 starts at 801.
        DataTouse = new Rectangle(130, 780, 126, 20);
        break;
    case 10:
        DataTouse = new Rectangle(130, 801, 126, 23);
        break;
    case 11:
        DataTouse = new Rectangle(130, 825, 126, 18);
        break;
    case 12:
        // Repeats layer 10's strip, and layers 13 and 14 repeat layer 11's strip, following the
        // AntarticSea reuse pattern.
        DataTouse = new Rectangle(130, 801, 126, 23);
        break;
    case 13:
         DataTouse = new Rectangle(130, 825, 126, 18);
        break;
    case 14:
         DataTouse = new Rectangle(130, 825, 126, 18);
        break;
    }
}
else if (oceantype == OceanType.SwampSea)
    {
    // Column at X 259. Each Y equals the CoralSea value plus 68, for example 498 + 68 = 566.
    switch (Layer_ZeroIsHorizon)
       {
       case 0:
           DataTouse = new Rectangle(259, 566, 126, 25);  
           break;
       case 1:
           DataTouse = new Rectangle(259, 592, 126, 28);
           break;
       case 2:
           DataTouse = new Rectangle(259, 621, 126, 34); 
           break;
       case 3:
           DataTouse = new Rectangle(259, 656, 126, 31);
           break;
       case 4:
           DataTouse = new Rectangle(259, 688, 126, 31);
           break;
       case 5:
           DataTouse = new Rectangle(259, 720, 126, 31);
           break;
       case 6:
           DataTouse = new Rectangle(259, 752, 126, 31);
           break;
       case 7:
           DataTouse = new Rectangle(259, 784, 126, 31);
           break;
       case 8:
           DataTouse = new Rectangle(259, 816, 126, 31);
           break;
       case 9:
           DataTouse = new Rectangle(259, 848, 126, 20);
           break;
       case 10:
           DataTouse = new Rectangle(259, 869, 126, 23);
           break;
       case 11:
           DataTouse = new Rectangle(259, 893, 126, 18);
           break;
       case 12:
            // Unlike CoralSea, layers 11 through 14 all reuse the single 18-pixel strip at Y 893.
            DataTouse = new Rectangle(259, 893, 126, 18);
           break;
       case 13:
             DataTouse = new Rectangle(259, 893, 126, 18);
            break;
       case 14:
             DataTouse = new Rectangle(259, 893, 126, 18);
            break;
        }
    }
else if (oceantype == OceanType.Kiribati)
{
   // Same strip heights and reuse as Default_Blue, but the Y values are written directly rather
   // than as an offset minus 657.
   switch (Layer_ZeroIsHorizon)
    {
    case 0:
        DataTouse = new Rectangle(0, 1703, 127, 25);  
        break;
    case 1:
        DataTouse = new Rectangle(0, 1729, 127, 28);
        break;
    case 2:
        DataTouse = new Rectangle(0, 1759, 127, 33); 
        break;
    case 3:
        DataTouse = new Rectangle(0, 1793, 127, 30);
        break;
    case 4:
        DataTouse = new Rectangle(0, 1825, 127, 31);
        break;
    case 5:
        DataTouse = new Rectangle(0, 1857, 127, 31);
        break;
    case 6:
        DataTouse = new Rectangle(0, 1889, 127, 31);
        break;
    case 7:
        DataTouse = new Rectangle(0, 1921, 127, 31);
        break;
    case 8:
        DataTouse = new Rectangle(0, 1953, 127, 31);
        break;
    case 9:
        // Layers 9/10, 11/12 and 13/14 share strips, as in Default_Blue.
        DataTouse = new Rectangle(0, 1985, 127, 20);
        break;
    case 10:
        DataTouse = new Rectangle(0, 1985, 127, 20);
        break;
    case 11:
        DataTouse = new Rectangle(0, 2006, 127, 23);
        break;
    case 12:
        DataTouse = new Rectangle(0, 2006, 127, 23);
        break;
    case 13:
        DataTouse = new Rectangle(0, 2030 , 127, 18);
        break;
    case 14:
        DataTouse = new Rectangle(0, 2030, 127, 18);
        break;
    }
}
else if (oceantype == OceanType.VikingIsland)
    {
       // Column at X 1 with width 128, packed one pixel apart. For example, 1356 + 25 + 1 = 1382
       // and 1382 + 28 + 1 = 1411.
       switch (Layer_ZeroIsHorizon)
       {
       case 0:
           DataTouse = new Rectangle(1, 1356, 128, 25);  
           break;
       case 1:
           DataTouse = new Rectangle(1, 1382, 128, 28);
           break;
       case 2:
           DataTouse = new Rectangle(1, 1411, 128, 34); 
           break;
       case 3:
           DataTouse = new Rectangle(1, 1446, 128, 31);
           break;
       case 4:
           DataTouse = new Rectangle(1, 1478, 128, 31);
           break;
       case 5:
           DataTouse = new Rectangle(1, 1510, 128, 31);
           break;
       case 6:
           DataTouse = new Rectangle(1, 1542, 128, 31);
           break;
       case 7:
           DataTouse = new Rectangle(1, 1574, 128, 31);
           break;
       case 8:
           DataTouse = new Rectangle(1, 1606, 128, 31);
           break;
       case 9:
           DataTouse = new Rectangle(1, 1638, 128, 20);
           break;
       case 10:
           // Layers 10 and 12 share the strip at 1659, and layers 11, 13 and 14 share the strip at
           // 1683.
           DataTouse = new Rectangle(1, 1659, 128, 23);
           break;
       case 11:
           DataTouse = new Rectangle(1, 1683, 128, 18);
           break;
       case 12:
            DataTouse = new Rectangle(1, 1659, 128, 23);
           break;
       case 13:
             DataTouse = new Rectangle(1, 1683, 128, 18);
            break;
       case 14:
             DataTouse = new Rectangle(1, 1683, 128, 18);
            break;
       }
    }
else if (oceantype == OceanType.TreasureIsland)
    {
       // X is written as 130 + 2, which is 132. From layer 5 on, Y again steps by 32 per 31-pixel
       // strip: 1548, 1580, 1612 and so on.
       switch (Layer_ZeroIsHorizon)
       {
       case 0:
           DataTouse = new Rectangle(130+2, 1394, 128, 25);  
           break;
       case 1:
           DataTouse = new Rectangle(130+2, 1420, 128, 28);
           break;
       case 2:
           DataTouse = new Rectangle(130+2, 1449, 128, 34); 
           break;
       case 3:
           DataTouse = new Rectangle(130+2, 1362 , 128, 31);
           break;
       case 4:
           DataTouse = new Rectangle(130, 1740, 128, 31);
           break;
       case 5:
           DataTouse = new Rectangle(130+2, 1548, 128, 31);
           break;
       case 6:
           DataTouse = new Rectangle(130+2, 1580, 128, 31);
           break;
       case 7:
           DataTouse = new Rectangle(130+2, 1612, 128, 31);
           break;
       case 8:
           DataTouse = new Rectangle(130+2, 1644, 128, 31);
           break;
       case 9:
           // The same one-pixel packing continues: 1644 + 31 + 1 = 1676, then 1676 + 20 + 1 =
           // 1697, then 1697 + 23 + 1 = 1721.
           DataTouse = new Rectangle(130+2, 1676, 128, 20);
           break;
       case 10:
           DataTouse = new Rectangle(130+2, 1697, 128, 23);
           break;
       case 11:
           DataTouse = new Rectangle(130+2, 1721, 128, 18);
           break;
       case 12:
            DataTouse = new Rectangle(130+2, 1697, 128, 23);
           break;
       case 13:
             DataTouse = new Rectangle(130+2, 1721, 128, 18);
            break;
       case 14:
             DataTouse = new Rectangle(130+2, 1721, 128, 18);
            break;
       }
    }
else if (oceantype == OceanType.EricsIsland)
    {
       // Here the strips come from scattered places on the sheet rather than one column. Most
       // coordinates are written as a base plus 128 on X and plus 140 on Y.
       switch (Layer_ZeroIsHorizon)
       {
       case 0:
           DataTouse = new Rectangle(382, 500, 128, 25);  
           break;
       case 1:
           // Works out to Rectangle(258, 497, 122, 28). This is the only strip in the file that is
           // 122 wide.
           DataTouse = new Rectangle(130+128, 357 + 140, 122, 28);
           break;
       case 2:
           DataTouse = new Rectangle(9+128, 320 + 140, 128, 34); 
           break;
       case 3:
           DataTouse = new Rectangle(140 + 128, 320 + 140, 128, 31);
           break;
       case 4:
           DataTouse = new Rectangle(271+ 128, 320 + 140, 128, 31);
           break;
       case 5:
           // From layer 5 to layer 10, X is 260 + 128 = 388 and Y steps by 32. For example, layer
           // 5 is at 597 + 140 = 737 and layer 6 at 629 + 140 = 769.
           DataTouse = new Rectangle(260 + 128, 597 + 140, 128, 31);
           break;
       case 6:
           DataTouse = new Rectangle(260+128, 629 + 140, 128, 31);
           break;
       case 7:
           DataTouse = new Rectangle(260+128, 661 + 140, 128, 31);
           break;
       case 8:
           DataTouse = new Rectangle(260+128, 693 + 140, 128, 31);
           break;
       case 9:
           DataTouse = new Rectangle(260+128, 725 + 140, 128, 20);
           break;
       case 10:
           DataTouse = new Rectangle(260+128, 746 + 140, 128, 23);
           break;
       case 11:
           // Layers 11 through 14 all use Rectangle(579, 674, 128, 18).
           DataTouse = new Rectangle(579, 534 + 140, 128, 18);
           break;
       case 12:
            DataTouse = new Rectangle(579,  534 + 140, 128, 18);
           break;
       case 13:
             DataTouse = new Rectangle(579, 534 + 140, 128, 18);
            break;
       case 14:
             DataTouse = new Rectangle(579, 534 + 140, 128, 18);
            break;
       }
    }
else if (oceantype == OceanType.WinnersIsland)
    {
       // Column at X 1026 with width 128. It has the same height sequence and one-pixel packing as
       // the other single-column types, for example 272 + 25 + 1 = 298.
       switch (Layer_ZeroIsHorizon)
       {
       case 0:
           DataTouse = new Rectangle(1026, 272, 128, 25);  
           break;
       case 1:
           DataTouse = new Rectangle(1026, 298, 128, 28);
           break;
       case 2:
           DataTouse = new Rectangle(1026, 327, 128, 34); 
           break;
       case 3:
           DataTouse = new Rectangle(1026, 362 , 128, 31);
           break;
       case 4:
           DataTouse = new Rectangle(1026, 394, 128, 31);
           break;
       case 5:
           DataTouse = new Rectangle(1026, 426, 128, 31);
           break;
       case 6:
           DataTouse = new Rectangle(1026, 458, 128, 31);
           break;
       case 7:
           DataTouse = new Rectangle(1026, 490,128, 31);
           break;
       case 8:
           DataTouse = new Rectangle(1026, 522, 128, 31);
           break;
       case 9:
           DataTouse = new Rectangle(1026, 554,128, 20);
           break;
       case 10:
           DataTouse = new Rectangle(1026, 575, 128, 23);
           break;
       case 11:
           // Layers 11 through 14 share this 18-pixel strip, as in SwampSea.
           DataTouse = new Rectangle(1026, 599, 128, 18);
           break;
       case 12:
            DataTouse = new Rectangle(1026, 599, 128, 18);
           break;
       case 13:
             DataTouse = new Rectangle(1026, 599, 128, 18);
            break;
       case 14:
             DataTouse = new Rectangle(1026, 599, 128, 18);
            break;
       }
    }


// Either the rectangle picked above or the 1000x1000 fallback.
return DataTouse;
    }
}
}
