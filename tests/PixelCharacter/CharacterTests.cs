/*
 * Builds characters from two small CSV tables written to temporary files, then checks that random
 * and default outfits pick the expected pieces, that a character walks to its target, and that a
 * profile rebuilds the same pieces. Csv and Skeleton are shared helpers that the other test
 * classes reuse with their own tables. Each test seeds its own Random, so the picks repeat from
 * run to run.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using PixelCharacter;
using PixelCharacter.Costumes;
using SEngine;
using SEngine.FileInOut;
using Xunit;

namespace Tests.PixelCharacter
{
    /// <summary>
    /// Two tiny CSVs as the aquarium's visitors load them: a root with a head and a weighted hat
    /// slot, and two costume pieces a type.
    /// </summary>
    public class CharacterTests
    {
        /// <summary>
        /// The default column indexes the node's pieces in costume order: root 0 gives legs and
        /// head 1 gives face2, as TheDefaultOutfitTakesEachNodesDefaultPiece expects.
        /// </summary>
        internal const string SkeletonCsv =
            "node,frames,default,child,child\n" +
            "root,4,0,head,hat:0|cap:1\n" +
            "head,1,1,none\n" +
            "cap,1,0\n" +
            "hat,1,0\n";

        /// <summary>
        /// A piece belongs to the node in its last column; offset and frames cells may be empty,
        /// and face2's offset -1.5 with height 10 comes back as the vector (-1.5, 10).
        /// </summary>
        internal const string CostumeCsv =
            "name,x,y,w,h,height,offset,frames,node\n" +
            "legs,0,0,8,10,0,,4,root\n" +
            "legs2,9,0,8,10,0,,4,root\n" +
            "face,0,20,6,6,10,,,head\n" +
            "face2,7,20,6,6,10,-1.5,,head\n" +
            "cap,0,30,6,3,16,,,cap\n";

        /// <summary>
        /// CSVFileReader reads from a path, so the text goes to a temp file first; the Guid name
        /// gives tests running at the same time distinct files.
        /// </summary>
        internal static CSVFileReader Csv(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            File.WriteAllText(path, text);
            CSVFileReader reader = new CSVFileReader();
            reader.Read(path);
            return reader;
        }

        /// <summary>
        /// The caller's Random is the one the parser draws from, so the later costume and character
        /// picks in a test follow from one seed.
        /// </summary>
        internal static SkeletonData Skeleton(Random rnd)
        {
            return SkeletonCSVParser.ParseSkeletonData(Csv(SkeletonCsv), rnd);
        }

        [Fact]
        public void ARandomCharacterWearsOnePieceForEverySlotAndWalksToItsTarget()
        {
            Random rnd = new Random(1);
            SkeletonData skel = Skeleton(rnd);
            CostumeData cos = CostumeCSVParser.ParseCSVData(Csv(CostumeCsv), skel);

            Character c = CharacterGenerator.GetFullRandomCharacter(rnd, cos, skel, "root", 3f, true);

            // Head comes from root's plain child cell, and cap from the hat:0|cap:1 cell, which
            // seed 1 resolves to cap.
            Assert.Equal(new[] { "root", "head", "cap" }, c.CharacterPieces.Select(p => p.cosPiece.pieceType));
            Assert.True(c.CharacterPieces[0].cosPiece.isAnimated);

            // Setting both to one point first puts the character at rest; the new target 10 to the
            // right then makes it walk: 5 units in 0.2 s, and the next full second covers only the
            // 5 left before it stops on the target, facing right.
            c.vLocation = c.TargetLocation = new Vector2(100, 200);
            c.TargetLocation = new Vector2(110, 200);
            c.UpdateCharacter(0.2f);
            Assert.Equal(105f, c.vLocation.X, 3);
            c.UpdateCharacter(1f);
            Assert.Equal(110f, c.vLocation.X, 3);
            Assert.Equal(1f, c.FacingRightMultiplier);
        }

        [Fact]
        public void TheDefaultOutfitTakesEachNodesDefaultPiece()
        {
            Random rnd = new Random(2);
            SkeletonData skel = Skeleton(rnd);
            CostumeData cos = CostumeCSVParser.ParseCSVData(Csv(CostumeCsv), skel);

            var outfit = CharacterGenerator.GetDefaultOutfit(rnd, cos, skel, "root");

            Assert.Equal(new[] { "legs", "face2", "cap" }, outfit.Select(p => p.name));
            Assert.Equal(new Vector2(-1.5f, 10), outfit[1].offset);
        }

        [Fact]
        public void AProfileRebuildsTheSameCharacter()
        {
            Random rnd = new Random(3);
            SkeletonData skel = Skeleton(rnd);
            CostumeData cos = CostumeCSVParser.ParseCSVData(Csv(CostumeCsv), skel);
            CharacterProfile profile = CharacterGenerator.GetFullRandomCharacterProfile(rnd, cos, skel, "root");

            Character c = CharacterGenerator.GetCharacter(rnd, skel, cos, profile, 2f, false);

            // Each outfit entry maps a node to a piece index, so the rebuilt character must draw
            // exactly those pieces' source rectangles in the same order.
            Assert.Equal(profile.currentOutfit.Select(e => cos.GetPiecesFor(e.Key)[e.Value].sourceRect),
                c.CharacterPieces.Select(p => p.cosPiece.Drawrectangle));
        }
    }
}
