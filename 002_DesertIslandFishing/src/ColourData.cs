/*
 * Central palette of the game's UI colours. Each colour is an RGB Vector3 with components from 0
 * to 1, most written as 0–255 channel values divided by 255. Two lookups map a fish rarity and a
 * master fish category to a colour, and one helper derives a darker green from a stored one. The
 * static fields are not readonly, so any code that reassigns one changes that colour for every
 * later reader.
 */
using DesertIslandFishing.PlayerDir;
using DesertIslandFishing.WorldRenderer.Island;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SpringAdvert;
using System;
using DesertIslandFishing.FishingGameMode;

namespace DesertIslandFishing
{
    class ColourData
    {
        /// <summary>
        /// Scales every channel of PixonaPaleGreen by 0.7, so red 213/255 ≈ 0.835 becomes ≈ 0.585.
        /// The result is a new value, and the field itself is left unchanged.
        /// </summary>
        static internal Vector3 GetPixonaDarkerGreen()
        {
            Vector3 clr = ColourData.PixonaPaleGreen * 0.7f;
            return clr;
        }

        /// <summary>
        /// Each of the four rarities has a fixed colour; any other value gets white (Vector3.One)
        /// instead of an error.
        /// </summary>
        internal static Vector3 GetRarityToVector3(FishRarity rarity)
        {
            switch (rarity)
            {
                case FishRarity.Common:
                    // The f suffix keeps the division in floating point; 97 / 255 without it would
                    // be integer division and give 0.
                    return new Vector3(97f / 255f, 97f / 255f, 97f / 255f);
                case FishRarity.Rare:
                    return new Vector3(95f / 255f, 206f / 255f, 102f / 255f);
                case FishRarity.veryRare:
                    return new Vector3(195f / 255f, 127f / 255f, 216f / 255f);
                case FishRarity.UltraRare:
                    return new Vector3(255f / 255f, 122f / 255f, 87f / 255f);
                default:
                    return Vector3.One;
            }
        }


        /// <summary>
        /// Unlike the rarity lookup, an unmatched category throws, so the starting Vector3.One is
        /// never returned and each new category needs a case here.
        /// </summary>
        internal static Vector3 GetCategoryColour(masterFishCategory masterCat)
        {
            Vector3 clr = Vector3.One;
            switch (masterCat)
            {
                case masterFishCategory.Artifacts:
                    clr = new Vector3(184f / 255f, 138f / 255f, 85f / 255f);
                    break;
                case masterFishCategory.Attire:
                    clr = new Vector3(100f / 255f, 81f / 255f, 88f / 255f);
                    break;
                case masterFishCategory.Entertainment:
                    clr = new Vector3(242f / 255f, 52f / 255f, 2f / 255f);
                    break;
                case masterFishCategory.Fish:
                    clr = new Vector3(82f / 255f, 143f / 255f, 135f / 255f);
                    break;
                case masterFishCategory.Food:
                    clr = new Vector3(239f / 255f, 188f / 255f, 143f / 255f);
                    break;
                case masterFishCategory.Nature:
                    clr = new Vector3(102f / 255f, 161f / 255f, 113f / 255f);
                    break;
                case masterFishCategory.Products:
                    clr = new Vector3(231f / 255f, 199f / 255f, 57f / 255f);
                    break;
                case masterFishCategory.Science:
                    clr = new Vector3(139f / 255f, 123f / 255f, 171f / 255f);
                    break;
                case masterFishCategory.Travel:
                    clr = new Vector3(193f / 255f, 90f / 255f, 122f / 255f);
                    break;
                default:
                    throw new Exception("basd");
            }
            return clr;

        }


        /// <summary>
        /// Channels can be written directly as fractions, as here, or as 0–255 values divided by
        /// 255, as further down; both end in the 0–1 range.
        /// </summary>
        static internal Vector3 GreenClr = new Vector3(0.2f, 1f, 0.2f);
        static internal Vector3 RedClr = new Vector3(1f, 0.2f, 0.2f);

        static internal Vector3 TradeScreenGray = new Vector3(0.6f, 0.6f, 0.6f);
        static internal Vector3 TradeScreenGrayText = new Vector3(0.3f, 0.3f, 0.3f);
        static internal Vector3 TradeScreenOrange = new Vector3(1, 0.5647059f, 0);

        /// <summary>
        /// Only the numerator carries the f suffix; the int 255 is promoted to float, so the result
        /// is still a fraction, e.g. 69/255 ≈ 0.27.
        /// </summary>
        static internal Vector3 PixonaGreen = new Vector3(69f / 255, 133f / 255, 60f / 255);
        static internal Vector3 PixonaPaleGreen = new Vector3(213f / 255, 234f / 255, 210f / 255);

        /// <summary>
        /// Holds the same channels as AmazoniantextTextBlue, but the two are separate fields, so
        /// changing one leaves the other as it was.
        /// </summary>
        static internal Vector3 AmazonianBlue = new Vector3(40f / 255, 49f / 255, 74f / 255);

        static internal Vector3 AmazoniantextDarkGray = new Vector3(0.05f, 0.05f, 0.05f);
        static internal Vector3 AmazoniantextTextBlue = new Vector3(40f / 255, 49f / 255, 74f / 255);
        static internal Vector3 AmazoniantextCanAffordGreen = new Vector3(26f / 255, 113f / 255, 9f / 255);
        static internal Vector3 AmazoniantextUnaffordable = new Vector3(177f / 255, 39f / 255, 44f / 255);

        static internal Vector3 DealFrameGold = new Vector3(254f / 255f, 241f / 255f, 127f / 255f);
        static internal Vector3 DealFrameBlue = new Vector3(133f / 255f, 202f / 255f, 203f / 255f);
        static internal Vector3 DealFrameWhite = new Vector3(157f / 255f, 157f / 255f, 157f / 255f);

        static internal Vector3 MusicPlayerBlack = new Vector3(0.1f, 0.1f, 0.13f);

        static internal Vector3 FishMap_ColourForLCDBackground = new Vector3(242f / 255, 227f / 255f, 198f / 255);
        static internal Vector3 FishMap_TextAndImageClr = new Vector3(43f / 255, 34f / 255, 17f / 255);
        static internal Vector3 FishMap_GridVectorClr = new Vector3(80f / 255, 60f / 255, 34f / 255);
        static internal Vector3 FishMap_BannerDark = new Vector3(229f / 255, 205f / 255, 157f / 255);

        static internal Vector3 PixonaDarkGray = new Vector3(0.3f, 0.3f, 0.3f);
        static internal Vector3 PixonaSubtleGrey = new Vector3(0.9f, 0.9f, 0.9f);

        static internal Vector3 PerfectLineBlue = new Vector3(0.3f, 0.8f, 1f);
        static internal Vector3 BadLineYellow = new Vector3(1, 1, 0.2f);
        static internal Vector3 BadLineRed = new Vector3(1, 0, 0.2f);

        static internal Vector3 CastingBarBluePerfect = new Vector3(0.2f, 0.7f, 1f);
        static internal Vector3 CastingBarBluePerfectRed = new Vector3(0.6f, 0.3f, 0.3f);
        static internal Vector3 CastingBarGreen = new Vector3(0.2f, 0.6f, 0.2f);
        static internal Vector3 CastingBarRed = new Vector3(.4f, .1f, .1f);

        //blue screen stuff
        static internal Vector3 BlueScreenBlue = new Vector3((1f / 255), (2f / 255), (174f / 255));
        /// <summary>
        /// The extra parentheses around each division change nothing; each channel is still a float
        /// fraction.
        /// </summary>
        static internal Vector3 CGA_Pink = new Vector3((252f / 255), (86f / 255), (250f / 255));
        static internal Vector3 CGA_Cyan = new Vector3((83f / 255), (251f / 255), (251f / 255));

        static internal Vector3 TextBoxBlue = new Vector3((0.64f), (1f), (0.85f));




        /// <summary>
        /// Mixes both styles: red and blue are 102/255 ≈ 0.4, while green is the direct fraction
        /// 0.55.
        /// </summary>
        static internal Vector3 SelectedCellOlcour = new Vector3((102f / 255), (0.55f), (102f / 255));
    }
}
