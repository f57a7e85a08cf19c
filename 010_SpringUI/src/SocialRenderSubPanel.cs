/*
 * Runs the social sub panel, which shows one page at a time (login, display name, friends list,
 * add friends or friend code). Other code requests a page through the static ChangeSubPanelState,
 * which only records nextState. Update then picks up the request: in landscape it slides the panel
 * off and rebuilds once it is fully off, and in portrait it rebuilds at once. RefreshPanel builds
 * the manager for the new page, or falls back to the login page with a sign-in message when a
 * sign-in or server connection is missing. Update, Draw and SetPositionsOnRotate each dispatch on
 * currentState to that page's manager.
 */
using SEngine;
using SEngine.Player;
using BrasaVel;
using Spring.Comms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Panel;
using Spring.UI.Panel.SubPanel.SocialLoginStatus;
using Spring.UI.Panel.SubPanel.DisplayName;
using Spring.UI.Panel.SubPanel.Friends;
using Spring.UI.Panel.SubPanel.FriendCode;
using Spring.UI.Panel.SubPanel.AddFriendsFromSocial;
using Spring.UI.Panel.SubPanel.MustSignInMessage;
using Spring.UI.Popup;

namespace Spring.UI
{
	internal class SocialRenderSubPanel : PanelBase
	{
		/// <summary>
		/// Static, so every instance shares the same page state; COUNT here means no page, and in
		/// nextState it means no pending request.
		/// </summary>
		private static SubPanelState currentState = SubPanelState.COUNT;
		private static SubPanelState nextState = SubPanelState.COUNT;
		/// <summary>
		/// Makes Update rebuild even when the requested page equals the current one; cleared once
		/// Update acts on the request.
		/// </summary>
		private static bool ForceRefreshPanel = false;
		
		/// <summary>
		/// Value 0 puts the panel at its resting position and Value 1 shifts it right by one
		/// SubPanelWidth.
		/// </summary>
		LerpHandler_Float lerper;
		/// <summary>
		/// True while the panel slides off ahead of a rebuild; Update waits for Value to reach 1
		/// and then calls RefreshPanel.
		/// </summary>
		bool lerpingOff;
		
		/// <summary>
		/// True while a sign-in message overlays the login page.
		/// </summary>
		bool signInMessageActive;
		//Sub panel managers
		SocialLoginStatusManager		loginManager;
		/// <summary>
		/// Only the manager for the page being built is recreated on each refresh; the others keep
		/// whatever instance they last held.
		/// </summary>
		FriendCodePageManager			friendCodeManager;
		DisplayNameManager				displayNameManager;
		FriendsListManager				friendsListManager;
		AddFriendsManager				addFriendsManager;
		SignInMessageManager			signInMessageManager;
		
		/// <summary>
		/// The base panel sits right of the main panel at x = Paddings[2] + MainPanelWidth and y =
		/// Paddings[0], with height equal to the screen height minus the top and bottom paddings.
		/// </summary>
		public SocialRenderSubPanel (SocialManagerMain socialmanager) :
			base("",false,
				 new Vector2(SpringUI_Main.Paddings[2] + SpringUI_Main.MainPanelWidth,
				             SpringUI_Main.Paddings[0]),
				 SpringUI_Main.SubPanelWidth,
				 Sengine.ReferenceScreenRes.Y - SpringUI_Main.Paddings[0] - SpringUI_Main.Paddings[1])
		{
			lerper = new LerpHandler_Float();
			// Starts fully shifted off, so the LerpOn at the end of RefreshPanel slides the first
			// page in.
			lerper.Value = 1.0f;
			
			// Builds the login page right away, so loginManager exists before the first Update or
			// Draw.
			nextState = SubPanelState.SOCIAL_LOGIN;
			RefreshPanel(socialmanager);
			
			lerpingOff = false;
			
			signInMessageActive = false;
		}
		
		/// <summary>
		/// In portrait every request is forced. Otherwise a request for the page already showing is
		/// ignored. The refresh flag is set before the range check, so a state of COUNT or above
		/// raises the flag without queuing a page.
		/// </summary>
		public static void ChangeSubPanelState(SubPanelState state, bool forceChange = false)
		{
			if(!SEngine.Orientation.IsLandscape)
			{
				forceChange = true;
			}
			
			if(!forceChange && state == currentState)
			{
				return;
			}
			
			ForceRefreshPanel = true;
			
			if (state >= SubPanelState.COUNT)
			{
				return;
			}
			
			nextState = state;
		}
		
		public SubPanelState GetState()
		{
			return currentState;
		}
		
		/// <summary>
		/// Runs the same slide as LerpOff but leaves lerpingOff false, so finishing the slide does
		/// not trigger a rebuild.
		/// </summary>
		public void Hide()
		{
			lerper.SetLerp(false,0f,1.0f,3.0f,false);
		}
		
		private void LerpOff()
		{
			lerper.SetLerp(false,0f,1.0f,3.0f,false);
			lerpingOff = true;
		}
		
		private void LerpOn()
		{
			lerper.SetLerp(false,1.0f,0f,3.0f,false);
			lerpingOff = false;
		}
		
		/// <summary>
		/// Consumes the pending state. Any page other than login needs a sign-in: add friends needs
		/// Facebook specifically, and the rest need either the platform's best social type or
		/// Facebook. For example, a request for ADD_FRIENDS_LIST while signed in only to the
		/// platform service shows the message and the login page. Otherwise, a missing server
		/// connection also falls back to the login page, unless DebugFlags.SkipServer is set.
		/// </summary>
		private void RefreshPanel(SocialManagerMain socialmanager)
		{
			currentState = nextState;
			nextState = SubPanelState.COUNT;
			signInMessageActive = false;
			
			bool mustSignInMessageMode = false;
			if(currentState != SubPanelState.SOCIAL_LOGIN)
			{
				SocialType bestPlatformType = SocialManagerMain.GetBestSocialTypeForThisPlatform();
				
				bool isSignedInToBestSocial;
				// Only the out flag is used; the returned pair is discarded.
				socialmanager.GetUser().GetThisSocialPair(bestPlatformType, out isSignedInToBestSocial);
				
				bool isSignedInToFacebook;
				socialmanager.GetUser().GetThisSocialPair(SocialType.Facebook, out isSignedInToFacebook);
				
				if(currentState == SubPanelState.ADD_FRIENDS_LIST)
				{
					if(!socialmanager.GetIsSignedIn(SocialType.Facebook))
					{
						mustSignInMessageMode = true;
					}
				}
				else if(!isSignedInToBestSocial && !isSignedInToFacebook)
				{
					mustSignInMessageMode = true;
				}
			}
			
			if(mustSignInMessageMode)
			{
				// The message is told which page was requested, but currentState is switched to
				// SOCIAL_LOGIN so Update and Draw run the login page beneath it. The second
				// argument is false here and true in the missing-server branch.
				signInMessageManager = new SignInMessageManager(currentState, false, this);
				signInMessageActive = true;
				loginManager = new SocialLoginStatusManager(socialmanager, this);
				currentState = SubPanelState.SOCIAL_LOGIN;
			}
			else if(currentState != SubPanelState.SOCIAL_LOGIN &&
			        !SpringCommManager.Singleton.ConnectedToServer &&
			        !DebugFlags.SkipServer
			        )
			{
				signInMessageManager = new SignInMessageManager(currentState, true, this);
				signInMessageActive = true;
				loginManager = new SocialLoginStatusManager(socialmanager, this);
				currentState = SubPanelState.SOCIAL_LOGIN;
			}
			else
			{
				switch (currentState)
				{
					case SubPanelState.SOCIAL_LOGIN:
						loginManager = new SocialLoginStatusManager(socialmanager, this);
						break;
					case SubPanelState.DISPLAY_NAME:
						displayNameManager = new DisplayNameManager(socialmanager.GetUser(), this);
						break;
					case SubPanelState.FRIENDS_LIST:
						friendsListManager = new FriendsListManager(socialmanager.GetUser(), this);
						break;
					case SubPanelState.ADD_FRIENDS_LIST:
						addFriendsManager = new AddFriendsManager(socialmanager, this);
						break;
					case SubPanelState.FRIEND_CODE:
						friendCodeManager = new FriendCodePageManager(socialmanager,this);
						break;
					default:
						break;
				}
			}
			
			// Lays out the new page for the current orientation, then starts sliding it back in.
			SetPositionsOnRotate();
			LerpOn();
		}

		/// <summary>
		/// Advances the slide first, so this frame's offset and the slide-off check use the updated
		/// Value.
		/// </summary>
		public void UpdateSocialRenderSubPanel(Player player,
		                                       SocialManagerMain socialmanager,
		                                       float DeltaTime,
		                                       Vector2 portraitOffset,
		                                       ref bool backButtonPressed)
		{
			lerper.UpdateLerpHandler(DeltaTime);
			bool exit = false;
			if(!SEngine.Orientation.IsLandscape)
			{
				// In portrait the sub panel is laid out one reference screen width to the right of
				// portraitOffset.
				portraitOffset.X += Sengine.ReferenceScreenRes.X;
			}
			
			// A pending change is only acted on while the panel is not already sliding off, so
			// repeated requests do not restart the slide.
			if(!lerpingOff)
			{
				if (nextState != SubPanelState.COUNT &&
				    (
				     	nextState != currentState ||
				     	ForceRefreshPanel
				    )
				    )
				{
					if(SEngine.Orientation.IsLandscape)
					{
						LerpOff();
					}
					else
					{
						RefreshPanel(socialmanager);
					}
					
					ForceRefreshPanel = false;
				}
			}
			
			// The rebuild waits until Value is exactly 1.0, and RefreshPanel's LerpOn then clears
			// lerpingOff.
			if(lerpingOff && SEngine.Orientation.IsLandscape && lerper.Value == 1.0f)
			{
				RefreshPanel(socialmanager);
			}
			
			// The horizontal shift is Value times SubPanelWidth. For example, a Value of 0.5 with
			// a width of 400 moves the panel 200 right.
			Vector2 Offset = new Vector2(lerper.Value * SpringUI_Main.SubPanelWidth,0f) + portraitOffset;
			
			UpdatePanel(player,DeltaTime,Offset,out exit,ref backButtonPressed);
			
			// While a popup is showing, the base panel still updates but the page managers get no
			// input and the exit check is skipped.
			if(PopupQueueManager.Singleton.PopupActive())
			{
				return;
			}
			
			switch (currentState)
			{
				case SubPanelState.SOCIAL_LOGIN:
					// The message takes input until its slide completes; after that the login page
					// underneath takes over.
					if(signInMessageActive)
					{
						bool closeMessagePressed = false;
						signInMessageManager.UpdateSignInMessageManager(player,
						                                                DeltaTime,
						                                                Offset,
						                                                ref exit,
						                                                out closeMessagePressed);
						
						if(signInMessageManager.LerpComplete())
						{
							signInMessageActive = false;
						}
					}
					else
					{
						loginManager.UpdateSocialLoginStatusManager(player,
						                                            socialmanager,
						                                            this,
						                                            DeltaTime,
						                                            Offset,
						                                            ref exit);
					}
					
					break;
				case SubPanelState.DISPLAY_NAME:
					displayNameManager.UpdateDisplayNameManager(player,
						                                         socialmanager,
						                                         this,
						                                         DeltaTime,
						                                         Offset,
						                                         ref exit);
					break;
				case SubPanelState.FRIENDS_LIST:
					friendsListManager.UpdateFriendsListManager(player,
						                                         socialmanager,
						                                         this,
						                                         DeltaTime,
						                                         Offset,
						                                         ref exit);
					break;
				case SubPanelState.ADD_FRIENDS_LIST:
					addFriendsManager.UpdateAddFriendsManager(player,
						                                      socialmanager,
						                                      this,
						                                      DeltaTime,
						                                      Offset,
						                                      ref exit);
					break;
				case SubPanelState.FRIEND_CODE:
					friendCodeManager.UpdateFriendCodePageManager(player,
						                                          socialmanager,
						                                          this,
						                                          DeltaTime,
						                                          Offset,
						                                          ref exit);
					break;
				default:
					break;
			}
			
			// Exiting a page returns to the login page in landscape and passes COUNT in portrait.
			if(exit)
			{
				if(SEngine.Orientation.IsLandscape)
				{
					SpringUI_Main.Instance.ChangeState(SubPanelState.SOCIAL_LOGIN, false);
				}
				else
				{
					SpringUI_Main.Instance.ChangeState(SubPanelState.COUNT, false);
				}
			}
		}

		public void DrawSocialRenderSubPanel(SpriteBatch spritebatch,
											SpringFont springfont,
											Texture2D TRCSpriteSheet,
		                                    Vector2 portraitOffset)
		{
			// Uses the same portrait shift and slide offset as Update, so drawing matches where
			// input was handled.
			if(!SEngine.Orientation.IsLandscape)
			{
				portraitOffset.X += Sengine.ReferenceScreenRes.X;
			}
			
			Vector2 Offset = new Vector2(lerper.Value * SpringUI_Main.SubPanelWidth,0f) + portraitOffset;
			
			// The frame is drawn first and the header last, so the header sits on top of the page
			// content.
			DrawPanelFrame(Offset, spritebatch);
			
			switch (currentState)
			{
				case SubPanelState.SOCIAL_LOGIN:
					Vector2 tempOffset = Offset;
					
					if(signInMessageActive)
					{
						signInMessageManager.DrawSignInMessageManager(tempOffset,
						                                              springfont,
						                                              spritebatch);
						
						// Pushes the login page away by the part of the message's slide that
						// remains: by screen size times (1 - Value), downward in landscape and
						// rightward in portrait. At Value 1 there is no shift, and at Value 0 the
						// push is a full screen.
						if (SEngine.Orientation.IsLandscape)
						{
							tempOffset.Y += Sengine.ReferenceScreenRes.Y * (1 - signInMessageManager.lerper.Value);
						}
						else
						{
							tempOffset.X += Sengine.ReferenceScreenRes.X * (1 - signInMessageManager.lerper.Value);
						}
					}
					
					loginManager.DrawSocialLoginStatusManager(tempOffset,
					                                          TRCSpriteSheet,
					                                          springfont,
					                                          spritebatch,
					                                          this);
					break;
				case SubPanelState.DISPLAY_NAME:
					displayNameManager.DrawDisplayNameManager(Offset,
					                                          springfont,
					                                          spritebatch,
					                                          this);
					break;
				case SubPanelState.FRIENDS_LIST:
					friendsListManager.DrawFriendsListManager(Offset,
					                                          springfont,
					                                          spritebatch,
					                                          this);
					break;
				case SubPanelState.ADD_FRIENDS_LIST:
					addFriendsManager.DrawAddFriendsManager(Offset,
					                                     springfont,
					                                     spritebatch,
					                                     this);
					break;
				case SubPanelState.FRIEND_CODE:
					friendCodeManager.DrawFriendCodePageManager(Offset,
					                                            TRCSpriteSheet,
					                                            springfont,
					                                            spritebatch);
					break;
				default:
					break;
			}
			
			DrawPanelHeader(Offset, springfont, spritebatch);
		}
		
		/// <summary>
		/// In landscape the panel sits after the main panel, at MainPanelWidth + Paddings[2]. In
		/// portrait only the side padding is used, because Update and Draw add the screen-width
		/// shift themselves. The active page's manager then re-lays out against the new panel
		/// bounds.
		/// </summary>
		public void SetPositionsOnRotate()
		{
			Vector2 buffer = Vector2.Zero;
			
			if(SEngine.Orientation.IsLandscape)
			{
				buffer.X = SpringUI_Main.MainPanelWidth + SpringUI_Main.Paddings[2];
				buffer.Y = SpringUI_Main.Paddings[0];
			}
			else
			{
				buffer.X = SpringUI_Main.Paddings[2];
				buffer.Y = SpringUI_Main.Paddings[0];
			}
			
			SetPositionsOnRotate(buffer,
				                 SpringUI_Main.SubPanelWidth,
				                 Sengine.ReferenceScreenRes.Y - SpringUI_Main.Paddings[0] - SpringUI_Main.Paddings[1]);
			
			switch (currentState)
			{
				case SubPanelState.SOCIAL_LOGIN:
					loginManager.SetPositionsOnRotate(this);
					break;
				case SubPanelState.DISPLAY_NAME:
					displayNameManager.SetPositionsOnRotate(this);
					break;
				case SubPanelState.FRIENDS_LIST:
					friendsListManager.SetPositionsOnRotate();
					break;
				case SubPanelState.ADD_FRIENDS_LIST:
					addFriendsManager.SetPositionsOnRotate(this);
					break;
				case SubPanelState.FRIEND_CODE:
					friendCodeManager.SetPositionsOnRotate(this);
					break;
				case SubPanelState.SIGN_IN_MESSAGE:
					signInMessageManager.SetPositionsOnRotate(this);
					break;
				default:
					break;
			}
		}
	}
}
