using System.Collections.Generic;
using System.Threading.Tasks;

namespace SEngine.Localization
{
    public static class FontLoader
    {
        /// <summary>
        /// Makes language the current one for GetText and loads every texture the font's glyphs
        /// name that it does not hold yet; with useThreading the textures load on a worker thread.
        /// </summary>
        public static void LoadLanguage(Language language, SpringFont springFont, bool useThreading)
        {
            Localization.SetLanguage(language);
            List<string> missing = new List<string>();
            foreach (SpringFontCharacter character in springFont.FontDictionary.Values)
            {
                if (!springFont.HasTexture(character.TextureLocation) && !missing.Contains(character.TextureLocation))
                {
                    missing.Add(character.TextureLocation);
                }
            }
            if (useThreading)
            {
                Task.Run(() => LoadTextures(springFont, missing));
            }
            else
            {
                LoadTextures(springFont, missing);
            }
        }

        private static void LoadTextures(SpringFont springFont, List<string> textureLocations)
        {
            foreach (string location in textureLocations)
            {
                springFont.SetTexture(location, SpringFontUtil.LoadTexture(location));
            }
        }
    }
}
