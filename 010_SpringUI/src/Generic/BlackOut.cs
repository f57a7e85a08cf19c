/*
 * A full-screen black overlay that fades in when created and fades out after BeginExit, which also
 * sets Exiting. The fade only moves forward while the owner calls UpdateBlackOut every frame, and
 * DrawBlackOut stretches a white pixel across the reference screen resolution.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Spring.UI.Generic
{
	internal class BlackOut : SEngine.GameObject
	{
		public bool Exiting = false;

		public BlackOut() :
		base()
		{
			SetAllColours(0.0f, 0.0f, 0.0f);
			DrawRect = AssetContainer.WhitePixelRect;
			SetAlpha(false, 0.3f, 0.0f, 0.7f);

			Exiting = false;
		}

		public void BeginExit()
		{
			SetAlpha(true, 0.4f, 1.0f, 0.0f);
			Exiting = true;
		}

		public void UpdateBlackOut(float deltaTime)
		{
			this.UpdateColours(deltaTime);
		}

		public void DrawBlackOut(SpriteBatch spritebatch)
		{
            Draw(spritebatch, AssetContainer.SocialSprite, Vector2.Zero, SEngine.Sengine.ReferenceScreenRes);
		}

	}

}
