/*
 * Builds a two-level table of Vector2 points in one pass. The outer list l holds inner lists, and
 * each inner list holds from none up to four points. SetupCollisionPoints repeats one pattern for
 * every entry: point p at a new empty list, add that entry's points, then append p to l. An
 * entry's position in l comes only from where its block sits in the sequence. Inserting, removing
 * or reordering a block therefore moves every later entry to a different index. Calling the method
 * again throws away the previous outer list and builds a new one starting from index zero.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace DesertIslandFishing.Customization
{
	partial class FishCollisionPoints
	{
        /// <summary>
        /// Takes no arguments and returns nothing; its whole result is the object graph left in l.
        /// Each block in the body follows the same three steps: a new list for p, zero or more Add
        /// calls, and one l.Add. Nothing reads l while it is being built, so reordering blocks
        /// would raise no error. It would, however, quietly change which points sit at which index.
        /// Appending new blocks after the last one is the only edit that leaves every existing
        /// index where it was.
        /// </summary>
        public void SetupCollisionPoints()
        {
            // A new outer list is assigned here instead of appending to whatever l already held.
            // Because of that, a second call starts again at index 0 rather than producing a table
            // twice as long. Any reference taken to the previous outer list before this line keeps
            // pointing at that old, fully built table, not at the one being rebuilt.
            l = new List<List<Vector2>>();
            // p gets a new List before every group. List<Vector2> is a reference type, and l.Add
            // stores the reference, not a copy of the contents. If one list were cleared and
            // refilled for each group instead, every element of l would be the same object, and
            // all of them would show only the final group's points.
            p = new List<Vector2>();
            // Vector2 is a value type, so Add stores a copy of its two floats, and no two points
            // share storage. The f suffix makes each literal a float, which matches the Vector2
            // constructor. Values on a half step, such as -4.5 and 5.5, are exact in binary
            // floating point, so no rounding creeps into the stored numbers.
            p.Add(new Vector2(-4.5f, 4f));
            // Index 0 ends up holding (-4.5, 4) and (5.5, 4). Both points share y = 4 and lie 5.5
            // - (-4.5) = 10 apart in x, with their midpoint at x = 0.5. Many entries below have
            // this same shape: a pair on one y with one negative and one positive x.
            p.Add(new Vector2(5.5f, 4f));
            // After this call the inner list is l[0], and p and l[0] are the same object until the
            // next block reassigns p. An Add through p at this point would still change l[0].
            l.Add(p);

            // Index 1 holds (-4, 2) and (6, 2). The x gap is 6 - (-4) = 10, the same width as
            // index 0, but the pair is shifted half a unit right in x and sits at y = 2 instead of
            // 4.
            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 2f));
            p.Add(new Vector2(6f, 2f));
            l.Add(p);

            // Index 2 holds a single point. Entries in l do not share a length: this one has Count
            // 1, others have 2, 3 or 4, and a few have none. Code that walks a group has to go by
            // its Count rather than assume a pair.
            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            // Index 3, (-5.5, 3) and (4.5, 3), has width 10 like index 0. Its midpoint is (-5.5 +
            // 4.5) / 2 = -0.5, so it is centred one unit left of index 0.
            p = new List<Vector2>();
            p.Add(new Vector2(-5.5f, 3f));
            p.Add(new Vector2(4.5f, 3f));
            l.Add(p);

            // Index 4 is not a horizontal pair. Its x changes only from -5 to -6 while y grows
            // from 1 to 7, so the two points sit almost directly above one another. No flag marks
            // an entry as horizontal, vertical or scattered; the shape lives only in the numbers.
            p = new List<Vector2>();
            p.Add(new Vector2(-5f, 1f));
            p.Add(new Vector2(-6f, 7f));
            l.Add(p);

            // Index 5, (-3.5, 2) and (0.5, 3), differs in both coordinates. x grows by 4 and y by
            // 1, so a pair's two y values need not match.
            p = new List<Vector2>();
            p.Add(new Vector2(-3.5f, 2f));
            p.Add(new Vector2(0.5f, 3f));
            l.Add(p);

            // Index 6 is the single point (-1, 0). A y of 0 is an ordinary stored value here, not
            // a marker for a missing one. Vector2 cannot be null, so every element of an inner
            // list is a real pair of floats.
            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5.5f, 2f));
            p.Add(new Vector2(2.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3.5f, 4f));
            p.Add(new Vector2(4.5f, 4f));
            l.Add(p);

            // Index 9 is wider, running from x = -12.5 to x = 8.5 at y = 6, a width of 21. Its
            // midpoint is (-12.5 + 8.5) / 2 = -2, so wide pairs are not all centred near zero.
            p = new List<Vector2>();
            p.Add(new Vector2(-12.5f, 6f));
            p.Add(new Vector2(8.5f, 6f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4.5f, 5f));
            p.Add(new Vector2(7.5f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 7f));
            p.Add(new Vector2(7f, 7f));
            l.Add(p);

            // Index 12 holds (0, 1), one of many single points at or near the origin. The same
            // value appears at many later indices, each time in its own separate list.
            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            // Index 13 is the first entry with three points. Points keep the order they are added
            // in: (-22, 13) is element 0, (11, 13) is element 1 and (35, 15) is element 2. The x
            // gaps are 33 and 24, and y rises by 2 only at the last point.
            p = new List<Vector2>();
            p.Add(new Vector2(-22f, 13f));
            p.Add(new Vector2(11f, 13f));
            p.Add(new Vector2(35f, 15f));
            l.Add(p);

            // Index 14 spreads mainly in y. x stays between 6 and 7 while y goes 2, 12, 18, steps
            // of 10 and 6.
            p = new List<Vector2>();
            p.Add(new Vector2(6f, 2f));
            p.Add(new Vector2(7f, 12f));
            p.Add(new Vector2(6f, 18f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4.5f, 4f));
            p.Add(new Vector2(-0.5f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4.5f, 0f));
            p.Add(new Vector2(2.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-7f, 1f));
            p.Add(new Vector2(1f, 1f));
            l.Add(p);

            // Index 18 starts with a point close to the origin, (-0.5, 0), and only then adds a
            // pair on y = 3 spanning -12.5 to 9.5, 22 units. The first point of a group is
            // therefore not necessarily one of its outer points.
            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            p.Add(new Vector2(-12.5f, 3f));
            p.Add(new Vector2(9.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5f, 5f));
            p.Add(new Vector2(5f, 6f));
            l.Add(p);

            p = new List<Vector2>();
            // Here the larger x comes first: (15.5, 2) is added before (-8.5, 3). Nothing sorts
            // inner lists, so treating element 0 as a left edge gives the wrong answer for entries
            // like this one. A left or right extreme has to be found by comparing the x values.
            p.Add(new Vector2(15.5f, 2f));
            p.Add(new Vector2(-8.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            // Pair on y = 6 from -3.5 to 10.5, a width of 14 with midpoint 3.5, so it lies mostly
            // on the positive side.
            p.Add(new Vector2(-3.5f, 6f));
            p.Add(new Vector2(10.5f, 6f));
            l.Add(p);

            // Three points reaching y = 36: (4, 2), then (6, 20), then (3, 36). The steps in y are
            // 18 and 16, and x varies by at most 3 across the group.
            p = new List<Vector2>();
            p.Add(new Vector2(4f, 2f));
            p.Add(new Vector2(6f, 20f));
            p.Add(new Vector2(3f, 36f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-6.5f, 9f));
            p.Add(new Vector2(11.5f, 9f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 1f));
            p.Add(new Vector2(1f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            // A vertical pair with identical x. (3, 2) and (3, 14) differ only in y, by 12.
            p = new List<Vector2>();
            p.Add(new Vector2(3f, 2f));
            p.Add(new Vector2(3f, 14f));
            l.Add(p);

            p = new List<Vector2>();
            // The first two points share y = 8, while the third, (11.5, 13), is further right and
            // 5 units higher. The width from first to last is 11.5 - (-11.5) = 23.
            p.Add(new Vector2(-11.5f, 8f));
            p.Add(new Vector2(-2.5f, 8f));
            p.Add(new Vector2(11.5f, 13f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3.5f, 1f));
            p.Add(new Vector2(2.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 0f));
            p.Add(new Vector2(5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(2.5f, 4f));
            p.Add(new Vector2(-4.5f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 0f));
            p.Add(new Vector2(0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            // The zero vector is stored like any other point. It equals Vector2.Zero, so a test
            // against Vector2.Zero cannot tell this stored point apart from a default-initialised
            // Vector2.
            p.Add(new Vector2(0f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-7.5f, 2f));
            p.Add(new Vector2(6.5f, 7f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5f, 1f));
            p.Add(new Vector2(4f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(2.5f, 5f));
            p.Add(new Vector2(7.5f, 11f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-8f, 4f));
            p.Add(new Vector2(-1f, 4f));
            l.Add(p);

            // Three points where the third, (-7, 3), lies left of both earlier ones. x runs -2, 4,
            // -7, so the x order inside a group can go back and forth.
            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 2f));
            p.Add(new Vector2(4f, 2f));
            p.Add(new Vector2(-7f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 5f));
            p.Add(new Vector2(4f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-8.5f, 1f));
            p.Add(new Vector2(1.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 1f));
            p.Add(new Vector2(3f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(5f, 1f));
            p.Add(new Vector2(-5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(4f, 3f));
            p.Add(new Vector2(-6f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3.5f, 2f));
            p.Add(new Vector2(2.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-6f, 3f));
            p.Add(new Vector2(5f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 0f));
            p.Add(new Vector2(2f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 1f));
            p.Add(new Vector2(2f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            // (-1.5, 8) then (-9.5, 10): x moves left by 8 while y rises by 2. Both x values are
            // negative, so not every pair straddles x = 0.
            p.Add(new Vector2(-1.5f, 8f));
            p.Add(new Vector2(-9.5f, 10f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 2f));
            p.Add(new Vector2(4.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            // Three points whose y values step by one, 13, 14, 15, with x at -12, 17 and 35. The x
            // gaps are 29 and 18.
            p.Add(new Vector2(-12f, 13f));
            p.Add(new Vector2(17f, 14f));
            p.Add(new Vector2(35f, 15f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(2.5f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(2f, 0f));
            p.Add(new Vector2(-2f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4.5f, 3f));
            p.Add(new Vector2(4.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(1.5f, 0f));
            p.Add(new Vector2(1.5f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-7f, 2f));
            p.Add(new Vector2(2f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            // Three points on the line y = 10, evenly spaced: 1.5 - (-11.5) = 13 and 13.5 - 1.5 =
            // 13.
            p.Add(new Vector2(-11.5f, 10f));
            p.Add(new Vector2(1.5f, 10f));
            p.Add(new Vector2(13.5f, 10f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1.5f, 2f));
            p.Add(new Vector2(3.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 4f));
            p.Add(new Vector2(3.5f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(3.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(3f, 2f));
            p.Add(new Vector2(-4f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 0f));
            p.Add(new Vector2(3f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-7f, 3f));
            p.Add(new Vector2(-7f, 9f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-6f, 3f));
            p.Add(new Vector2(6f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 1f));
            p.Add(new Vector2(-4f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            // (1, 1), (9, 3), (-11, 6): x rises by 8 and then falls by 20 while y climbs 2 and
            // then 3. The group's left extreme is its last point.
            p.Add(new Vector2(1f, 1f));
            p.Add(new Vector2(9f, 3f));
            p.Add(new Vector2(-11f, 6f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3.5f, 0f));
            p.Add(new Vector2(3.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-6f, 2f));
            p.Add(new Vector2(4f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5f, 1f));
            p.Add(new Vector2(4f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5.5f, 6f));
            p.Add(new Vector2(3.5f, 6f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 3f));
            p.Add(new Vector2(2f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(7f, 1f));
            p.Add(new Vector2(6f, 17f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(2f, 4f));
            p.Add(new Vector2(5f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 0f));
            p.Add(new Vector2(2.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3.5f, 0f));
            p.Add(new Vector2(1.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0.5f, 4f));
            p.Add(new Vector2(-4.5f, 7f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 3f));
            p.Add(new Vector2(2.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 0f));
            p.Add(new Vector2(2f, 12f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-6.5f, 1f));
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            // Both points have x = -10.5. y goes from 6 to 20, a gap of 14.
            p.Add(new Vector2(-10.5f, 6f));
            p.Add(new Vector2(-10.5f, 20f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-11.5f, 10f));
            l.Add(p);

            p = new List<Vector2>();
            // Three points with x fixed at -1 and y at 0, 6 and 12, an even step of 6.
            p.Add(new Vector2(-1f, 0f));
            p.Add(new Vector2(-1f, 6f));
            p.Add(new Vector2(-1f, 12f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5.5f, 1f));
            p.Add(new Vector2(5.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5.5f, 3f));
            p.Add(new Vector2(6.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            // Three points on y = 2 with uneven spacing: -10 to -3 is 7, and -3 to 8 is 11.
            p.Add(new Vector2(-10f, 2f));
            p.Add(new Vector2(-3f, 2f));
            p.Add(new Vector2(8f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(6f, 2f));
            p.Add(new Vector2(-7f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-8f, 4f));
            p.Add(new Vector2(7f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 2f));
            p.Add(new Vector2(6f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 3f));
            p.Add(new Vector2(5f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 6f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5f, 4f));
            p.Add(new Vector2(4f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 3f));
            p.Add(new Vector2(4f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 1f));
            p.Add(new Vector2(2f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 0f));
            p.Add(new Vector2(1f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4.5f, 1f));
            p.Add(new Vector2(2.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(1f, 1f));
            p.Add(new Vector2(-3f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(5.5f, 1f));
            p.Add(new Vector2(-2.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4.5f, 1f));
            p.Add(new Vector2(3.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-6.5f, 0f));
            p.Add(new Vector2(2.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-8f, 2f));
            p.Add(new Vector2(7f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 2f));
            p.Add(new Vector2(5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-7f, 2f));
            p.Add(new Vector2(2f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(1f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(2.5f, 2f));
            p.Add(new Vector2(-3.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3.5f, 14f));
            p.Add(new Vector2(1.5f, 14f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(2f, 1f));
            p.Add(new Vector2(-2f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 1f));
            p.Add(new Vector2(2f, 2f));
            p.Add(new Vector2(5f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 3f));
            p.Add(new Vector2(4f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5.5f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 1f));
            p.Add(new Vector2(-4f, 7f));
            p.Add(new Vector2(-1f, 9f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1.5f, 0f));
            p.Add(new Vector2(1.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            // This group, (-5.5, 1), (4.5, 1), (-0.5, 3), is repeated with the same values in the
            // five blocks that follow, six entries in a row. Each repetition builds its own list.
            // The six indices hold equal values but separate objects, so changing one later leaves
            // the other five unchanged.
            p.Add(new Vector2(-5.5f, 1f));
            p.Add(new Vector2(4.5f, 1f));
            p.Add(new Vector2(-0.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5.5f, 1f));
            p.Add(new Vector2(4.5f, 1f));
            p.Add(new Vector2(-0.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5.5f, 1f));
            p.Add(new Vector2(4.5f, 1f));
            p.Add(new Vector2(-0.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5.5f, 1f));
            p.Add(new Vector2(4.5f, 1f));
            p.Add(new Vector2(-0.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5.5f, 1f));
            p.Add(new Vector2(4.5f, 1f));
            p.Add(new Vector2(-0.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5.5f, 1f));
            p.Add(new Vector2(4.5f, 1f));
            p.Add(new Vector2(-0.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 2f));
            p.Add(new Vector2(7.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 3f));
            p.Add(new Vector2(2f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            // (1, 3), (-12, 4), (11, 4): the last two points share y = 4 and lie 23 apart. The
            // first point sits between them in x and one unit lower in y.
            p.Add(new Vector2(1f, 3f));
            p.Add(new Vector2(-12f, 4f));
            p.Add(new Vector2(11f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 0f));
            p.Add(new Vector2(2.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-8.5f, 7f));
            p.Add(new Vector2(1.5f, 7f));
            p.Add(new Vector2(11.5f, 7f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 1f));
            p.Add(new Vector2(3f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5f, 5f));
            p.Add(new Vector2(2f, 6f));
            p.Add(new Vector2(5f, 19f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            // This three-point group and the next hold the same values, (0, 1), (-4, 3), (3, 3),
            // as two separate lists at consecutive indices.
            p.Add(new Vector2(0f, 1f));
            p.Add(new Vector2(-4f, 3f));
            p.Add(new Vector2(3f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            p.Add(new Vector2(-4f, 3f));
            p.Add(new Vector2(3f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            // A vertical pair with x = -15 for both points. y goes from 7 to 48, a difference of
            // 41, the largest y gap in the table up to here.
            p.Add(new Vector2(-15f, 7f));
            p.Add(new Vector2(-15f, 48f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0.5f, 8f));
            p.Add(new Vector2(-7.5f, 9f));
            p.Add(new Vector2(5.5f, 12f));
            l.Add(p);

            p = new List<Vector2>();
            // (19.5, 0) then (17.5, 30): x shifts by -2 across a y gap of 30. Both x values are
            // positive, unlike most pairs above.
            p.Add(new Vector2(19.5f, 0f));
            p.Add(new Vector2(17.5f, 30f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-12.5f, 11f));
            p.Add(new Vector2(29.5f, 15f));
            l.Add(p);

            p = new List<Vector2>();
            // Pair starting exactly at x = 0: (0, 12) to (15, 12), a width of 15 lying entirely on
            // the positive side.
            p.Add(new Vector2(0f, 12f));
            p.Add(new Vector2(15f, 12f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 3f));
            p.Add(new Vector2(1f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(1.5f, 0f));
            p.Add(new Vector2(-4.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(2.5f, 4f));
            p.Add(new Vector2(2.5f, 11f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4.5f, 0f));
            p.Add(new Vector2(4.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-7f, 3f));
            p.Add(new Vector2(-7f, 8f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 1f));
            p.Add(new Vector2(4f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            p.Add(new Vector2(4.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(3f, 2f));
            p.Add(new Vector2(-2f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(6f, 3f));
            p.Add(new Vector2(-3f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-10.5f, 6f));
            p.Add(new Vector2(12.5f, 7f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(2.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 1f));
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(3.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-6.5f, 5f));
            p.Add(new Vector2(-6.5f, 11f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 13f));
            p.Add(new Vector2(16f, 14f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-8f, 7f));
            p.Add(new Vector2(9f, 7f));
            l.Add(p);

            p = new List<Vector2>();
            // Four consecutive entries each hold only (-0.5, 1). As with the repeated triples,
            // each is its own one-element list, so the four indices can be changed independently.
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-6f, 2f));
            p.Add(new Vector2(4f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4.5f, 0f));
            p.Add(new Vector2(3.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 0f));
            p.Add(new Vector2(1.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 1f));
            p.Add(new Vector2(3f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            // The start of a run of single-point entries near the origin, mostly (-0.5, 0), with
            // (-1, 0) and (0, 0) among them. Each block still creates a new list, so each of these
            // indices has Count 1.
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 5f));
            p.Add(new Vector2(10f, 7f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 5f));
            p.Add(new Vector2(9f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            // (5, 2), (-1, 4), (12, 5), and the next entry (4, 3), (-2, 5), (10, 5): both groups
            // go right, then left, then further right, and their last two points share or nearly
            // share y.
            p.Add(new Vector2(5f, 2f));
            p.Add(new Vector2(-1f, 4f));
            p.Add(new Vector2(12f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(4f, 3f));
            p.Add(new Vector2(-2f, 5f));
            p.Add(new Vector2(10f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(1f, 4f));
            p.Add(new Vector2(9f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 9f));
            p.Add(new Vector2(9f, 9f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 11f));
            l.Add(p);

            p = new List<Vector2>();
            // Three points spanning x from -11.5 to 38.5, a width of 50, with y at 9, 10 and 13.
            // The first point added lies between the other two in x.
            p.Add(new Vector2(9.5f, 9f));
            p.Add(new Vector2(-11.5f, 10f));
            p.Add(new Vector2(38.5f, 13f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            p.Add(new Vector2(3f, 1f));
            p.Add(new Vector2(-4f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5f, 1f));
            p.Add(new Vector2(3f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5.5f, 1f));
            p.Add(new Vector2(4.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(2.5f, 0f));
            p.Add(new Vector2(2.5f, 9f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            // Three points on y = 1 at x -4, 0 and 3. The next two entries keep only the outer
            // pair, (-4, 1) and (3, 1), as two further separate lists.
            p.Add(new Vector2(-4f, 1f));
            p.Add(new Vector2(0f, 1f));
            p.Add(new Vector2(3f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 1f));
            p.Add(new Vector2(3f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 1f));
            p.Add(new Vector2(3f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-7.5f, 1f));
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 0f));
            p.Add(new Vector2(1f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 2f));
            p.Add(new Vector2(2f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            // (0, 1), then a pair on y = 2 from -5 to 4. This is the same pattern as the (0, 1),
            // (-4, 3), (3, 3) triple, with a wider, lower pair.
            p.Add(new Vector2(-5f, 2f));
            p.Add(new Vector2(4f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 2f));
            p.Add(new Vector2(3f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            // Repeats the (-4, 1), (0, 1), (3, 1) triple seen above in a new list, so the two
            // indices do not share an object.
            p.Add(new Vector2(-4f, 1f));
            p.Add(new Vector2(0f, 1f));
            p.Add(new Vector2(3f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-6.5f, 5f));
            p.Add(new Vector2(4.5f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            // (27, 7), (85, 9), (-30, 10): the widest spread in the table so far, 85 - (-30) = 115
            // in x over only 3 in y. x goes up and then far down, so the last point is the
            // leftmost.
            p.Add(new Vector2(27f, 7f));
            p.Add(new Vector2(85f, 9f));
            p.Add(new Vector2(-30f, 10f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-7.5f, 3f));
            p.Add(new Vector2(15.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            // x runs downward, 30 then 8 then -12, while y climbs 4, 5, 6 in steps of one, so this
            // group is listed right to left.
            p.Add(new Vector2(30f, 4f));
            p.Add(new Vector2(8f, 5f));
            p.Add(new Vector2(-12f, 6f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 4f));
            p.Add(new Vector2(3f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(3f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0.5f, 0f));
            // Vertical pair at x = 0.5 from y = 0 to y = 4.
            p.Add(new Vector2(0.5f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 1f));
            p.Add(new Vector2(1.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            p.Add(new Vector2(6.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            // Pair on y = 14 spanning -17 to 10, a width of 27 with midpoint -3.5.
            p.Add(new Vector2(-17f, 14f));
            p.Add(new Vector2(10f, 14f));
            l.Add(p);

            p = new List<Vector2>();
            // Three points at y 9, 9, 10 with x -15.5, 8.5 and 32.5. Both x gaps are 24.
            p.Add(new Vector2(-15.5f, 9f));
            p.Add(new Vector2(8.5f, 9f));
            p.Add(new Vector2(32.5f, 10f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(14f, 4f));
            p.Add(new Vector2(-7f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 2f));
            p.Add(new Vector2(5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(8f, 4f));
            p.Add(new Vector2(-15f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3.5f, 1f));
            p.Add(new Vector2(1.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5.5f, 6f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 1f));
            p.Add(new Vector2(3f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3.5f, 0f));
            p.Add(new Vector2(3.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 2f));
            p.Add(new Vector2(3f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 1f));
            p.Add(new Vector2(3f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(1f, 2f));
            p.Add(new Vector2(5f, 2f));
            p.Add(new Vector2(-3f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            p.Add(new Vector2(1.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5.5f, 3f));
            p.Add(new Vector2(4.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            // (-16, 0) and (17, 0) both lie on y = 0 with a width of 33. Their midpoint is 0.5, as
            // in index 0.
            p.Add(new Vector2(-16f, 0f));
            p.Add(new Vector2(17f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 1f));
            p.Add(new Vector2(2f, 1f));
            p.Add(new Vector2(-3f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 0f));
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5.5f, 2f));
            p.Add(new Vector2(2.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 5f));
            p.Add(new Vector2(11f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 2f));
            p.Add(new Vector2(2f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            p.Add(new Vector2(1.5f, 1f));
            // The third point, (-5.5, 9), sits 8 units above the first two, which are on y = 1,
            // and 5 to 7 units left of them.
            p.Add(new Vector2(-5.5f, 9f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-9f, 3f));
            p.Add(new Vector2(6f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5f, 2f));
            p.Add(new Vector2(7f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5f, 1f));
            p.Add(new Vector2(-6f, 5f));
            p.Add(new Vector2(-4f, 8f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1.5f, 6f));
            p.Add(new Vector2(7.5f, 6f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1.5f, 1f));
            // (-1.5, 1), (82.5, 11), (-89.5, 14): x runs from -89.5 to 82.5, a width of 172 and
            // the largest spread in the table so far. Each value is still on a half step and
            // stored exactly as a float.
            p.Add(new Vector2(82.5f, 11f));
            p.Add(new Vector2(-89.5f, 14f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 2f));
            p.Add(new Vector2(6f, 2f));
            // (-1, 2), (6, 2), (-8, 3): the first two points share y = 2, 7 apart, and the third
            // lies 14 units left of the second.
            p.Add(new Vector2(-8f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 0f));
            p.Add(new Vector2(5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 2f));
            p.Add(new Vector2(1f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 0f));
            p.Add(new Vector2(1.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-6f, 13f));
            p.Add(new Vector2(16f, 13f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(4f, 5f));
            p.Add(new Vector2(-11f, 8f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4.5f, 2f));
            p.Add(new Vector2(2.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(2f, 0f));
            // (2, 0), (13, 0), (-13, 5): the first two points share y = 0, and the third jumps 26
            // units left of the second and 5 up.
            p.Add(new Vector2(13f, 0f));
            p.Add(new Vector2(-13f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            // x values 120.5, 41.5 and -30.5 fall by 79 and 72 while y climbs 10, 24, 33. 120.5 is
            // the largest x in the table up to this entry.
            p.Add(new Vector2(120.5f, 10f));
            p.Add(new Vector2(41.5f, 24f));
            p.Add(new Vector2(-30.5f, 33f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(11.5f, 1f));
            p.Add(new Vector2(-12.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-10f, 4f));
            p.Add(new Vector2(7f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            // (14.5, 2), (-15.5, 3), (-1.5, 3): the last two points share y = 3 and are 14 apart.
            // The first point is 30 units right of the second.
            p.Add(new Vector2(14.5f, 2f));
            p.Add(new Vector2(-15.5f, 3f));
            p.Add(new Vector2(-1.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 0f));
            p.Add(new Vector2(3f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5f, 1f));
            p.Add(new Vector2(6f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-9.5f, 5f));
            p.Add(new Vector2(10.5f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-13.5f, 1f));
            p.Add(new Vector2(12.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            // (5.5, 2), (15.5, 11), (-8.5, 14): the second point is the rightmost and the third
            // the leftmost, 24 apart.
            p.Add(new Vector2(5.5f, 2f));
            p.Add(new Vector2(15.5f, 11f));
            p.Add(new Vector2(-8.5f, 14f));
            l.Add(p);

            p = new List<Vector2>();
            // (-0.5, 7), (15.5, 9), (-20.5, 10): a width of 36 from the third point to the second.
            p.Add(new Vector2(-0.5f, 7f));
            p.Add(new Vector2(15.5f, 9f));
            p.Add(new Vector2(-20.5f, 10f));
            l.Add(p);

            p = new List<Vector2>();
            // All three y values are above 30: (-59, 32), then (-20, 37) and (26, 37). The last
            // two points share y and are 46 apart in x.
            p.Add(new Vector2(-59f, 32f));
            p.Add(new Vector2(-20f, 37f));
            p.Add(new Vector2(26f, 37f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 0f));
            p.Add(new Vector2(2f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 0f));
            p.Add(new Vector2(1f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 1f));
            p.Add(new Vector2(3f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3.5f, 1f));
            p.Add(new Vector2(3.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(1.5f, 0f));
            p.Add(new Vector2(-4.5f, 2f));
            p.Add(new Vector2(4.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-6f, 1f));
            p.Add(new Vector2(5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-7f, 1f));
            p.Add(new Vector2(6f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 0f));
            p.Add(new Vector2(2f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            p.Add(new Vector2(3f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 2f));
            p.Add(new Vector2(2.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(1.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(4.5f, 3f));
            p.Add(new Vector2(-4.5f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            // Vertical pair at x = -9 with y 5 and 9, a gap of 4.
            p.Add(new Vector2(-9f, 5f));
            p.Add(new Vector2(-9f, 9f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 3f));
            p.Add(new Vector2(2f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5f, 4f));
            p.Add(new Vector2(4f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 3f));
            p.Add(new Vector2(4.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0.5f, 0f));
            p.Add(new Vector2(2.5f, 10f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(2.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 1f));
            p.Add(new Vector2(2.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 2f));
            p.Add(new Vector2(1f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            // Three points on y = 2 at x -7.5, -2.5 and 1.5, with gaps of 5 and 4.
            p.Add(new Vector2(-7.5f, 2f));
            p.Add(new Vector2(-2.5f, 2f));
            p.Add(new Vector2(1.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-7f, 3f));
            p.Add(new Vector2(5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 0f));
            p.Add(new Vector2(1f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 1f));
            p.Add(new Vector2(-4f, 7f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5f, 3f));
            p.Add(new Vector2(2f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 2f));
            p.Add(new Vector2(2f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 1f));
            p.Add(new Vector2(3f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-7f, 6f));
            p.Add(new Vector2(4f, 6f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            // Pair on y = 9 from -7 to 13, a width of 20 with midpoint 3.
            p.Add(new Vector2(-7f, 9f));
            p.Add(new Vector2(13f, 9f));
            l.Add(p);

            p = new List<Vector2>();
            // (18.5, 7) then (-1.5, 10): the right point comes first, 20 units from the left one
            // and 3 lower in y.
            p.Add(new Vector2(18.5f, 7f));
            p.Add(new Vector2(-1.5f, 10f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-7.5f, 2f));
            p.Add(new Vector2(7.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            // (8, 1), (29, 1), (-54, 5): the first two points share y = 1 and are 21 apart, and
            // the third lies 62 units left of the first.
            p.Add(new Vector2(8f, 1f));
            p.Add(new Vector2(29f, 1f));
            p.Add(new Vector2(-54f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 0f));
            p.Add(new Vector2(2f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            // x fixed at -2.5 with y at 1, 7 and 14, steps of 6 and 7.
            p.Add(new Vector2(-2.5f, 1f));
            p.Add(new Vector2(-2.5f, 7f));
            p.Add(new Vector2(-2.5f, 14f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-10f, 1f));
            p.Add(new Vector2(9f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            // Pair on y = 2 from -25 to 20, a width of 45 with midpoint -2.5.
            p.Add(new Vector2(-25f, 2f));
            p.Add(new Vector2(20f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            // Three points on y = 2 at x -6, 0 and 5, with gaps of 6 and 5.
            p.Add(new Vector2(-6f, 2f));
            p.Add(new Vector2(0f, 2f));
            p.Add(new Vector2(5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            // (1, 5), (18, 5), (-21, 11): the first two points share y = 5, 17 apart, and the
            // third is 22 units left of the first and 6 higher.
            p.Add(new Vector2(1f, 5f));
            p.Add(new Vector2(18f, 5f));
            p.Add(new Vector2(-21f, 11f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3.5f, 0f));
            p.Add(new Vector2(2.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 0f));
            p.Add(new Vector2(-4f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 0f));
            p.Add(new Vector2(1f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(7.5f, 5f));
            p.Add(new Vector2(-7.5f, 6f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-6.5f, 5f));
            p.Add(new Vector2(6.5f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-7f, 0f));
            p.Add(new Vector2(6f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            // (18, 5), (-7, 9), (-19, 15): x falls at each step, by 25 and then 12, while y rises
            // by 4 and then 6.
            p.Add(new Vector2(18f, 5f));
            p.Add(new Vector2(-7f, 9f));
            p.Add(new Vector2(-19f, 15f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(3.5f, 1f));
            p.Add(new Vector2(13.5f, 2f));
            p.Add(new Vector2(-13.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 2f));
            p.Add(new Vector2(-0.5f, 6f));
            l.Add(p);

            p = new List<Vector2>();
            // x falls 36, -12, -43 while y rises 4, 6, 8 in equal steps of 2.
            p.Add(new Vector2(36f, 4f));
            p.Add(new Vector2(-12f, 6f));
            p.Add(new Vector2(-43f, 8f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5f, 0f));
            p.Add(new Vector2(4f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 3f));
            p.Add(new Vector2(-3f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 1f));
            p.Add(new Vector2(-2f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 3f));
            p.Add(new Vector2(1f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 3f));
            p.Add(new Vector2(3f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 3f));
            p.Add(new Vector2(4f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 5f));
            p.Add(new Vector2(3f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            // (0, 1), (-4, 3), (3, 4) matches the earlier (0, 1), (-4, 3), (3, 3) triple except
            // that the last y is 4.
            p.Add(new Vector2(0f, 1f));
            p.Add(new Vector2(-4f, 3f));
            p.Add(new Vector2(3f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 1f));
            p.Add(new Vector2(2.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            p.Add(new Vector2(-5f, 2f));
            p.Add(new Vector2(4f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            // (7.5, 10), (-1.5, 14), (-12.5, 15): listed right to left, with x steps of 9 and 11
            // and y steps of 4 and 1.
            p.Add(new Vector2(7.5f, 10f));
            p.Add(new Vector2(-1.5f, 14f));
            p.Add(new Vector2(-12.5f, 15f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(3.5f, 0f));
            p.Add(new Vector2(-3.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            // Its y values of 48 and 49 put this group as high as the tallest vertical pair
            // earlier. x spans -22.5 to 39.5, which is 62 units.
            p.Add(new Vector2(-0.5f, 48f));
            p.Add(new Vector2(-22.5f, 49f));
            p.Add(new Vector2(39.5f, 49f));
            l.Add(p);

            p = new List<Vector2>();
            // (11, 31), (-20, 33), (-7, 33): the last two points share y = 33 and are 13 apart.
            // The first point is 31 units right of the second.
            p.Add(new Vector2(11f, 31f));
            p.Add(new Vector2(-20f, 33f));
            p.Add(new Vector2(-7f, 33f));
            l.Add(p);

            p = new List<Vector2>();
            // Vertical pair at x = -31.5 with y from 12 to 23, a gap of 11.
            p.Add(new Vector2(-31.5f, 12f));
            p.Add(new Vector2(-31.5f, 23f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 3f));
            p.Add(new Vector2(3f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4.5f, 3f));
            p.Add(new Vector2(0.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(1f, 0f));
            p.Add(new Vector2(-5f, 2f));
            p.Add(new Vector2(5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-8f, 1f));
            p.Add(new Vector2(7f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            // x fixed at 1 with y at 0, 7 and 15, steps of 7 and 8.
            p.Add(new Vector2(1f, 0f));
            p.Add(new Vector2(1f, 7f));
            p.Add(new Vector2(1f, 15f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-6.5f, 3f));
            p.Add(new Vector2(7.5f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 2f));
            p.Add(new Vector2(8f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-6f, 4f));
            p.Add(new Vector2(-5f, 9f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 4f));
            p.Add(new Vector2(3f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-6.5f, 6f));
            l.Add(p);

            p = new List<Vector2>();
            // (-3.5, 1), (-5.5, 5), (-2.5, 9): y steps evenly by 4 while x moves left by 2 and
            // then right by 3.
            p.Add(new Vector2(-3.5f, 1f));
            p.Add(new Vector2(-5.5f, 5f));
            p.Add(new Vector2(-2.5f, 9f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 0f));
            p.Add(new Vector2(4f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 0f));
            p.Add(new Vector2(9f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 1f));
            p.Add(new Vector2(-3f, 10f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-6.5f, 7f));
            p.Add(new Vector2(7.5f, 7f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 2f));
            p.Add(new Vector2(2f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3.5f, 4f));
            p.Add(new Vector2(3.5f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-7.5f, 6f));
            p.Add(new Vector2(9.5f, 7f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 2f));
            p.Add(new Vector2(3f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 3f));
            p.Add(new Vector2(-4f, 7f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-8f, 3f));
            p.Add(new Vector2(4f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(1.5f, 0f));
            p.Add(new Vector2(1.5f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3.5f, 3f));
            p.Add(new Vector2(8.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            // Three points on y = 3 at x -10.5, 1.5 and 10.5, with gaps of 12 and 9.
            p.Add(new Vector2(-10.5f, 3f));
            p.Add(new Vector2(1.5f, 3f));
            p.Add(new Vector2(10.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4.5f, 1f));
            p.Add(new Vector2(3.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3.5f, 1f));
            p.Add(new Vector2(1.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(6f, 1f));
            p.Add(new Vector2(-8f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(1.5f, 2f));
            p.Add(new Vector2(1.5f, 6f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-7f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-7.5f, 7f));
            p.Add(new Vector2(6.5f, 7f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(5f, 3f));
            p.Add(new Vector2(-2f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            // This entry holds four points, (-2.5, 2), (1.5, 2), (-5.5, 8), (2.5, 10), so its
            // Count is 4. Code that reads a fixed number of points from each group would miss some
            // of them here.
            p.Add(new Vector2(-2.5f, 2f));
            p.Add(new Vector2(1.5f, 2f));
            p.Add(new Vector2(-5.5f, 8f));
            p.Add(new Vector2(2.5f, 10f));
            l.Add(p);

            p = new List<Vector2>();
            // Five consecutive single-point entries, each (0.5, 1), each in its own list.
            p.Add(new Vector2(0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            // Two vertical pairs in a row at x = 4: y runs 0 to 12 here and 2 to 10 in the next
            // entry.
            p.Add(new Vector2(4f, 0f));
            p.Add(new Vector2(4f, 12f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(4f, 2f));
            p.Add(new Vector2(4f, 10f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1.5f, 0f));
            p.Add(new Vector2(2.5f, 0f));
            l.Add(p);

            // This block appends an empty list. p gets a new List and is added with no points, so
            // the entry exists with Count 0. It still occupies one index, which keeps every later
            // entry in the same position. Reading element 0 of such an entry throws
            // ArgumentOutOfRangeException, so its Count has to be checked first.
            p = new List<Vector2>();
            l.Add(p);

            // The second and third empty entries follow, so three Count-0 indices sit in a row
            // before the next group with points.
            p = new List<Vector2>();
            l.Add(p);

            p = new List<Vector2>();
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5f, 1f));
            p.Add(new Vector2(4f, 1f));
            l.Add(p);

            // Another Count-0 entry, between two groups that have points, added the same way.
            p = new List<Vector2>();
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1.5f, 3f));
            p.Add(new Vector2(2.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1.5f, 0f));
            p.Add(new Vector2(1.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 0f));
            p.Add(new Vector2(-6f, 1f));
            p.Add(new Vector2(3f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(2.5f, 0f));
            p.Add(new Vector2(-5.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 0f));
            p.Add(new Vector2(2f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-5.5f, 0f));
            p.Add(new Vector2(4.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3.5f, 1f));
            p.Add(new Vector2(3.5f, 1f));
            p.Add(new Vector2(-0.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3.5f, 1f));
            p.Add(new Vector2(2.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(2.5f, 1f));
            p.Add(new Vector2(-3.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3.5f, 1f));
            p.Add(new Vector2(-0.5f, 1f));
            p.Add(new Vector2(2.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-6f, 4f));
            p.Add(new Vector2(-7f, 8f));
            p.Add(new Vector2(-6f, 11f));
            l.Add(p);

            p = new List<Vector2>();
            // Three points climbing in both x and y: (-10.5, 4), (2.5, 8), (8.5, 16).
            p.Add(new Vector2(-10.5f, 4f));
            p.Add(new Vector2(2.5f, 8f));
            p.Add(new Vector2(8.5f, 16f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-13f, 7f));
            p.Add(new Vector2(3f, 8f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(3f, 5f));
            p.Add(new Vector2(6f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(2f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(3f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-0.5f, 5f));
            p.Add(new Vector2(4.5f, 5f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 4f));
            p.Add(new Vector2(3f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-11f, 2f));
            p.Add(new Vector2(10f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-11.5f, 3f));
            p.Add(new Vector2(5.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-6.5f, 1f));
            p.Add(new Vector2(6.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            // (8, 1), (-9, 2), (18, 4): x moves 17 left and then 27 right, so the last point is
            // the rightmost.
            p.Add(new Vector2(8f, 1f));
            p.Add(new Vector2(-9f, 2f));
            p.Add(new Vector2(18f, 4f));
            l.Add(p);

            p = new List<Vector2>();
            // (-8.5, 2), (2.5, 2), (-16.5, 7): the first two points share y = 2, 11 apart, and the
            // third lies 8 units left of the first and 5 higher.
            p.Add(new Vector2(-8.5f, 2f));
            p.Add(new Vector2(2.5f, 2f));
            p.Add(new Vector2(-16.5f, 7f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 0f));
            p.Add(new Vector2(2f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(0f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 0f));
            p.Add(new Vector2(1.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(5.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-3f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 0f));
            p.Add(new Vector2(2f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 1f));
            p.Add(new Vector2(-8f, 2f));
            p.Add(new Vector2(7f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            // Three points on y = 0 at x -5.5, -0.5 and 4.5, evenly spaced 5 apart.
            p.Add(new Vector2(-5.5f, 0f));
            p.Add(new Vector2(-0.5f, 0f));
            p.Add(new Vector2(4.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(3f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1.5f, 0f));
            p.Add(new Vector2(4.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 1f));
            p.Add(new Vector2(0f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            // (13.5, 1), (-27.5, 2), (-7.5, 3): x drops by 41 and then climbs by 20 while y steps
            // up by one each time.
            p.Add(new Vector2(13.5f, 1f));
            p.Add(new Vector2(-27.5f, 2f));
            p.Add(new Vector2(-7.5f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-6.5f, 2f));
            // (-6.5, 2), (-29.5, 8), (28.5, 10): the width from the second point to the third is
            // 58.
            p.Add(new Vector2(-29.5f, 8f));
            p.Add(new Vector2(28.5f, 10f));
            l.Add(p);

            p = new List<Vector2>();
            // x goes 50.5, 5.5, -41.5 while y goes 1, 15, 29, equal steps of 14.
            p.Add(new Vector2(50.5f, 1f));
            p.Add(new Vector2(5.5f, 15f));
            p.Add(new Vector2(-41.5f, 29f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 2f));
            p.Add(new Vector2(2.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 0f));
            p.Add(new Vector2(5f, 1f));
            p.Add(new Vector2(-7f, 3f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-8.5f, 1f));
            p.Add(new Vector2(6.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(1f, 0f));
            p.Add(new Vector2(5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4f, 1f));
            p.Add(new Vector2(2f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-4.5f, 1f));
            p.Add(new Vector2(9.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(16.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            // Three points on y = 1 at x -19.5, -4.5 and 6.5, with gaps of 15 and 11.
            p.Add(new Vector2(-19.5f, 1f));
            p.Add(new Vector2(-4.5f, 1f));
            p.Add(new Vector2(6.5f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-22f, 1f));
            p.Add(new Vector2(3f, 1f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-1f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(-2.5f, 0f));
            p.Add(new Vector2(3.5f, 0f));
            l.Add(p);

            p = new List<Vector2>();
            // (-18.5, 0), (-7.5, 0), (7.5, 2): the first two points share y = 0 and are 11 apart.
            // The third is 15 further right and 2 higher.
            p.Add(new Vector2(-18.5f, 0f));
            p.Add(new Vector2(-7.5f, 0f));
            p.Add(new Vector2(7.5f, 2f));
            l.Add(p);

            p = new List<Vector2>();
            p.Add(new Vector2(8.5f, 1f));
            // (8.5, 1), (-26.5, 22), (44.5, 23): the last two points are 71 apart in x with y of
            // 22 and 23.
            p.Add(new Vector2(-26.5f, 22f));
            p.Add(new Vector2(44.5f, 23f));
            l.Add(p);

            p = new List<Vector2>();
            // (2, 19), (-15, 22), (17, 23): the middle point is the leftmost and the last is the
            // rightmost, 32 apart.
            p.Add(new Vector2(2f, 19f));
            p.Add(new Vector2(-15f, 22f));
            p.Add(new Vector2(17f, 23f));
            l.Add(p);

            // The last two blocks append empty lists, so the table ends with two Count-0 entries.
            // When the method returns, p still refers to the final empty list, which is also the
            // last element of l. An Add through p afterwards would give that last entry points.
            p = new List<Vector2>();
            l.Add(p);

            p = new List<Vector2>();
            // The final empty entry sits at index l.Count - 1, the highest valid index in the
            // built table.
            l.Add(p);
        }
	}
}
