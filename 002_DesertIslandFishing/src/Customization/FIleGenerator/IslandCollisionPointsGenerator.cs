/*
 * Writes a C# source file that defines an IslandCollisionPoints class into a folder found relative
 * to the working directory. It also holds an in-memory IslandCollisionPoints class with the same
 * lookup method. The generator loads the customization texture and finds the target folder. It
 * returns without writing when the file already exists, unless ForceOverwrite is set.
 */
using DesertIslandFishing.WorldRenderer.Island;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System;
using System.Collections.Generic;
using System.IO;

namespace DesertIslandFishing.Customization.FIleGenerator
{
    class IslandCollisionPointsGenerator
    {
        /// <summary>
        /// When false, an existing generated file is kept and nothing is written.
        /// </summary>
        static bool ForceOverwrite = false;
        public static void GenerateIslandCollisionPoints(ContentManager contentManager)
        {
            AssetContainer.EnvironmentOne_Customization = contentManager.Load<Texture2D>("EnvironmentOne_Customization");

            // Goes three directory levels above the working directory before appending the target
            // folder, so the result depends on where the process starts.
            string s = Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(Directory.GetCurrentDirectory())));
            s = s + "\\Customization\\FIleGenerator";
            if (!Directory.Exists(s))
            {
                // Stops with an exception instead of writing a file into an unexpected location.
                throw (new Exception("Wrong path!"));
            }
            s = s + "\\IslandCollisionPoints.cs";

            if (File.Exists(s) && !ForceOverwrite)
                return;

            // StreamWriter replaces any existing file at this path; the using block flushes and
            // closes it.
            using (StreamWriter sw = new StreamWriter(s))
            {
                sw.WriteLine("using Microsoft.Xna.Framework;");
                sw.WriteLine("using System;");
                sw.WriteLine("using System.Collections.Generic;");
                sw.WriteLine("namespace DesertIslandFishing.Customization");
                sw.WriteLine("{");
                sw.WriteLine("    class IslandCollisionPoints");
                sw.WriteLine("    {");
                sw.WriteLine("        List<int[,]> islandCollisions;");
                sw.WriteLine("        public IslandCollisionPoints()");
                sw.WriteLine("        {");
                sw.WriteLine("            islandCollisions = new List<int[,]>();");

                sw.WriteLine("        }");

                // The emitted method body reports no collision and returns 0.
                sw.WriteLine("        public int GetFirstVerticalOpaquePixel(int island, int x, int y, out bool collide, bool scanDownwards = true, int MaxPixelScanFromStartPoint = 1)");
                sw.WriteLine("        {");
                sw.WriteLine("            collide = false;");
                sw.WriteLine("            return 0;");

                sw.WriteLine("        }");
                sw.WriteLine("    }");
                sw.WriteLine("}");
            }
        }
    }

    class IslandCollisionPoints
    {
        List<int[,]> islandCollisions;

        public IslandCollisionPoints()
        {
            islandCollisions = new List<int[,]>();
            Texture2D texture = AssetContainer.EnvironmentOne;
            GameObject drawHolder = new GameObject();
            // Reads the starting Idle draw data for island values 0 to 8 into local variables and
            // a local GameObject.
            for (int i = 0; i < 9; i++)
            {
                float drawValue1 = 0f;
                float drawValue2 = 0f;
                float drawValue3 = 0f;
                float drawValue4 = 0f;
                int frameValue = 1;
                float animValue1 = 0f;
                float animValue2 = 0f;
                IslandData.GetStartingIslandDrawData((IslandName)i, ref drawValue1, ref drawValue2, ref drawValue3, ref drawValue4, ref frameValue, IslandANimationType.Idle, ref drawHolder.DrawRect, ref animValue1, ref animValue2, ref texture);
            }
        }

        public int[,] GetIslandCollision(int index)
        {
            // Throws for an index outside the list's range.
            return islandCollisions[index];
        }

        /// <summary>
        /// Reports no collision and returns 0, whatever the arguments.
        /// </summary>
        public int GetFirstVerticalOpaquePixel(int island, int x, int y, out bool collide, bool scanDownwards = true, int MaxPixelScanFromStartPoint = 1)
        {
            collide = false;
            return 0;
        }
    }
}
