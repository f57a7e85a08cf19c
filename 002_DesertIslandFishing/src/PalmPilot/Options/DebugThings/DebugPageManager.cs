/*
 * Shows a fixed column of four blue debug buttons under the shared subpage, which is drawn on top.
 * Updates only forward to the subpage and return its result. The layout is rebuilt on rotation.
 */
using System.Collections.Generic;
using DesertIslandFishing.GeneralUI;
using SEngine.DataTypes;
using Microsoft.Xna.Framework;
using DeviceStuff = DesertIslandFishing.GeneralUI.DeviceStuff;

namespace DesertIslandFishing.PalmPilot.Options.DebugThings
{
	class DebugPageManager
	{
		private SubPageBase subpage;
		
		private  List<SimpleButton> buttons;
		
		public DebugPageManager(Player player)
		{
			subpage=new SubPageBase(player,OptionsTState.Debug);
			
			buttons=new  List<SimpleButton>();
			
			buttons.Add(new SimpleButton("UNLOCK ALL FISH"));
			buttons.Add(new SimpleButton("GET PEARLS AND CASH"));
			buttons.Add(new SimpleButton("UNLOCK ALL HEROES"));
			buttons.Add(new SimpleButton("INTERSTITIALS"));
			
			for(int i=0; i<buttons.Count;i++)
			{
				
				buttons[i].SetWidth(400);
				buttons[i].SetBlue();
				
			}
			
			SetPositionsOnRotate();
		}
		
		public bool UpdateDebugPageManager(Player player, float DeltaTime, Vector2 Offset)
		{
			return subpage.UpdateSubPageBase(player,DeltaTime,Offset);
		}
		
		public void DrawDebugPageManager(Vector2 Offset)
		{
			for(int i=0; i<buttons.Count;i++)
			{
			  buttons[i].DrawSimpleButton(Offset);
			}
			
			subpage.DrawSubPageBase(Offset);
		}
		
		public void SetPositionsOnRotate()
		{
			// Buttons are centred at x 512 and stacked 90 apart, starting 100 below the top space.
			// With a top space of 0 they sit at 100, 190, 280 and 370.
			float StartY=DeviceStuff.MobileDeviceFrame.TopSpace + 100;
			
			float spacer=90f;
			
			for(int i=0; i<buttons.Count;i++)
			{
				// Each button's own rotation layout runs before its location is assigned, so the
				// location set here comes last.
				buttons[i].SetPositionsOnRotate(1);
				
				buttons[i].vLocation=new Vector2(512,StartY);
				
				StartY+=spacer;
			}
			
			subpage.SetPositionsOnRotate();
		}
	}
}
