/*
 * A GameObject subclass whose constructor, draw and rotate methods are all empty, so calling them
 * has no visible effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Lerp;
using SEngine.Rendering;

namespace DesertIslandFishing.TackleBox
{
	class WHiteBG : GameObject
	{
		public WHiteBG()
		{
		}

		public void DrawWHiteBG(Vector2 Offset)
		{
		}


		public void SetPositionsOnRotate()
		{
		}
    }
}
