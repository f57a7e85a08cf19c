/*
 * Shows one tappable icon for each social account the player has (Facebook and the platform's
 * preferred service), plus a back button, and reports which account was tapped. Icons are shifted
 * horizontally by the lerper's value times 1024, on top of a fixed 1024 shift. The picked
 * SocialType is returned to the caller, which switches screens when it is not None.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using Spring.Comms;

namespace DesertIslandFishing.PalmPilot.AddFriendsFromSocial.SourcePicker
{
	class SourcePickerManager
	{
		private bool HasLocalPlatformAccount;
		private bool HasFaceBook;

		private List<DesertIslandFishing.PalmPilot.Friends.SocialSigninSTatuses.SocialIcon> icons;

		private LerpHandler_Float lerper;
		private DesertIslandFishing.PalmPilot.Friends.BackButtonAndHeading backandheading;

		public SourcePickerManager(Player player)
		{
			lerper = new LerpHandler_Float();
			lerper.SetLerp(true, 1, 0, 3, false);
			icons = new List<Friends.SocialSigninSTatuses.SocialIcon>();
			// Icons are added only for accounts the player has, so the list can hold zero, one or
			// two icons.
			if (player.socialmanager.HasThisSocialType(SocialType.Facebook))
			{
				HasFaceBook = true;
				icons.Add(new PalmPilot.Friends.SocialSigninSTatuses.SocialIcon(SocialType.Facebook, player));
			}
			if (player.socialmanager.HasThisSocialType(BrasaVel.SocialManagerMain.GetBestSocialTypeForThisPlatform()))
			{
				HasLocalPlatformAccount = true;
				icons.Add(new PalmPilot.Friends.SocialSigninSTatuses.SocialIcon(BrasaVel.SocialManagerMain.GetBestSocialTypeForThisPlatform(), player));
			}
			backandheading = new PalmPilot.Friends.BackButtonAndHeading(PalmPilot.Friends.PartyScreenState.AddFriendPickSource);

		}
		public SocialType UpdateSourcePickerManager(float DeltaTime, Vector2 Offset, Player player, out bool	GoBack)
		{
			SocialType sourcetype = SocialType.None;
			lerper.UpdateLerpHandler(DeltaTime);
			Offset.X += 1024;
			// For example, a lerp value of 0.5 puts the icons 512 units further right than a value
			// of 0 does.
			Offset.X += (lerper.Value * 1024);
			for (int i = 0; i < icons.Count; i++)
			{
				if (icons[i].UpdateSocialIcon(player, DeltaTime, Offset))
				{
					sourcetype = icons[i].socialtype;
				}
			}

			GoBack = backandheading.UpdateBackButtonAndHeading(player, Offset);

			return sourcetype;
		}
		public void DrawSourcePickerManager(Vector2 Offset)
		{
			Offset.X += 1024;
			backandheading.DrawBackButtonAndHeading(Offset);
			Offset.X += (lerper.Value * 1024);

			for (int i = 0; i < icons.Count; i++)
			{
				icons[i].DrawSocialIcon( Offset);
			}
		}
		public void SetPositionsOnRotate()
		{
			for (int i=0;i<icons.Count;i++)
			{
				icons[i].SetPositinsOnRotate();
				// Icons stack down the centre 200 units apart: icon 0 sits at TopSpace +
				// TaskBarHeight + 200, icon 1 at TopSpace + TaskBarHeight + 400.
				icons[i].vLocation = new Vector2(512, GeneralUI.DeviceStuff.MobileDeviceFrame.TopSpace + GeneralUI.DeviceStuff.MobileDeviceFrame.TaskBarHeight + 200 + (i * 200));
			}
			backandheading.SetPositionsOnRotate();
		}
	}
}
