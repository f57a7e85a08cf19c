/*
 * Builds and runs one product tile in a tackle-box row: frame, picture, name and price text, plus
 * an optional status icon, rarity stars, tutorial arrow and exclamation icon. The owner picks one
 * SetUpFor* call to create the text block. That call must come before UpdateProductManager,
 * SetExpert with a premium product and DisableName, which use the block without a null check.
 * SetPositionsOnRotate lays the tile out by its slot index. Each frame UpdateProductManager
 * reports a press that the row can act on, while DrawProductManager layers the parts in a fixed
 * order.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using DesertIslandFishing.HookBait;
using DesertIslandFishing.PlayerDir;
using DesertIslandFishing.Rods;
using DesertIslandFishing.PlayerDir.HeroData;
using SEngine.Rendering;

namespace DesertIslandFishing.TackleBox.RowContainer.Products
{
	class ProductManager
	{
        private ProductImage productimage;


        public ProductFrame productframe;
		public Vector2 Location;
		private int Index;
		public float Height;

		private ProductTextBlock TextBlock;
		public int IndexFromPlayerStuff;


        private ProductPage.PortaritStatus.PortraitStatusManager portraitstatus;
		/// <summary>
		/// Set by CheckStatus; guards every use of portraitstatus.
		/// </summary>
		bool usingstatus;


		Vector2 StarsOffset;
		bool UsingSTARS;
		ItemEntry.StarLine stars;
		private float XCentre;

		/// <summary>
		/// Set by SetDesabled; UpdateProductManager then reports no press for this tile.
		/// </summary>
		bool BlockTap;

		GeneralUI.TutorialArrow arrow;

		bool SelectedWithController;
		bool MouseOver;

		/// <summary>
		/// One exclamation icon shared by every ProductManager and created by the first
		/// constructor. Each tile that uses it updates and repositions this same object.
		/// </summary>
		static GeneralUI.GameHUD.ExclaimIcon exclaim;
		bool UsingExclaim;

		public ProductManager(Rectangle rectangle, Texture2D texture, int _IndexForPosition, int EntryIndexFromPlaterStuffArray)
		{
			UsingExclaim = false;
			IndexFromPlayerStuff = EntryIndexFromPlaterStuffArray;
			Index = _IndexForPosition;
			productimage = new ProductImage(rectangle, texture);
			productframe = new ProductFrame();

			BlockTap = false;

			if(exclaim == null)
			{
				exclaim = new GeneralUI.GameHUD.ExclaimIcon(); 
			}
		}

		public void SetExpert(bool IsPremium, int ProductIndex, ProductType producttype)
		{

			productframe.SetExpert(IsPremium);

			if (IsPremium)
			{
				TextBlock.SetPremium(ProductIndex, producttype);
			}
		}

		public void SelectWithCOntroller(bool _Selected)
		{
			SelectedWithController = _Selected;
		}

		public void SetDesabled()
		{
			BlockTap = true;
			productimage.SetAllColours(0.3f, 0.3f, 0.3f);
			productimage.SetAlpha(0.7f);

			productframe.SetAllColours(0.4f, 0.4f, 0.4f);
		}


		public void SetTutorialArrow()
		{
			arrow = new GeneralUI.TutorialArrow(false, false);

			SetArrowOnRotate();
		}


		public void SetUseExcalaim(bool Use = true)
		{
			UsingExclaim = Use;
		}


		public void SetUpStars(int Rarity, int RarityBonus = -1)
		{
			// Integer division: rarity 12 gives 2 stars and a bonus of 7 gives 1. A bonus below 5
			// becomes 0, while -1 is passed through unchanged.
			int Stars = Rarity / 5;

			if (RarityBonus != -1)
			{
				RarityBonus = RarityBonus / 5;
			}

			stars = new ItemEntry.StarLine(Stars, RarityBonus);
			UsingSTARS = true;
		}

		
		

		public void CheckCountOnSellFish(ProductType type, Player player)
		{
			if(portraitstatus != null)
			{
				portraitstatus.CheckCountOnSellFish(type, player, IndexFromPlayerStuff);
			}
		}

		/// <summary>
		/// Each call builds a new status from the current inventory, replacing the previous one.
		/// </summary>
		public void CheckStatus(ProductType type, Player player)
		{
			usingstatus = true;
			portraitstatus = new ProductPage.PortaritStatus.PortraitStatusManager(type, player, IndexFromPlayerStuff);
		}

		
		public void DisableName()
		{
			TextBlock.DisableName();
		}
		public void SetLocked()
		{
			productimage.SetLocked();
		}

		public void SetUpForShop(HookBaitEntry hookbaitentry, Player player)
		{
			TextBlock = new ProductTextBlock(hookbaitentry, player);
		}
		public void SetUpForFishListing(CollectionEntry thisfish, Player player)
		{
			TextBlock = new ProductTextBlock(thisfish, player);

		}
		public void SetUpForRodInShop(RodStatus rodstatus, Player player, out bool ThisRodHasBeenFullyUpgraded)
		{

			// The exclaim is cleared first and only turned back on when the upgrade below is
			// affordable and allowed.
			SetUseExcalaim(false);

			TextBlock = new ProductTextBlock(rodstatus, player, out ThisRodHasBeenFullyUpgraded);

			int HeroLevel = player.herocontainer.GetLevelLevelForBarDisplay(player.herocontainer.GetSelectedHero(), true);
			int PlayerCoins = player.inventory.GetCoins(true);

			// This second call writes the out value again, so the caller sees the result of this
			// lookup.
			int CostForThisRodUpgrade = RodData.GetCostForNextUpgrade(rodstatus, out ThisRodHasBeenFullyUpgraded);


			// Needs enough coins for the next upgrade, a rod not yet fully upgraded, and a hero
			// level strictly above the rod's requirement; with ReqLevel 5, a level-5 hero gets no
			// exclaim.
			if (PlayerCoins >= CostForThisRodUpgrade && !ThisRodHasBeenFullyUpgraded && HeroLevel > RodData.rod_entries[(int)rodstatus.thisroddtype].ReqLevel)
			{
				SetUseExcalaim(true);
            }
        }

		public bool CheckVerticalTouch(Vector2 HorizontalOffset, float YTouch)
		{

			return productframe.CheckverticalTouch(Location + HorizontalOffset, YTouch);
			
		}

		public bool UpdateProductManager(float DeltaTime, Player player, Vector2 HorizontalOffset)
		{
			TextBlock.UpdateProductTextBlock(player, DeltaTime);

			// MouseOver is updated by the frame and later picks the hover highlight in the draw.
			bool ReturnThis = productframe.UpdateProductFrame(player, Location + HorizontalOffset, ref MouseOver);




			// Controller confirm counts as a press only for the tile selected with the controller.
			if(SelectedWithController && player.inputmap.ConfirmPressed)
			{
				ReturnThis = true;
            }


			if(arrow != null)
			{
				arrow.UpdateTutorialArrow(DeltaTime);
            }

			if(UsingExclaim)
			{
				exclaim.UpdateExclaimIcon(DeltaTime);
			}



			// A disabled tile still updates its animations but never reports a press.
			if (ReturnThis && BlockTap)
			{
				return false;
			}


			return ReturnThis;
		}

		public bool CheckForReleaseTaps(Vector2 Offste, Player player, bool IgnoreDragLength)
		{
			return productframe.CheckForReleaseTaps(Offste + Location, player, ref MouseOver, IgnoreDragLength);
		}

		public bool CheckForTap(Vector2 Offset, Player player)
		{
			return productframe.CheckForTap(Offset + Location, player);
		}

		public void DrawProductManager(Vector2 HorizontalOffset, float ScaleMultiplier)
		{
			// The controller highlight is drawn both before and after the frame, and only while a
			// controller is in use; the hover layer goes only before it.
			if (SelectedWithController && FlagSettings.UsingController)
			{
				productframe.PreDrawControllerSelectedProductFrame(Location + HorizontalOffset);
			}

			if (MouseOver)
			{
				productframe.PreDrawMouseOverControllerSelectedProductFrame(Location + HorizontalOffset);
			}

			

			productframe.DrawProductFrame(Location + HorizontalOffset);


			if (SelectedWithController && FlagSettings.UsingController)
			{
				productframe.DrawControllerSelectedProductFrame(Location + HorizontalOffset);
			}

			// ScaleMultiplier affects only the picture.
			productimage.DrawProductImage(Location + HorizontalOffset, ScaleMultiplier);

			if(usingstatus)
			{
				portraitstatus.DrawPortraitStatusManager(Location + HorizontalOffset);
			}

			if(UsingSTARS)
			{
				stars.DrawStarLine(Location + HorizontalOffset + StarsOffset);
			}


			
			if(TextBlock != null)
			{
				TextBlock.DrawProductTextBlock(Location + HorizontalOffset);
			}

			if(arrow != null)
			{
				// The tutorial arrow is anchored at the frame's top edge.
				arrow.DrawTutorialArrow( Location + HorizontalOffset + new Vector2(0, -productframe.VScale.Y * 0.5f), false);
            }


			if(UsingExclaim)
			{
				// Drawn last so the exclamation sits above everything else.
				exclaim.DrawExclaimIcon(Location + HorizontalOffset, 3);
			}

		}


		public float GetPortraitCentre()
		{
			return XCentre;
		}

		public Vector2 GetSizeOfFrame()
		{
			return productframe.GetSize();
		}

		public void SetPositionsOnRotate(Player player)
		{
			
			// Frame and image go first because the spacing and text layout below read the frame's
			// new VScale.
			productframe.SetPositionsOnRotate();
			productimage.SetPositionsOnRotate();

			float WidthMain = productframe.VScale.X;

			if(Orientation.IsLandscape)
			{
				WidthMain += 20 * FlagSettings.ScaleFactorForSteam;
            }
			else
			{
				WidthMain += 20;
			}

            // Tiles are spaced by frame width plus a 20-unit gap, scaled in landscape, and
            // Location.X is the slot's centre. A 180-wide frame in portrait gives 200 per slot, so
            // index 2 lands at 500.
            Location.X = Index * WidthMain;
            Location.X += 0.5f * WidthMain;
            Height = productframe.VScale.Y;



			if (TextBlock != null)
				TextBlock.SetPositionOnRotate(productframe.VScale);

			
			if(usingstatus)
			{
				portraitstatus.SetPositionOnRotate(player);
			}

			

			if(UsingSTARS)
			{
				StarsOffset = new Vector2(-10, -10);
				stars.SetPositionsOnRotate(true);
			}

			// A cached copy of the centre, returned by GetPortraitCentre.
			XCentre = Location.X;

			SetArrowOnRotate();

			if(UsingExclaim)
			{
				exclaim.SetPositionsOnRotation(productframe.VScale);
				exclaim.vLocation = new Vector2(70, -75 * Sengine.ScreenRatioUpwardsMultiplier.Y);

				// Portrait replaces the landscape position set just above.
				if(Orientation.IsLandscape == false)
				{
                    exclaim.vLocation = new Vector2(165 * Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant, -90);

                }



            }
		}

		void SetArrowOnRotate()
		{
			if(arrow != null)
			{
				// Placed at the top edge, half the frame height above the tile centre.
				arrow.vLocation = new Vector2(0, -productframe.VScale.Y * 0.5f);
				arrow.SetPositionsOnRotate(4);
            }
		}

	}
}
