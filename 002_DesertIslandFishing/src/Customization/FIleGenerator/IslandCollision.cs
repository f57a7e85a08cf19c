/*
 * Finds the first set cell in one column of a boolean collision grid, scanning upward in row index
 * from a start row, optionally within a row limit.
 */
namespace DesertIslandFishing.Customization.FIleGenerator
{
	internal partial class IslandCollision
	{
		public bool[,] Collision;
		
		public int GetFirstVerticalOpaquePixel(int XPos, int Ypos, out bool DidCollide,
			bool ScanDownwards = true, int MaxPixelScaneFromStartPoint = -1)
		{
			DidCollide = false;
			int l = Collision.GetLength(1);
			if (MaxPixelScaneFromStartPoint > -1)
			{
				// The limit only shortens the scan; e.g. Ypos 10, limit 5 checks rows 10 to 14.
				if ((Ypos + MaxPixelScaneFromStartPoint) < l)
				{
					l = Ypos + MaxPixelScaneFromStartPoint;
				}
			}
			for (int i = Ypos; i < l; i++)
			{
				if (Collision [XPos, i] == true)
				{
					DidCollide = true;
					return i;
				}
			}
			// No set cell found: returns -1 with DidCollide false.
			return -1;
		}
	}
}
