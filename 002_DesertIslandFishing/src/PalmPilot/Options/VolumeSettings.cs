/*
 * Holds a music volume button and a sound-effects volume button on a subpage. Update and draw
 * visit both buttons and then the subpage, and the subpage's update result is returned. Button
 * positions are set only in SetPositionsOnRotate.
 */
using SEngine.DataTypes;
using Microsoft.Xna.Framework;
using SEngine;

namespace DesertIslandFishing.PalmPilot.Options
{
	class VolumeSettings
	{
		private VolumeButton musicvolume;
		private VolumeButton SFXVolume;
		private SubPageBase subpage;
		
		public VolumeSettings (Player player)
		{
			musicvolume=new VolumeButton(true);
			SFXVolume=new VolumeButton(false);
			
			musicvolume.SetDelay(0f);
			// Staggers the second button's delay by 0.1 after the first.
			SFXVolume.SetDelay(0.1f);
			
			subpage=new SubPageBase(player,OptionsTState.Volume);
			
		}
		
		public bool UpdateVolumeSettings(Player player, float DeltaTime, Vector2 Offset)
		{
			musicvolume.UpdateVolumeButton(player,DeltaTime,Offset);
			SFXVolume.UpdateVolumeButton(player,DeltaTime,Offset);
			return subpage.UpdateSubPageBase(player,DeltaTime,Offset);
		}
		
		public void DrawVolumeSettings(Vector2 Offset)
		{
			musicvolume.DrawVolumeButton(Offset);
			
			SFXVolume.DrawVolumeButton(Offset);
			
			subpage.DrawSubPageBase(Offset);
		}
		
		public void SetPositionsOnRotate()
		{
			musicvolume.SetPositionsOnRotate();
			SFXVolume.SetPositionsOnRotate();
			
			musicvolume.Location=new Vector2(300,400);
			// Mirrors the music button about x 512: 1024 - 300 puts sound effects at x 724, at the
			// same y of 400.
			SFXVolume.Location=new Vector2(1024f-musicvolume.Location.X,musicvolume.Location.Y);
			
			subpage.SetPositionsOnRotate();
			
		}
	}
}
