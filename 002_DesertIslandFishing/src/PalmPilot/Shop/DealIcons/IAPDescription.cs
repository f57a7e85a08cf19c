/*
 * Draws a shop icon's title and its description, either as a single justified line or as a wrapped
 * paragraph chosen at construction. Both texts come from SDta lookups on the given entry. Layout,
 * including paragraph setup, happens in SetPositionsOnRotate, which must run before any draw in
 * paragraph mode. The title sits above the object's origin and the description the same distance
 * below it.
 */
using System;
using SEngine;
using SEngine.Text;
using Microsoft.Xna.Framework;
using SEngine.Rendering;
using DesertIslandFishing.PlayerDir.SData;

namespace DesertIslandFishing.PalmPilot.Shop.DealIcons
{
	class IAPDescription:GameObject
	{
		private String TITLE;
		private String Desc;
		private ParagraphTeletext paragraph;
		private GameObject DescObj;
		/// <summary>
		/// paragraph is created only when this is true, and every use of it is guarded by the same
		/// flag.
		/// </summary>
		private Boolean UseParagraph;
		private Vector2 ExtraOffsetForParagraph;
		
		public IAPDescription(SDtaEn sda, Boolean _UseParagraph=false)
		{
			UseParagraph = _UseParagraph;
			
			TITLE = DesertIslandFishing.PlayerDir.SData.SDta.GetThisShopIconTypeToString(sda.thisShopIconType);
			
			Desc = DesertIslandFishing.PlayerDir.SData.SDta.GetThisShopIconDescription(sda);
			
			DescObj = new GameObject();
			
			// The description is drawn at 0.7 alpha, and the paragraph's line alpha is set to
			// match.
			DescObj.fAlpha=0.7f;
			
			if(UseParagraph)
			{
			
				paragraph=new ParagraphTeletext(false);
			
			}
		}
		
		public void UpdateIAPDescription()
		{
			
			
			
		}
		
		public void DrawIAPDescription(Vector2 Offset)
		{
			
			
			TextFunctions.DrawJustifiedText(TITLE,scale,vLocation+Offset,GetColour(),fAlpha,AssetContainer.springFont,AssetContainer.pointspritebatch,false,false);
			
			if(UseParagraph)
			{
				paragraph.DrawParagraphTeletext(AssetContainer.springFont,AssetContainer.pointspritebatch,DescObj.vLocation+Offset+ExtraOffsetForParagraph,true);
				
			}
			else
			{
			TextFunctions.DrawJustifiedText(Desc,DescObj.scale,DescObj.vLocation+Offset,DescObj.GetColour(),DescObj.fAlpha,AssetContainer.springFont,AssetContainer.pointspritebatch,false,false);
			}
			
		}
		
		
		public void SetPositionsOnRotate()
		{
			scale=OrientationMath.GetScaleToMatchRotation(3f,false);
			
			// Landscape raises the title by 20 scaled by the screen's upward ratio; portrait uses
			// a fixed 15.
			if(Orientation.IsLandscape==true)
			{
			vLocation.Y=-20*Sengine.ScreenRatioUpwardsMultiplier.Y;
			}
			else
			{
			vLocation.Y=-15;
			}
			
			
			
			if(UseParagraph)
			{
				
				// Rerun on every rotation, because the wrap depends on the scale computed just
				// above.
				paragraph.SetUpParagraph(AssetContainer.springFont,Desc,80,scale, TextSettings.LineHeightMultiplier);
				
				paragraph.AutoCompleteParagraph();
				
				paragraph.linemaker.SetAlpha(0.7f);
				
				ExtraOffsetForParagraph = new Vector2(0,-10);
				
			}
			
			DescObj.scale = scale;
			// Mirrors the title's offset: a title at -15 places the description at 15.
			DescObj.vLocation.Y = -vLocation.Y;
		}
		
	}
	
}
