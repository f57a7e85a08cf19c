/*
 * Holds the lookup tables for fish set categories. It parses a category name into a
 * FishSetCategory and can check a numeric set ID against it. It gives each category a localized
 * title and description and files it under one masterFishCategory. For each master category it
 * gives a localized label and the 42×42 rectangle of its icon. The methods chain: a
 * FishSetCategory from the string parser feeds GetFishCatagoryName and
 * GetMasterCategoryFromFishCategory, and the master category that the latter returns feeds
 * GetmasterFishCategoryToString and GetMicroIconRectangle. Unmatched input is handled differently
 * at each step: the parser and the icon lookup throw, the two text lookups return the literal
 * "Title", and the master mapping returns None.
 */
namespace DesertIslandFishing
{
	/// <summary>
	/// Declares no fields, so every result depends only on the arguments and, for the text methods,
	/// on what the localization lookup returns when called.
	/// </summary>
	internal class FishCategories
	{
		/// <summary>
		/// Returns true for exactly five set categories: AudioRecordings, Literature,
		/// MusicalInstruments, Paintings and Statues. All five map to
		/// masterFishCategory.Entertainment in GetMasterCategoryFromFishCategory. The other
		/// Entertainment categories there (DigitalWorlds, Electronics, GameHardware, RPG, Sports,
		/// Videogames, UltraHyperBall) return false here. Membership is therefore set by this fixed
		/// list and not derived from the master mapping, so adding a category to the group means
		/// adding a case label above the return.
		/// </summary>
		internal static bool IsThisEntertainmentSubCategoryForMusic(FishSetCategory subcat)
		{
			switch (subcat)
			{
			// Stacked empty case labels share the single return true below them. C# allows this
			// because only sections that contain statements are barred from falling through.
			case FishSetCategory.AudioRecordings:
			case FishSetCategory.Literature:
			case FishSetCategory.MusicalInstruments:
			case FishSetCategory.Paintings:
			case FishSetCategory.Statues:
				return true;
			// Every other value returns false rather than throwing. This includes None and any
			// integer cast to the enum that has no named member.
			default:
				return false;
			}
		}

		/// <summary>
		/// Returns the rectangle of a master category's icon. Every icon is 42×42 at y = 55, and
		/// the x positions step by 43 (42 pixels plus a one-pixel gap) in the order Fish 284,
		/// Attire 327, Artifacts 370, Entertainment 413, Travel 456, Nature 499, Products 542,
		/// Science 585, Food 628. For example, Entertainment is 284 + 3 × 43 = 413. Only the nine
		/// named master categories have a rectangle; anything else throws.
		/// </summary>
		internal static Microsoft.Xna.Framework.Rectangle GetMicroIconRectangle(masterFishCategory mastercategory)
		{
			Microsoft.Xna.Framework.Rectangle sourceR = new Microsoft.Xna.Framework.Rectangle(0,0,1,1);
			// The case order differs from the left-to-right order of the icons. Only the x value
			// in each case picks the icon, so reordering cases changes nothing.
			switch (mastercategory)
			{
			case masterFishCategory.Fish:
				// Slot 0 of the strip, its left edge at 284; every other icon sits at 284 + n ×
				// 43.
				sourceR = new Microsoft.Xna.Framework.Rectangle(284, 55, 42, 42);   //fish icon
				break;
			case masterFishCategory.Products:
				// Slot 6: 284 + 6 × 43 = 542.
				sourceR = new Microsoft.Xna.Framework.Rectangle(542, 55, 42, 42);
				break;
			case masterFishCategory.Travel:
				// Slot 4: 284 + 4 × 43 = 456.
				sourceR = new Microsoft.Xna.Framework.Rectangle(456, 55, 42, 42);
				break;
			case masterFishCategory.Attire:
				// Slot 1: 284 + 43 = 327, immediately right of the Fish icon with a one-pixel gap
				// (284 + 42 = 326).
				sourceR = new Microsoft.Xna.Framework.Rectangle(327, 55, 42, 42);
				break;
			case masterFishCategory.Nature:
				// Slot 5: 284 + 5 × 43 = 499.
				sourceR  = new Microsoft.Xna.Framework.Rectangle(499, 55, 42, 42); //nature icon
				break;
			case masterFishCategory.Science:
				// Slot 7: 284 + 7 × 43 = 585, between Products and Food.
				sourceR  = new Microsoft.Xna.Framework.Rectangle(585, 55, 42, 42);
				break;
			case masterFishCategory.Entertainment:
				sourceR = new Microsoft.Xna.Framework.Rectangle(413, 55, 42, 42);
				break;
			case masterFishCategory.Artifacts:
				// Slot 2: 284 + 2 × 43 = 370.
				sourceR = new Microsoft.Xna.Framework.Rectangle(370, 55, 42, 42);
				break;
			case masterFishCategory.Food:
				// Slot 8, the rightmost: 284 + 8 × 43 = 628, so this icon's right edge is at 628 +
				// 42 = 670.
				sourceR = new Microsoft.Xna.Framework.Rectangle(628, 55, 42, 42);
				break;
			// None, or any value without a case, throws instead of returning a rectangle. Passing
			// in the result of GetMasterCategoryFromFishCategory therefore throws for any set
			// category that maps to None there, such as FishSetCategory.None itself.
			default:
				throw new System.Exception("iuahaf");
			}
			return sourceR;
		}

		/// <summary>
		/// Checks a set ID against the enum. The name is parsed by the string overload, the
		/// resulting member is cast to int, and a mismatch throws with the expected number appended
		/// to the message. SpecialDrop is exempt, so any ID passes for it as long as the name
		/// parses. Nothing is returned; success means returning without an exception.
		/// </summary>
		internal static void CheckSetIDMatchedEnum(int ID, string EnumName, int LineNumber)
		{
			// Parsing comes first, so an unknown name fails with the parser's exception before any
			// ID comparison.
			FishSetCategory result = CheckSetIDMatchedEnum(EnumName);
			// The cast yields the member's underlying integer. The check therefore depends on the
			// FishSetCategory values staying in step with the IDs being checked, and renumbering
			// enum members makes previously matching IDs throw.
			var val = (int)result;

			// Both conditions must hold for the throw. Example: if the name resolves to a member
			// whose value is 12, ID 13 throws, ID 12 passes, and for the name SpecialDrop any ID
			// passes.
			if ((ID != val) && EnumName != "SpecialDrop")
			{
				int p = val;
				// The integer is appended with no separator, so the message ends with the expected
				// ID directly after "Be".
				throw new System.Exception("WRONG ID IN SET ID COULUMN OF EXCEL, ID Should Be" + p);
			}
		}

		/// <summary>
		/// Exact, case-sensitive name-to-enum parser. Each accepted string is spelled exactly like
		/// its enum member. Anything else throws, including a name in different case, the text
		/// "None", and a null reference, which matches no case label and reaches the default. A new
		/// enum member cannot be parsed here until it has its own case.
		/// </summary>
		internal static FishSetCategory CheckSetIDMatchedEnum(string EnumName)
		{
			// Every matched case overwrites this value and the default branch throws, so this
			// method never returns None.
			FishSetCategory result = FishSetCategory.None;

			// A switch on string compares ordinally, so culture settings do not widen or narrow
			// the match.
			switch (EnumName)
			{
			case "Amphibians":
				result = FishSetCategory.Amphibians;
				break;
			case "AncientCivilizations":
				result = FishSetCategory.AncientCivilizations;
				break;
			case "AncientFish":
				result = FishSetCategory.AncientFish;
				break;
			case "AngelFish":
				result = FishSetCategory.AngelFish;
				break;
			case "AquaticPlants":
				result = FishSetCategory.AquaticPlants;
				break;
			case "AudioRecordings":
				result = FishSetCategory.AudioRecordings;
				break;
			case "Automotive":
				result = FishSetCategory.Automotive;
				break;
			case "BathToys":
				result = FishSetCategory.BathToys;
				break;
			case "BeachToys":
				result = FishSetCategory.BeachToys;
				break;
			// FastFood sits here between BeachToys and BoxFish, out of alphabetical order. Case
			// order has no effect on matching because each label is a distinct constant.
			case "FastFood":
				result = FishSetCategory.FastFood;
				break;
			case "BoxFish":
				result = FishSetCategory.BoxFish;
				break;
			case "Brackish":
				result = FishSetCategory.Brackish;
				break;
			case "ByCatch":
				result = FishSetCategory.ByCatch;
				break;
			// The first letter is lower case: only "cephalopods" matches, and "Cephalopods"
			// reaches the default and throws.
			case "cephalopods":
				result = FishSetCategory.cephalopods;
				break;
			case "Clothing":
				result = FishSetCategory.Clothing;
				break;
			case "Coins":
				result = FishSetCategory.Coins;
				break;
			case "Computers":
				result = FishSetCategory.Computers;
				break;
			case "Condiments":
				result = FishSetCategory.Condiments;
				break;
			case "Coral":
				result = FishSetCategory.Coral;
				break;
			case "Crafts":
				result = FishSetCategory.Crafts;
				break;
			case "DeepWater":
				result = FishSetCategory.DeepWater;
				break;
			case "DigitalWorlds":
				result = FishSetCategory.DigitalWorlds;
				break;
			case "Diving":
				result = FishSetCategory.Diving;
				break;
			case "Driftwood":
				result = FishSetCategory.Driftwood;
				break;
			case "Drinks":
				result = FishSetCategory.Drinks;
				break;
			case "Electronics":
				result = FishSetCategory.Electronics;
				break;
			case "ExtraTerrestrial":
				result = FishSetCategory.ExtraTerrestrial;
				break;
			case "Footwear":
				result = FishSetCategory.Footwear;
				break;
			case "FreshWaterFish":
				result = FishSetCategory.FreshWaterFish;
				break;
			case "Fruit":
				result = FishSetCategory.Fruit;
				break;
			case "Furniture":
				result = FishSetCategory.Furniture;
				break;
			case "GameHardware":
				result = FishSetCategory.GameHardware;
				break;
			case "Hats":
				result = FishSetCategory.Hats;
				break;
			case "IndustrialWaste":
				result = FishSetCategory.IndustrialWaste;
				break;
			case "IslandDebris":
				result = FishSetCategory.IslandDebris;
				break;
			case "JellyFish":
				result = FishSetCategory.JellyFish;
				break;
			case "Jewelry":
				result = FishSetCategory.Jewelry;
				break;
			case "LandAnimals":
				result = FishSetCategory.LandAnimals;
				break;
			case "Literature":
				result = FishSetCategory.Literature;
				break;
			case "MicroscopicLife":
				result = FishSetCategory.MicroscopicLife;
				break;
			case "Mola":
				result = FishSetCategory.Mola;
				break;
			case "Monsters":
				result = FishSetCategory.Monsters;
				break;
			case "MusicalInstruments":
				result = FishSetCategory.MusicalInstruments;
				break;
			case "NewSpecies":
				result = FishSetCategory.NewSpecies;
				break;
			case "OceanFish":
				result = FishSetCategory.OceanFish;
				break;
			case "OceanStructures":
				result = FishSetCategory.OceanStructures;
				break;
			case "Oddfish":
				result = FishSetCategory.Oddfish;
				break;
			case "Paintings":
				result = FishSetCategory.Paintings;
				break;
			case "Pirates":
				result = FishSetCategory.Pirates;
				break;
			case "Power":
				result = FishSetCategory.Power;
				break;
			case "Rays":
				result = FishSetCategory.Rays;
				break;
			case "RealisticPlushes":
				result = FishSetCategory.RealisticPlushes;
				break;
			case "ReformedFish":
				result = FishSetCategory.ReformedFish;
				break;
			case "Robotics":
				result = FishSetCategory.Robotics;
				break;
			case "RPG":
				result = FishSetCategory.RPG;
				break;
			case "Sailing":
				result = FishSetCategory.Sailing;
				break;
			case "Science":
				result = FishSetCategory.Science;
				break;
			case "SeaCucumbers":
				result = FishSetCategory.SeaCucumbers;
				break;
			case "SeaFood":
				result = FishSetCategory.SeaFood;
				break;
			case "Sharks":
				result = FishSetCategory.Sharks;
				break;
			case "Signage":
				result = FishSetCategory.Signage;
				break;
			case "SmallFish":
				result = FishSetCategory.SmallFish;
				break;
			case "Snacks":
				result = FishSetCategory.Snacks;
				break;
			case "SpaceFlight":
				result = FishSetCategory.SpaceFlight;
				break;
			case "Sponges":
				result = FishSetCategory.Sponges;
				break;
			case "Sports":
				result = FishSetCategory.Sports;
				break;
			case "Starfish":
				result = FishSetCategory.Starfish;
				break;
			case "Stationery":
				result = FishSetCategory.Stationery;
				break;
			case "Statues":
				result = FishSetCategory.Statues;
				break;
			case "Stones":
				result = FishSetCategory.Stones;
				break;
			case "Submersibles":
				result = FishSetCategory.Submersibles;
				break;
			// Only this exact spelling, "SupriseCatch", is accepted, the same as the enum member
			// name.
			case "SupriseCatch":
				result = FishSetCategory.SupriseCatch;
				break;
			case "Survival":
				result = FishSetCategory.Survival;
				break;
			case "SyntheticFood":
				result = FishSetCategory.SyntheticFood;
				break;
			case "Toys":
				result = FishSetCategory.Toys;
				break;
			case "Triggerfish":
				result = FishSetCategory.Triggerfish;
				break;
			case "Turtles":
				result = FishSetCategory.Turtles;
				break;
			case "UsefulContainers":
				result = FishSetCategory.UsefulContainers;
				break;
			case "UselessJunk":
				result = FishSetCategory.UselessJunk;
				break;
			case "Videogames":
				result = FishSetCategory.Videogames;
				break;
			case "War":
				result = FishSetCategory.War;
				break;
			case "Weapons":
				result = FishSetCategory.Weapons;
				break;
			case "WhiteCoral":
				result = FishSetCategory.WhiteCoral;
				break;
			case "Worms":
				result = FishSetCategory.Worms;
				break;
			case "Crabs":
				result = FishSetCategory.Crabs;
				break;
			case "Cafes":
				result = FishSetCategory.Cafes;
				break;
			case "SweetSnacks":
				result = FishSetCategory.SweetSnacks;
				break;
			case "TinnedFood":
				result = FishSetCategory.TinnedFood;
				break;
			case "Confectionary":
				result = FishSetCategory.Confectionary;
				break;
			case "FossilizedEgg":
				result = FishSetCategory.FossilizedEgg;
				break;
			case "Fossils":
				result = FishSetCategory.Fossils;
				break;
			case "Boots":
				result = FishSetCategory.Boots;
				break;
			// SpecialDrop parses like any other name. Its special treatment lives only in the ID
			// comparison of the three-argument overload.
			case "SpecialDrop":
				result = FishSetCategory.SpecialDrop;
				break;
			case "JunkMail":
				result = FishSetCategory.JunkMail;
				break;
			case "NordicArtillery":
				result = FishSetCategory.NordicArtillery;
				break;
			case "VikingWeapons":
				result = FishSetCategory.VikingWeapons;
				break;
			case "VikingBoats":
				result = FishSetCategory.VikingBoats;
				break;
			case "UltraHyperBall":
				result = FishSetCategory.UltraHyperBall;
				break;
			case "WinnerItems":
				result = FishSetCategory.WinnerItems;
				break;

			// An unknown string throws rather than returning None. The first unrecognised name
			// therefore stops the caller with an exception instead of producing an uncategorised
			// value.
			default:
				{
				throw new System.Exception("This string isnt right");
				}
			}

			return result;
		}


		/// <summary>
		/// Returns a category's localized title, or its description when getDescription is true, by
		/// passing a fixed text ID to SEngine.Localization.Localization.GetText. Each case holds
		/// its own pair of IDs. For the earlier categories the description IDs run as a block from
		/// 744 (Amphibians) to 828 (Worms) while the title IDs are scattered. From Crabs onward,
		/// every entry except Fossils has its description one above its title. Categories with no
		/// case, namely None and SpecialDrop, return the literal "Title" for either flag.
		/// </summary>
		internal static string GetFishCatagoryName(FishSetCategory category, bool getDescription = false)
		{
			// There is no default branch, so this literal is what the caller gets for None,
			// SpecialDrop or any undefined value, whichever flag is passed.
			string name = "Title";
			// Every case has the same shape: pick the description ID or the title ID, then break.
			// Adding a category means adding both IDs in one case; leaving it out returns "Title"
			// rather than raising an error.
			switch (category)
			{

			// First entry of the description block: description 744, title 245.
			case FishSetCategory.Amphibians:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(744);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(245);
				}
				break;

			case FishSetCategory.AncientCivilizations:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(745);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(256);
				}
				break;

			case FishSetCategory.AncientFish:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(746);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(648);
				}
				break;

			case FishSetCategory.AngelFish:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(747);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(281);
				}
				break;

			case FishSetCategory.AquaticPlants:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(748);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(239);
				}
				break;

			case FishSetCategory.AudioRecordings:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(749);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(247);
				}
				break;

			case FishSetCategory.Automotive:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(750);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(238);
				}
				break;

			case FishSetCategory.BathToys:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(751);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(220);
				}
				break;

			case FishSetCategory.BeachToys:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(752);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(222);
				}
				break;

			case FishSetCategory.FastFood:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(753);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(242);
				}
				break;

			case FishSetCategory.BoxFish:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(754);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(649);
				}
				break;

			case FishSetCategory.Brackish:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(755);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(650);
				}
				break;

			case FishSetCategory.ByCatch:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(756);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(651);
				}
				break;

			// The member's lower-case first letter matches the string the parser accepts for it.
			case FishSetCategory.cephalopods:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(757);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(223);
				}
				break;

			case FishSetCategory.Clothing:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(758);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(249);
				}
				break;

			case FishSetCategory.Coins:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(759);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(652);
				}
				break;

			case FishSetCategory.Computers:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(760);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(653);
				}
				break;

			case FishSetCategory.Condiments:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(761);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(654);
				}
				break;

			case FishSetCategory.Coral:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(762);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(655);
				}
				break;

			case FishSetCategory.Crafts:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(763);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(656);
				}
				break;

			case FishSetCategory.DeepWater:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(764);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(657);
				}
				break;

			case FishSetCategory.DigitalWorlds:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(765);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(658);
				}
				break;

			case FishSetCategory.Diving:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(766);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(229);
				}
				break;

			case FishSetCategory.Driftwood:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(767);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(421);
				}
				break;

			case FishSetCategory.Drinks:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(768);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(659);
				}
				break;

			case FishSetCategory.Electronics:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(769);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(660);
				}
				break;

			case FishSetCategory.ExtraTerrestrial:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(770);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(661);
				}
				break;

			// Footwear's description is 772 while ExtraTerrestrial, just above, uses 770. The
			// block is not strictly consecutive, so each ID must be read from its own case, not
			// computed from the category's position.
			case FishSetCategory.Footwear:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(772);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(663);
				}
				break;

			case FishSetCategory.FreshWaterFish:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(773);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(664);
				}
				break;

			case FishSetCategory.Fruit:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(774);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(665);
				}
				break;

			case FishSetCategory.Furniture:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(775);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(666);
				}
				break;

			case FishSetCategory.GameHardware:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(776);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(234);
				}
				break;

			case FishSetCategory.Hats:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(777);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(243);
				}
				break;

			case FishSetCategory.IndustrialWaste:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(778);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(254);
				}
				break;

			case FishSetCategory.IslandDebris:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(779);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(667);
				}
				break;

			case FishSetCategory.JellyFish:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(780);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(221);
				}
				break;

			case FishSetCategory.Jewelry:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(781);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(230);
				}
				break;

			case FishSetCategory.LandAnimals:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(782);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(668);
				}
				break;

			case FishSetCategory.Literature:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(783);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(258);
				}
				break;

			case FishSetCategory.MicroscopicLife:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(784);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(669);
				}
				break;

			case FishSetCategory.Mola:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(785);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(670);
				}
				break;

			case FishSetCategory.Monsters:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(786);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(671);
				}
				break;

			case FishSetCategory.MusicalInstruments:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(787);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(244);
				}
				break;

			case FishSetCategory.NewSpecies:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(788);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(259);
				}
				break;

			case FishSetCategory.OceanFish:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(789);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(226);
				}
				break;

			case FishSetCategory.OceanStructures:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(790);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(672);
				}
				break;

			case FishSetCategory.Oddfish:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(791);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(673);
				}
				break;

			case FishSetCategory.Paintings:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(792);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(227);
				}
				break;

			case FishSetCategory.Pirates:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(793);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(232);
				}
				break;

			case FishSetCategory.Power:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(794);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(237);
				}
				break;
			case FishSetCategory.Rays:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(795);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(674);
				}
				break;

			case FishSetCategory.RealisticPlushes:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(796);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(675);
				}
				break;

			case FishSetCategory.ReformedFish:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(797);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(676);
				}
				break;

			case FishSetCategory.Robotics:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(798);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(246);
				}
				break;

			case FishSetCategory.RPG:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(799);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(677);
				}
				break;

			case FishSetCategory.Sailing:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(800);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(225);
				}
				break;

			case FishSetCategory.Science:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(801);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(235);
				}
				break;

			case FishSetCategory.SeaCucumbers:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(802);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(678);
				}
				break;

			case FishSetCategory.SeaFood:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(803);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(250);
				}
				break;

			case FishSetCategory.Sharks:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(804);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(228);
				}
				break;

			case FishSetCategory.Signage:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(805);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(260);
				}
				break;

			case FishSetCategory.SmallFish:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(806);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(219);
				}
				break;

			case FishSetCategory.Snacks:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(807);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(679);
				}
				break;

			case FishSetCategory.SpaceFlight:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(808);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(255);
				}
				break;

			case FishSetCategory.Sponges:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(809);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(680);
				}
				break;

			case FishSetCategory.Sports:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(810);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(257);
				}
				break;

			case FishSetCategory.Starfish:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(811);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(681);
				}
				break;

			case FishSetCategory.Stationery:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(812);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(248);
				}
				break;

			case FishSetCategory.Statues:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(813);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(231);
				}
				break;

			case FishSetCategory.Stones:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(814);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(241);
				}
				break;

			case FishSetCategory.Submersibles:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(815);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(682);
				}
				break;

			case FishSetCategory.SupriseCatch:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(816);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(683);
				}
				break;

			case FishSetCategory.Survival:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(817);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(252);
				}
				break;

			case FishSetCategory.SyntheticFood:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(818);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(684);
				}
				break;

			case FishSetCategory.Toys:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(819);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(688);
				}
				break;

			case FishSetCategory.Triggerfish:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(820);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(685);
				}
				break;

			case FishSetCategory.Turtles:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(821);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(236);
				}
				break;

			case FishSetCategory.UsefulContainers:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(822);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(224);
				}
				break;

			case FishSetCategory.UselessJunk:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(823);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(240);
				}
				break;

			case FishSetCategory.Videogames:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(824);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(253);
				}
				break;

			case FishSetCategory.War:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(825);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(233);
				}
				break;

			case FishSetCategory.Weapons:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(826);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(251);
				}
				break;

			case FishSetCategory.WhiteCoral:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(827);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(686);
				}
				break;

			case FishSetCategory.Worms:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(828);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(687);
				}
				break;

			// Crabs starts the run where each description ID is its title ID + 1: here 902 → 903.
			case FishSetCategory.Crabs:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(903);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(902);
				}
				break;

			case FishSetCategory.Cafes:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(905);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(904);
				}
				break;

			case FishSetCategory.SweetSnacks:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(907);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(906);
				}
				break;

			case FishSetCategory.TinnedFood:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(909);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(908);
				}
				break;

			case FishSetCategory.Confectionary:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(911);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(910);
				}
				break;

			case FishSetCategory.FossilizedEgg:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(1295);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(1294);
				}
				break;

			// Fossils breaks that pairing: its title 662 comes from the older title range, while
			// its description 1296 follows FossilizedEgg's 1294/1295.
			case FishSetCategory.Fossils:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(1296);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(662);
				}
				break;

			case FishSetCategory.Boots:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(1446);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(1445);
				}
				break;

			case FishSetCategory.JunkMail:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(1568);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(1567);
				}
				break;

			case FishSetCategory.NordicArtillery:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(1822);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(1821);
				}
				break;

			case FishSetCategory.VikingWeapons:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(1824);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(1823);
				}
				break;

			case FishSetCategory.VikingBoats:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(1826);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(1825);
				}
				break;

			// WinnerItems comes before UltraHyperBall here although its IDs (2007/2008) are higher
			// than UltraHyperBall's (2005/2006). Case order does not matter in a switch on enum
			// constants.
			case FishSetCategory.WinnerItems:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(2008);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(2007);
				}
				break;

			case FishSetCategory.UltraHyperBall:
				if (getDescription)
				{
					name = SEngine.Localization.Localization.GetText(2006);
				}
				else
				{
					name = SEngine.Localization.Localization.GetText(2005);
				}
				break;
			}
			// This method has no exception path, so an unexpected "Title" in its result is the
			// sign of a category without a case.
			return name;
		}


		/// <summary>
		/// Returns a master category's localized label. Eight of the nine categories handled here
		/// use consecutive text IDs 2 to 9 in the order Fish, Food, Products, Entertainment,
		/// Travel, Attire, Nature, Artifacts; Science uses 261. None, or any value without a case,
		/// returns "Title" rather than throwing. GetMicroIconRectangle, by contrast, throws for
		/// those same inputs.
		/// </summary>
		internal static string GetmasterFishCategoryToString(masterFishCategory mastercategory)
		{
			// There is no default branch, so this value goes straight to the return when nothing
			// matches.
			string category = "Title";
			switch(mastercategory)
			{
			case masterFishCategory.Fish:
				category = SEngine.Localization.Localization.GetText(2);
				break;
			case masterFishCategory.Food:
				category = SEngine.Localization.Localization.GetText(3);
				break;
			case masterFishCategory.Products:
				category = SEngine.Localization.Localization.GetText(4);
				break;
			case masterFishCategory.Entertainment:
				category = SEngine.Localization.Localization.GetText(5);
				break;
			case masterFishCategory.Travel:
				category = SEngine.Localization.Localization.GetText(6);
				break;
			case masterFishCategory.Attire:
				category = SEngine.Localization.Localization.GetText(7);
				break;
			case masterFishCategory.Nature:
				category = SEngine.Localization.Localization.GetText(8);
				break;
			case masterFishCategory.Artifacts:
				category = SEngine.Localization.Localization.GetText(9);
				break;
			case masterFishCategory.Science:
				category = SEngine.Localization.Localization.GetText(261);
				break;
			}
			return category;
		}

		/// <summary>
		/// Files each set category under one master category, which then selects the icon and
		/// label. Only these cases decide the group, not the category's name; for example, FastFood
		/// goes to Fish, Weapons to Science and RealisticPlushes to Nature. FishSetCategory.None,
		/// or any value without a case, returns masterFishCategory.None. GetMicroIconRectangle
		/// throws on that value, and GetmasterFishCategoryToString turns it into "Title".
		/// </summary>
		internal static masterFishCategory GetMasterCategoryFromFishCategory(FishSetCategory category)
		{
			// Survives only when no case matches, since the switch has no default and every listed
			// category overwrites it.
			masterFishCategory fishcategory = masterFishCategory.None;
			switch(category)
			{
			case FishSetCategory.Amphibians:
				fishcategory = masterFishCategory.Nature;
				break;
			// The whole Artifacts group (icon x = 370, label ID 9) is AncientCivilizations, Coins,
			// Pirates, War, FossilizedEgg, Fossils, SpecialDrop, JunkMail and NordicArtillery.
			case FishSetCategory.AncientCivilizations:
				fishcategory = masterFishCategory.Artifacts;
				break;
			case FishSetCategory.AncientFish:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.AngelFish:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.AquaticPlants:
				fishcategory = masterFishCategory.Nature;
				break;
			case FishSetCategory.AudioRecordings:
				fishcategory = masterFishCategory.Entertainment;
				break;
			// The whole Travel group (icon x = 456, label ID 6) is Automotive, Diving,
			// OceanStructures, Sailing, Signage and VikingBoats.
			case FishSetCategory.Automotive:
				fishcategory = masterFishCategory.Travel;
				break;
			case FishSetCategory.BathToys:
				fishcategory = masterFishCategory.Products;
				break;
			case FishSetCategory.BeachToys:
				fishcategory = masterFishCategory.Products;
				break;
			case FishSetCategory.FastFood:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.BoxFish:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.Brackish:
				fishcategory = masterFishCategory.Fish;
				break;
			// The whole Science group (icon x = 585, label ID 261) is ByCatch, Computers,
			// ExtraTerrestrial, IndustrialWaste, Power, Robotics, Science, SpaceFlight,
			// Submersibles and Weapons.
			case FishSetCategory.ByCatch:
				fishcategory = masterFishCategory.Science;
				break;
			case FishSetCategory.cephalopods:
				fishcategory = masterFishCategory.Fish;
				break;
			// The whole Attire group (icon x = 327, label ID 7) is Clothing, Footwear, Hats,
			// Jewelry, Boots and VikingWeapons.
			case FishSetCategory.Clothing:
				fishcategory = masterFishCategory.Attire;
				break;
			case FishSetCategory.Coins:
				fishcategory = masterFishCategory.Artifacts;
				break;
			case FishSetCategory.Computers:
				fishcategory = masterFishCategory.Science;
				break;
			// The whole Food group (icon x = 628, label ID 3) is Condiments, Drinks, Fruit,
			// ReformedFish, SeaFood, Snacks, Cafes, SweetSnacks, TinnedFood and Confectionary.
			case FishSetCategory.Condiments:
				fishcategory = masterFishCategory.Food;
				break;
			case FishSetCategory.Coral:
				fishcategory = masterFishCategory.Nature;
				break;
			case FishSetCategory.Crafts:
				fishcategory = masterFishCategory.Products;
				break;
			case FishSetCategory.DeepWater:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.DigitalWorlds:
				fishcategory = masterFishCategory.Entertainment;
				break;
			case FishSetCategory.Diving:
				fishcategory = masterFishCategory.Travel;
				break;
			case FishSetCategory.Driftwood:
				fishcategory = masterFishCategory.Nature;
				break;
			case FishSetCategory.Drinks:
				fishcategory = masterFishCategory.Food;
				break;
			case FishSetCategory.Electronics:
				fishcategory = masterFishCategory.Entertainment;
				break;
			case FishSetCategory.ExtraTerrestrial:
				fishcategory = masterFishCategory.Science;
				break;
			case FishSetCategory.Footwear:
				fishcategory = masterFishCategory.Attire;
				break;
			case FishSetCategory.FreshWaterFish:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.Fruit:
				fishcategory = masterFishCategory.Food;
				break;
			case FishSetCategory.Furniture:
				fishcategory = masterFishCategory.Products;
				break;
			case FishSetCategory.GameHardware:
				fishcategory = masterFishCategory.Entertainment;
				break;
			case FishSetCategory.Hats:
				fishcategory = masterFishCategory.Attire;
				break;
			case FishSetCategory.IndustrialWaste:
				fishcategory = masterFishCategory.Science;
				break;
			case FishSetCategory.IslandDebris:
				fishcategory = masterFishCategory.Nature;
				break;
			case FishSetCategory.JellyFish:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.Jewelry:
				fishcategory = masterFishCategory.Attire;
				break;
			case FishSetCategory.LandAnimals:
				fishcategory = masterFishCategory.Nature;
				break;
			case FishSetCategory.Literature:
				fishcategory = masterFishCategory.Entertainment;
				break;
			case FishSetCategory.MicroscopicLife:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.Mola:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.Monsters:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.MusicalInstruments:
				fishcategory = masterFishCategory.Entertainment;
				break;
			case FishSetCategory.NewSpecies:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.OceanFish:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.OceanStructures:
				fishcategory = masterFishCategory.Travel;
				break;
			case FishSetCategory.Oddfish:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.Paintings:
				fishcategory = masterFishCategory.Entertainment;
				break;
			case FishSetCategory.Pirates:
				fishcategory = masterFishCategory.Artifacts;
				break;
			case FishSetCategory.Power:
				fishcategory = masterFishCategory.Science;
				break;
			case FishSetCategory.Rays:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.RealisticPlushes:
				fishcategory = masterFishCategory.Nature;
				break;
			case FishSetCategory.ReformedFish:
				fishcategory = masterFishCategory.Food;
				break;
			case FishSetCategory.Robotics:
				fishcategory = masterFishCategory.Science;
				break;
			case FishSetCategory.RPG:
				fishcategory = masterFishCategory.Entertainment;
				break;
			case FishSetCategory.Sailing:
				fishcategory = masterFishCategory.Travel;
				break;
			case FishSetCategory.Science:
				fishcategory = masterFishCategory.Science;
				break;
			case FishSetCategory.SeaCucumbers:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.SeaFood:
				fishcategory = masterFishCategory.Food;
				break;
			case FishSetCategory.Sharks:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.Signage:
				fishcategory = masterFishCategory.Travel;
				break;
			case FishSetCategory.SmallFish:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.Snacks:
				fishcategory = masterFishCategory.Food;
				break;
			case FishSetCategory.SpaceFlight:
				fishcategory = masterFishCategory.Science;
				break;
			case FishSetCategory.Sponges:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.Sports:
				fishcategory = masterFishCategory.Entertainment;
				break;
			case FishSetCategory.Starfish:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.Stationery:
				fishcategory = masterFishCategory.Products;
				break;
			case FishSetCategory.Statues:
				fishcategory = masterFishCategory.Entertainment;
				break;
			case FishSetCategory.Stones:
				fishcategory = masterFishCategory.Nature;
				break;
			case FishSetCategory.Submersibles:
				fishcategory = masterFishCategory.Science;
				break;
			case FishSetCategory.SupriseCatch:
				fishcategory = masterFishCategory.Products;
				break;
			case FishSetCategory.Survival:
				fishcategory = masterFishCategory.Products;
				break;
			case FishSetCategory.SyntheticFood:
				fishcategory = masterFishCategory.Products;
				break;
			case FishSetCategory.Toys:
				fishcategory = masterFishCategory.Products;
				break;
			case FishSetCategory.Triggerfish:
				fishcategory = masterFishCategory.Fish;
				break;
			case FishSetCategory.Turtles:
				fishcategory = masterFishCategory.Nature;
				break;
			case FishSetCategory.UsefulContainers:
				fishcategory = masterFishCategory.Products;
				break;
			case FishSetCategory.UselessJunk:
				fishcategory = masterFishCategory.Products;
				break;
			case FishSetCategory.Videogames:
				fishcategory = masterFishCategory.Entertainment;
				break;
			case FishSetCategory.War:
				fishcategory = masterFishCategory.Artifacts;
				break;
			case FishSetCategory.Weapons:
				fishcategory = masterFishCategory.Science;
				break;
			case FishSetCategory.WhiteCoral:
				fishcategory = masterFishCategory.Nature;
				break;
			case FishSetCategory.Worms:
				fishcategory = masterFishCategory.Nature;
				break;
			case FishSetCategory.Crabs:
				fishcategory = masterFishCategory.Nature;
				break;
			case FishSetCategory.Cafes:
				fishcategory = masterFishCategory.Food;
				break;
			case FishSetCategory.SweetSnacks:
				fishcategory = masterFishCategory.Food;
				break;
			case FishSetCategory.TinnedFood:
				fishcategory = masterFishCategory.Food;
				break;
			case FishSetCategory.Confectionary:
				fishcategory = masterFishCategory.Food;
				break;
			case FishSetCategory.FossilizedEgg:
				fishcategory = masterFishCategory.Artifacts;
				break;
			case FishSetCategory.Fossils:
				fishcategory = masterFishCategory.Artifacts;
				break;
			// SpecialDrop has a group here even though GetFishCatagoryName has no case for it. It
			// therefore gets the Artifacts icon and label, while its own name comes back as
			// "Title".
			case FishSetCategory.SpecialDrop:
				fishcategory = masterFishCategory.Artifacts;
				break;
			case FishSetCategory.Boots:
				fishcategory = masterFishCategory.Attire;
				break;
			case FishSetCategory.JunkMail:
				fishcategory = masterFishCategory.Artifacts;
				break;
			case FishSetCategory.NordicArtillery:
				fishcategory = masterFishCategory.Artifacts;
				break;	
			case FishSetCategory.VikingWeapons:
				fishcategory = masterFishCategory.Attire;
				break;
			case FishSetCategory.VikingBoats:
				fishcategory = masterFishCategory.Travel;
				break;	
			// UltraHyperBall maps to Entertainment, yet IsThisEntertainmentSubCategoryForMusic
			// returns false for it, because that check uses its own fixed list.
			case FishSetCategory.UltraHyperBall:
				fishcategory = masterFishCategory.Entertainment;
				break;
			case FishSetCategory.WinnerItems:
				fishcategory = masterFishCategory.Products;
				break;			
			}

			// Besides None, every value returned here is one of the nine master categories, and
			// each of them has a case in both GetMicroIconRectangle and
			// GetmasterFishCategoryToString.
			return fishcategory;
		}
	}
}
