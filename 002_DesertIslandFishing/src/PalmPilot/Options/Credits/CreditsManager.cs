/*
 * Scrolls a vertical list of credit lines. The list drifts on its own, follows stick or touch
 * drags, and wraps around when it leaves a band. The constructor builds the list and then lays it
 * out, which also measures its height; layout reruns on rotation and resets the scroll. Each
 * update changes one scroll offset, wraps it, and then returns the shared subpage's update result.
 * Drawing shifts every entry by that offset and draws the subpage last, over the list.
 */
using System;
using SEngine.DataTypes;
using SEngine.Objects;
using System.Collections.Generic;

namespace DesertIslandFishing.PalmPilot.Options.Credits
{
	class CreditsManager
	{
		
		/// <summary>
		/// Credit lines in display order; headings are the entries built with true.
		/// </summary>
		private List<CreditsDisplayEntry> credits;
		private float FullHeight;
		private float StartY;
		private float Speed;
		private float DefaultSpeed;
		/// <summary>
		/// Vertical scroll added to every entry when drawn; lower values move the list up.
		/// </summary>
		private float CurrentOffset;
		/// <summary>
		/// With DragTwoFramesAgo, the last two drag deltas; both are cleared whenever neither stick
		/// nor touch input is present.
		/// </summary>
		private float DragLastFrame;
		private float DragTwoFramesAgo;
		/// <summary>
		/// Set to the drag delta from two frames before the latest one.
		/// </summary>
		private float AutoSpeed;
		
		private SubPageBase subpage;
		
		public CreditsManager(Player player)
		{
			subpage=new SubPageBase(player,OptionsTState.Cerdits);
			
			// Build must run first, because layout walks the credits list, which is null until
			// Build creates it.
			Build();
			
			SetPositionsOnRotate();
			
		}
		public bool UpdateCreditsManager(Player player, float DeltaTime, Microsoft.Xna.Framework.Vector2 Offset)
		{
			// Stick input wins over touch, and a tilt of 0.2 or less is ignored. The raw stick
			// value is applied once per frame, not scaled by DeltaTime.
			if(Math.Abs(player.inputmap.LStick_Unfiltered.Y)>0.2f)
			{
			   CurrentOffset-=player.inputmap.LStick_Unfiltered.Y;
			}
			else if(player.player.touchinput.MultiTouchTouchLocations[0].X>0)
			{
				if(player.player.touchinput.DragActive==true)
				{
					CurrentOffset+=player.player.touchinput.DragVectorThisFrame.Y;
					DragTwoFramesAgo=DragLastFrame;
					DragLastFrame=player.player.touchinput.DragVectorThisFrame.Y;
					AutoSpeed=DragTwoFramesAgo;
				}
			}
			else
			{
				// With no input the list drifts at 20 units per second toward lower offsets, so it
				// scrolls upward.
				float s=-20f;
				
				DragLastFrame=0;
				DragTwoFramesAgo=0;
				
				if(AutoSpeed!=0)
				{
					CurrentOffset+=s*DeltaTime;
					
				}
				else
				{
					CurrentOffset+=s*DeltaTime;
				}
			}
			// Wraps the offset over a span of FullHeight plus 768. With FullHeight 2000, -2001
			// becomes 767, just inside the upper bound, and 769 becomes -1999, just inside the
			// lower bound.
			if(CurrentOffset<-FullHeight)
			{
				CurrentOffset+=FullHeight+768;
			}
			else if(CurrentOffset>768)
			{
				CurrentOffset-=FullHeight+768;
			}
			
			return subpage.UpdateSubPageBase(player,DeltaTime,Offset);
		}
		public void DrawCreditsManager(Microsoft.Xna.Framework.Vector2 Offset)
		{
			for(int i=0;i<credits.Count;i++)
			{
				credits[i].DrawCreditsDisplayEntry(Offset+new Microsoft.Xna.Framework.Vector2(0,CurrentOffset));
			}
			subpage.DrawSubPageBase(Offset);
		}
		public void SetPositionsOnRotate()
		{
			
			// Running Y handed to each entry by reference; its final value feeds FullHeight.
			float s=0f;
			for(int i=0;i<credits.Count;i++)
			{
				credits[i].SetPositionsOnRotate(ref s);
			}
			
			// Rotation restarts the scroll at twice the frame's top space.
			CurrentOffset=GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace*2f;
			
			StartY=CurrentOffset;
			FullHeight=s+CurrentOffset;
			
			subpage.SetPositionsOnRotate();
		}
		private void Build()
		{
			credits=new List<CreditsDisplayEntry>();
			List<CreditsDisplayEntry> staffEntries=new List<CreditsDisplayEntry>();
				
				// A heading, followed by the next group appended in shuffled order.
				credits.Add(new CreditsDisplayEntry("ALDEZO ARE:",true));
				staffEntries.Add(new CreditsDisplayEntry("ANNA MORROW",false));
				staffEntries.Add(new CreditsDisplayEntry("BELLA QUINT",false));
				staffEntries.Add(new CreditsDisplayEntry("CARA VOSS",false));
				staffEntries.Add(new CreditsDisplayEntry("DAVID HALE",false));
				staffEntries.Add(new CreditsDisplayEntry("EVAN PIKE",false));
				staffEntries.Add(new CreditsDisplayEntry("FIONA REED",false));
				staffEntries.Add(new CreditsDisplayEntry("GRETA SOLBERG",false));
				ShuffleList(staffEntries,ref credits);
				
				
				List<CreditsDisplayEntry> supportEntries=new List<CreditsDisplayEntry>();
				credits.Add(new CreditsDisplayEntry("WITH SUPPORT FROM:",true));
				supportEntries.Add(new CreditsDisplayEntry("HUGO BRANT",false));
				supportEntries.Add(new CreditsDisplayEntry("IRIS TENNANT",false));
				supportEntries.Add(new CreditsDisplayEntry("JONAS WREN",false));
				supportEntries.Add(new CreditsDisplayEntry("KARL DUNMORE",false));
				supportEntries.Add(new CreditsDisplayEntry("LAURA FENN",false));
				supportEntries.Add(new CreditsDisplayEntry("MARTIN OAKES",false));
				ShuffleList(supportEntries,ref credits);
				
				credits.Add(new CreditsDisplayEntry("TRANSLATION:",true));
				credits.Add(new CreditsDisplayEntry("JONAS WREN",false));
				credits.Add(new CreditsDisplayEntry("LAURA FENN",false));
				credits.Add(new CreditsDisplayEntry("GRETA SOLBERG",false));
				credits.Add(new CreditsDisplayEntry("NICO 'STORMY' BLAISE",false));
				credits.Add(new CreditsDisplayEntry("OLGA MERCER",false));
				credits.Add(new CreditsDisplayEntry("PETER ASHBY",false));
				
				credits.Add(new CreditsDisplayEntry("TO HELP TRANSLATE OUR GAMES",false));
				credits.Add(new CreditsDisplayEntry("GET IN TOUCH!",false));
				
				credits.Add(new CreditsDisplayEntry("THANKS TO:",true));
				credits.Add(new CreditsDisplayEntry("ZIGGY",false));
				credits.Add(new CreditsDisplayEntry("PIP SPARROW",false));
				credits.Add(new CreditsDisplayEntry("REX",false));
				credits.Add(new CreditsDisplayEntry("SABINE HOLT",false));
				credits.Add(new CreditsDisplayEntry("TOM CALDER",false));
				credits.Add(new CreditsDisplayEntry("ULRICH MAYNE",false));
				credits.Add(new CreditsDisplayEntry("LEMON THE DOG",false));
				credits.Add(new CreditsDisplayEntry("COCO THE DOG",false));
				credits.Add(new CreditsDisplayEntry("VERA CLOVE",false));
				credits.Add(new CreditsDisplayEntry("SINGAPORE INDIE DEVELOPERS",false));
				credits.Add(new CreditsDisplayEntry("THE PEOPLE WHO WRITE TO US",false));
				
				// A blank heading that leaves a gap before the closing lines.
				credits.Add(new CreditsDisplayEntry("  ",true));
				
				credits.Add(new CreditsDisplayEntry("SEE YOU NEXT TIME",false));
				credits.Add(new CreditsDisplayEntry("IN THE ALRANEX",false));
				
		}
		
		
		
		private static void ShuffleList(List<CreditsDisplayEntry> TempEntries, ref List<CreditsDisplayEntry> MainEntries)
		{
			// Picks are gathered first and then appended, so MainEntries gains exactly
			// TempEntries.Count items.
			List<CreditsDisplayEntry> TempList=new List<CreditsDisplayEntry>();
			
			// Built with the group's count for both arguments; each pick uses the game's shared
			// random source.
			RandomizeRepeatLimiter temp=new RandomizeRepeatLimiter(TempEntries.Count,TempEntries.Count);
			
			for(int i=0;i<TempEntries.Count;i++)
			{
				TempList.Add(TempEntries[temp.GetNextIndex(Game1.Rnd)]);
			}
			
			for(int i=0;i<TempList.Count;i++)
			{
				MainEntries.Add(TempList[i]);
			}
			
		}
	}
}
