/*
 * Thin wrapper that owns one MainPanelManager, created in the constructor. It forwards update,
 * draw and rotation calls to that manager unchanged. The draw call passes the offset first and
 * reorders the font and sprite batch arguments to match the manager's signature.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Panel.MainPanel;
using BrasaVel;
using SEngine;
using SEngine.Player;

namespace Spring.UI
{
	internal class SocialRenderMainPanel
	{
		MainPanelManager		mainPanelManager;
		
		public SocialRenderMainPanel()
		{
			mainPanelManager = new MainPanelManager();
		}
		
		public void UpdateSocialRenderMainPanel(Player player,
		                                        SocialManagerMain socialmanager,
		                                        float DeltaTime,
		                                        Vector2 portraitOffset,
		                                        out bool exit,
		                                        ref bool backButtonPressed)
		{
			mainPanelManager.UpdateMainPanelManager(player,socialmanager,DeltaTime,portraitOffset,out exit,ref backButtonPressed);
		}
		
		public void DrawSocialRenderMainPanel(SpriteBatch spriteBatch,SpringFont springFont, Vector2 portraitOffset)
		{
			mainPanelManager.DrawMainPanelManager(portraitOffset,springFont,spriteBatch);
		}
		
		public void SetPositionsOnRotate()
		{
			mainPanelManager.SetPositionsOnRotate();
		}
	}
}
