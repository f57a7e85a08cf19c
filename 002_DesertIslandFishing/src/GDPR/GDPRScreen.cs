/*
 * Shows a scrollable privacy statement with a delete-data button below it. Dragging moves both the
 * text and the button by YOffset through a spring drag. Tapping the button sends a data deletion
 * email for the player.
 */
using DesertIslandFishing.Aquarium.Environment.FishTanks.TankUI.TankViewer.IkeaTankBuy;
using DesertIslandFishing.GeneralUI;
using DesertIslandFishing.PalmPilot.Options;
using SEngine;
using System.Linq;

namespace DesertIslandFishing.GDPR
{
	class GDPRScreen
	{
		float MaxDrag;
		BuyDes buydescription;
		float YOffset;
		SimpleButton GDPRRemove;
		public GDPRScreen()
		{
			buydescription = new BuyDes(GDPRText, false);
			GDPRRemove = new SimpleButton("Delete My Data");
			GDPRRemove.SetBlue();
			SetPositionsOnRotate();
		}

		public void UpdateGDPRScreen(Player player, float DeltaTime)
		{
			// MaxDrag is forced to 350 every frame, so the 1000 set on rotation lasts only until
			// the first update.
			MaxDrag = 350;
			// The spring drag result is added to YOffset, passing -MaxDrag and 0, so the page
			// scrolls upward only.
			YOffset +=
				SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive,
				player.player.touchinput.DragVectorThisFrame.Y,
				50, -MaxDrag, 0, YOffset, true);

			// The hit test uses the same position as the draw, 1000 below the scrolled top, so the
			// two must change together.
			if(GDPRRemove.UpdateSimpleButton(player, new Microsoft.Xna.Framework.Vector2(512, YOffset + 1000) , true))
			{
				// Sends the deletion request email.
				DIFEmailer.SendEmail(player);
			}
		}
		public void DrawGDPRScreen()
		{
			// The text colour is reset to white before every draw.
			buydescription.paragraph.linemaker.SetAllColours(1, 1, 1);
			buydescription.DrawBuyDes(new Microsoft.Xna.Framework.Vector2(0, 50+YOffset), 1);
			GDPRRemove.DrawSimpleButton(new Microsoft.Xna.Framework.Vector2(512, YOffset +1000));
		}
		public void SetPositionsOnRotate()
		{
			buydescription.SetPositionsOnRotate();
			MaxDrag = 1000;
			GDPRRemove.SetPositionsOnRotate(1);
		}


		static string GDPRText = 
"We take your privacy seriously. We consider oursleves GDPR compliant, we store no data related to you unless you log in with Facebook.~~Logging in will store your Unique Facebook number (which does not allow us to know who you are in the real world) along with a unique Selvanex ID that we make.~~We do this so that you can save your progress to the cloud and play with your friends, or link your account with our other games such as The Last Vikings or Tiny Dice Dungeon 2.~~We encrypt all your save data on our server in such a way that even we can't read it. We can only access your Selvanex ID, and your display name (which you can change in the settings).~~If you wish to remove yourself entirely from our servers, you can email us (the email will include your Selvanex ID) and we will be able to erase your data from our servers."
;
	}
}
