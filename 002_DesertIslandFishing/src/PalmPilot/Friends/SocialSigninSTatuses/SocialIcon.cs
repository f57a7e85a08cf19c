/*
 * Draws one social platform's icon from the sprite sheet and turns a touch released over it into a
 * tap. Icons for accounts the player lacks are greyed and faded, and SetHasSocial switches between
 * that look and full colour. UpdateSocialIcon tracks whether the first touch is over the icon
 * while it is down, and returns true once, on the frame that touch ends after being over the icon.
 * DrawSocialIcon enlarges the icon while it is hovered.
 */
using Microsoft.Xna.Framework;
using SEngine;
using Spring.Comms;

namespace DesertIslandFishing.PalmPilot.Friends.SocialSigninSTatuses
{
	class SocialIcon : GameObject
	{
		private bool iSdARK;
		public bool IsSelected;
		public SocialType socialtype;
		private bool HasThisSocial;
		private bool MouseOver;

		public SocialIcon(SocialType _socialtype, Player player)
		{
			socialtype = _socialtype;
			if (player.socialmanager.HasThisSocialType(socialtype))
			{
				HasThisSocial = true;
			}
			// Each listed type maps to a 32 by 32 region of the sprite sheet; any other type
			// leaves DrawRect unchanged.
			switch (socialtype)
			{
				case SocialType.Facebook:
					DrawRect = new Rectangle(408, 40, 32, 32);
					break;
				case SocialType.IOS_GameCentre:
					DrawRect = new Rectangle(342, 40, 32, 32);
					break;
				case SocialType.GooglePlayServices:
					DrawRect = new Rectangle(375, 40, 32, 32);
					break;
				case SocialType.Twitter:
					DrawRect = new Rectangle(441, 40, 32, 32);
					break;
				case SocialType.Steam:
					DrawRect = new Rectangle(533, 141, 32, 32);
					break;
				case SocialType.GameServices_Windows:
					DrawRect = new Rectangle(570, 187, 32, 32);
					break;
			}
			iSdARK = false;
			scale = 100;
			SetDrawOriginToCentre();
			if (!HasThisSocial)
			{
				SetAllColours(0.3f, 0.3f, 0.3f);
				SetAlpha(0.4f);
			}
		}
		public void SetSelected(bool _IsSelected)
		{
			IsSelected = _IsSelected;
		}
		public void SetDark()
		{
			iSdARK = true;
			SetAlpha(0.3f);
		}
		public void SetlIGHT()
		{
			iSdARK = false;
			SetAlpha(1);
		}
		public bool UpdateSocialIcon(Player player, float DeltaTime, Vector2 Offset)
		{
			// A negative X means no touch is down; the hit box height is scaled by the screen
			// ratio multiplier's Y.
			if (player.player.touchinput.MultiTouchTouchLocations[0].X >= 0)
			{
				if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height * Sengine.ScreenRationReductionMultiplier.Y, player.player.touchinput.MultiTouchTouchLocations[0]))
				{
					MouseOver = true;
				}
				else
				{
					MouseOver = false;
				}
			}
			else if (MouseOver)
			{
				MouseOver = false;
				return true;
			}
			return false;
		}
		public void DrawSocialIcon(Vector2 Offset)
		{
			float ScaleMultiplier = 1;
			if (MouseOver)
			{
				// Drawn 10% larger while hovered; for example, a scale of 100 draws at 110.
				ScaleMultiplier = 1.1f;
			}
			Draw(AssetContainer.pointspritebatchTop, AssetContainer.SpriteSheet, Offset, scale * ScaleMultiplier, fAlpha);
		}
		public void SetPositinsOnRotate()
		{
			scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3, false);
		}
		public bool GetHasThisSocial()
		{
			return HasThisSocial;
		}
		/// <summary>
		/// Also restores full colour and opacity when the account is present, undoing the greyed
		/// look set in the constructor.
		/// </summary>
		public void SetHasSocial(bool hasSocial)
		{
			HasThisSocial = hasSocial;
			if (HasThisSocial)
			{
				SetAllColours(1, 1, 1);
				SetAlpha(1);
			}
			else
			{
				SetAllColours(0.3f, 0.3f, 0.3f);
				SetAlpha(0.4f);
			}
		}
	}
}
