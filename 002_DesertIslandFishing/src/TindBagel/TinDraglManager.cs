/*
 * Runs the tin-card swipe sequence. It rolls a list of fish drops, shows them as a stack of two
 * TindCards under a THeading, and moves through the list as Tindrag reports finished swipes. Each
 * update re-lays out on rotation, advances the slide-in lerp, lets Tindrag handle swipes once the
 * slide-in is done, then updates the top card and feeds its presses back into Tindrag. After a
 * right swipe finishes, the stack slides out and the update returns the drop at the index given by
 * the number of swipes done.
 */
using DesertIslandFishing.FishingGameMode.GameController.CatchingMechanic.CatchCalculator;
using DesertIslandFishing.FishingGameMode.TindDragMode.TindHead;
using DesertIslandFishing.TindBagel;
using DesertIslandFishing.Tutorials.Individual;
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using SEngine;

namespace DesertIslandFishing.TindBagel
{
	internal class TinDraglManager
	{
		/// <summary>
		/// Keeps rolling drops until at least three exist and the latest is either not foil or a
		/// foil the player can catch. Example: if the third drop is a foil the player cannot catch
		/// and the fourth is not foil, four drops are made. The first two drops fill the top and
		/// back cards.
		/// </summary>
		public TinDraglManager(Player player)
		{
			this.fishdrops = new List<FishDrop>();
			bool flag = false;
			int num = 0;
			bool newFishThisRoll = false;
			while (!flag)
			{
				FishDrop fishDrop = new FishDrop(player, player.fishdata, player.livestats.CurrentDepth, this.fishdrops.Count, ref newFishThisRoll, true);
				this.fishdrops.Add(fishDrop);
				num++;
				if (num >= 3)
				{
					if (fishDrop.fish.IsFoil)
					{
						DesertIslandFishing.FishingGameMode.TindDragMode.TinCardContents.BaitManager baitManager = new DesertIslandFishing.FishingGameMode.TindDragMode.TinCardContents.BaitManager(fishDrop.fish.THisFishIndex, player, true);
						if (baitManager.CanCatchThisFoil)
						{
							flag = true;
						}
					}
					else
					{
						flag = true;
					}
				}
			}
			this.SwipesDone = 0;
			this.CardsLeft = this.fishdrops.Count;
			this.tinddragscards = new List<TindCard>();
			this.tinddragscards.Add(new TindCard());
			this.tinddragscards.Add(new TindCard());
			this.tindrag = new Tindrag();
			this.theading = new THeading(this.CardsLeft);
			this.CardCounter = 1;
			bool flag2 = false;
			this.tinddragscards[0].SetNewFish(this.fishdrops[0], player,false, out flag2);
			this.tinddragscards[1].SetNewFish(this.fishdrops[1], player, false, out flag2);
			this.OneCardRemaining = false;
			this.lerper = new LerpHandler_Float();
			// Slide-in from -1 to 0. The card stack is offset by the value times 812, and the
			// heading by the value times 512.
			this.lerper.SetLerp(true, -1f, 0f, 3f, false);
			TindCard.watchforcashrenderer.ForceOff();
			this.SetPositionsOnRotate();
		}

		/// <summary>
		/// Returns true only on the frame the exit lerp reaches its target, writing the drop at
		/// index SwipesDone to fishdrop; every other frame returns false. While the cards are
		/// blocked, only the rotation layout runs and everything else is frozen.
		/// </summary>
		public bool UpdateTinDraglManager(Player player, float DeltaTime, ref FishDrop fishdrop)
		{
			if (Orientation.RotationFlippedThisFrame)
			{
				this.SetPositionsOnRotate();
			}
			if (ACtivateTinderCard.BlockTheCards)
			{
				return false;
			}
			this.lerper.UpdateLerpHandler(DeltaTime);
			this.theading.UpdateTHeading(player, DeltaTime);
			bool flag = false;
			if (this.lerper.Value == 0f)
			{
				// Swipes are only read once the slide-in lerp has reached exactly 0.
				if (this.tindrag.UpdateTindrag(player, DeltaTime, out flag, this.IsFInalSwipeWaitingToEnd))
				{
					if (this.IsFInalSwipeWaitingToEnd)
					{
						// A finished swipe, once a right swipe has been flagged, starts the exit
						// instead of advancing to the next card.
						this.STartExit();
					}
					else if (this.CardsLeft > 0)
					{
						this.SwipesDone++;
						// The back card moves to the top, and a new card for the next drop is made
						// behind it; the last drop's card is given true. When no drops are left,
						// one card remains and only right swipes are allowed. Example: with 3
						// drops, the first swipe makes CardCounter 2 and loads drop 2 as the last
						// card; the second swipe makes it 3, leaving one card.
						tinddragscards[0] = tinddragscards[1];
						this.CardCounter++;
						if (this.CardCounter < this.fishdrops.Count)
						{
							this.tinddragscards[1] = new TindCard();
							bool flag2 = false;
							tinddragscards[1].SetNewFish(fishdrops[CardCounter], player,
								this.CardCounter >= this.fishdrops.Count - 1, out flag2);
							this.tinddragscards[1].SetPositionsOnRotate();
						}
						else
						{
							this.OneCardRemaining = true;
						}
						this.CardsLeft--;
						this.theading.SetCards(this.CardsLeft, false);
						if (this.OneCardRemaining)
						{
							this.tinddragscards[0].SetSwipeRightOnly();
							this.tindrag.SetSwipeRightOnly();
						}
					}
					if (tinddragscards[0].HasNoLeftSwipe)
					{
						tindrag.SetSwipeLefttOnly(true);
					}
					else
					{
						tindrag.SetSwipeLefttOnly(false);
					}
				}
				// The top card's left-swipe lock is copied to Tindrag on every frame after the
				// slide-in, not only after a swipe.
				if (tinddragscards[0].HasNoLeftSwipe)
				{
					tindrag.SetSwipeLefttOnly(true);
				}
				else
				{
					tindrag.SetSwipeLefttOnly(false);
				}
			}
			// Any right swipe started this frame, whether by drag or by button, marks the next
			// finished swipe as the final one.
			if (flag)
			{
				this.IsFInalSwipeWaitingToEnd = true;
			}
			bool flag3;
			bool flag4;
			bool flag5;
			bool flag6;
			// Of the four outputs, the first triggers a right auto-swipe, the second commits the
			// card to a left swipe, and the last two, along with the drag sign, pick the side of
			// the white flash.
			this.tinddragscards[0].UpdateTindCard(player, this.tindrag.XDragLength, new Vector2(0f, this.lerper.Value * 812f), out flag3, out flag4, DeltaTime, out flag5, out flag6);
			if (flag5 || this.tindrag.XDragLength > 0f)
			{
				this.tinddragscards[0].FlashWhite(true);
			}
			else if (flag6 || this.tindrag.XDragLength < 0f)
			{
				this.tinddragscards[0].FlashWhite(false);
			}
			if (flag3)
			{
				this.tindrag.AutoSwipe(true);
			}
			else if (flag4)
			{
				this.tinddragscards[0].CommitToSwipe();
				this.tindrag.AutoSwipe(false);
			}
			// While exiting, the lerp is advanced a second time this frame, so the slide-out moves
			// at twice the per-frame rate.
			if (this.Exiting)
			{
				this.lerper.UpdateLerpHandler(DeltaTime);
				if (this.lerper.Value == this.lerper.TargetValue)
				{
					// SwipesDone counts only the swipes that moved to a new card, so it indexes
					// the drop on the top card that was swiped right.
					fishdrop = this.fishdrops[this.SwipesDone];
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The exit slides from 0 to -1; when the chosen drop is the last one, it starts at -0.98
		/// instead.
		/// </summary>
		private void STartExit()
		{
			if (!this.Exiting)
			{
				this.Exiting = true;
				this.lerper = new LerpHandler_Float();
				this.lerper.SetLerp(true, 0f, -1f, 3f, false);
				if (this.SwipesDone == this.fishdrops.Count - 1)
				{
					this.lerper.SetLerp(true, -0.98f, -1f, 3f, false);
				}
			}
		}

		/// <summary>
		/// The back card is drawn first and the top card, with the live drag, is drawn after it so
		/// it overlaps.
		/// </summary>
		public void DrawTinDraglManager()
		{
			if (ACtivateTinderCard.BlockTheCards)
			{
				return;
			}
			Vector2 vector = new Vector2(0f, this.lerper.Value * 812f);
			this.theading.DrawTHeading(vector);
			if (!this.OneCardRemaining)
			{
				this.tinddragscards[1].DrawTindCard(0f, vector,false);
			}
			this.tinddragscards[0].DrawTindCard(this.tindrag.XDragLength, vector,false);
		}

		private void SetPositionsOnRotate()
		{
			this.theading.SetPositionsOnRotate();
			for (int i = 0; i < this.tinddragscards.Count; i++)
			{
				this.tinddragscards[i].SetPositionsOnRotate();
			}
		}

		private Tindrag tindrag;

		private List<TindCard> tinddragscards;

		private THeading theading;

		private int CardsLeft;

		private List<FishDrop> fishdrops;

		private int CardCounter;

		private bool OneCardRemaining;

		private bool IsFInalSwipeWaitingToEnd;

		private LerpHandler_Float lerper;

		private bool Exiting;

		private int SwipesDone;
	}
}
