/*
 * Holds the social UI's shared static assets. The assets are a content manager, one texture loaded
 * under the asset name "SocialUI", fixed pixel regions given as (x, y, width, height) and a font
 * slot. SetupContent must run before anything reads SocialSprite, because the texture stays null
 * until that call.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using SEngine;

namespace Spring.UI
{
	internal class AssetContainer
	{
		/// <summary>
		/// Created and given its root directory by SetupContent; each call replaces it with a new
		/// manager.
		/// </summary>
		internal static ContentManager contentManager;
		
		/// <summary>
		/// Null until SetupContent loads it.
		/// </summary>
		internal static Texture2D SocialSprite = null;
		
		/// <summary>
		/// A single pixel at the origin, 1 by 1.
		/// </summary>
		internal static Rectangle WhitePixelRect = new Rectangle(0,0,1,1);
		internal static Rectangle WhiteFrame = new Rectangle(0,126,8,8);
		internal static Rectangle GreenTick = new Rectangle(27,126,11,9);
		internal static Rectangle BlueTick = new Rectangle(39,126,11,9);
		internal static Rectangle RedTick = new Rectangle(51,126,11,9);
		
		/// <summary>
		/// Each corner region is 2 by 2 and sits inside the 8 by 8 WhiteFrame region at (0,126).
		/// For example, TopRight x = 0 + 8 - 2 = 6 and BottomLeft y = 126 + 8 - 2 = 132.
		/// </summary>
		internal static Rectangle TopLeftDrawRect = new Rectangle(0,126,2,2);
		internal static Rectangle TopRightDrawRect = new Rectangle(6,126,2,2);
		internal static Rectangle BottomLeftDrawRect = new Rectangle(0,132,2,2);
		internal static Rectangle BottomRightDrawRect = new Rectangle(6,132,2,2);
		
		/// <summary>
		/// Four adjacent strips, each 3 pixels wide and 1024 tall, laid side by side from x = 1012
		/// to x = 1024.
		/// </summary>
		internal static Rectangle BrownGradientDrawRect = new Rectangle(1012,0,3,1024);
		internal static Rectangle BlueGradientDrawRect = new Rectangle(1015,0,3,1024);
		internal static Rectangle GreenGradientDrawRect = new Rectangle(1018,0,3,1024);
		internal static Rectangle RedGradientDrawRect = new Rectangle(1021,0,3,1024);
		
		/// <summary>
		/// The icons are 32 by 32 and sit in two rows at y = 4 and y = 37. Within a row they step
		/// 33 pixels apart, so each has a 1-pixel gap: 0, 33, 66, 99.
		/// </summary>
		internal static Rectangle FacebookIconDrawRect = new Rectangle (66,4,32,32);
		internal static Rectangle GooglePlayIconDrawRect = new Rectangle(0,4,32,32);
		internal static Rectangle IOSGameCenterIconDrawRect = new Rectangle (33,4,32,32);
		internal static Rectangle PixonaIconDrawRect = new Rectangle (99,4,32,32);
		
		internal static Rectangle VikingsIconDrawRect = new Rectangle (0,37,32,32);
		internal static Rectangle CampaignClickerIconDrawRect = new Rectangle (33,37,32,32);
		internal static Rectangle FishingIconDrawRect = new Rectangle (66,37,32,32);
		internal static Rectangle TinyDiceDungeonIconDrawRect = new Rectangle (99,37,32,32);
		
		/// <summary>
		/// Not assigned here, so it stays null until something sets it.
		/// </summary>
		internal static SpringFont Font = null;
		
		/// <summary>
		/// Builds the content manager over the given service provider and root directory, then
		/// loads the sprite sheet through it.
		/// </summary>
		internal static void SetupContent(System.IServiceProvider Services, string RootDirectory)
		{
			contentManager = new ContentManager(Services);
			contentManager.RootDirectory = RootDirectory;
			SocialSprite = contentManager.Load<Texture2D>("SocialUI");
		}
	}
}
