using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine.Particles
{
    /// <summary>
    /// Cuts an object's sprite into pieces (a near-square grid; the last piece of the last row
    /// takes what is left of it) that Explode throws apart and bounce on a floor. The pieces'
    /// colours are left to the owner to update.
    /// </summary>
    public class ExplodingGameObject
    {
        public List<BouncingExplodingThing> pieces = new List<BouncingExplodingThing>();
        private List<Vector2> pieceOffsets = new List<Vector2>();
        private Random rnd = new Random();

        public ExplodingGameObject(GameObject source, int PieceCount)
        {
            int columns = (int)Math.Ceiling(Math.Sqrt(PieceCount));
            int rows = (int)Math.Ceiling(PieceCount / (float)columns);
            int width = source.DrawRect.Width / columns;
            int height = source.DrawRect.Height / rows;
            for (int i = 0; i < PieceCount; i++)
            {
                int column = i % columns;
                int row = i / columns;
                int thisWidth = i == PieceCount - 1 ? source.DrawRect.Width - column * width : width;
                int thisHeight = row == rows - 1 ? source.DrawRect.Height - row * height : height;
                BouncingExplodingThing piece = new BouncingExplodingThing(new Rectangle(source.DrawRect.X + column * width, source.DrawRect.Y + row * height, thisWidth, thisHeight));
                piece.scale = source.scale;
                piece.SetAllColours(source.fRed, source.fGreen, source.fBlue);
                pieces.Add(piece);
                pieceOffsets.Add(new Vector2(column * width + thisWidth * 0.5f, row * height + thisHeight * 0.5f) - source.DrawOrigin);
            }
        }

        /// <summary>
        /// Throws every piece from its place in the sprite drawn at Location: up at YVelocity
        /// (less a random part of up to YVelocityRandom) and sideways between MinXVelocity and
        /// MaxXVelocity, spinning up to 2 turns a second, under Gravity. They bounce on a floor
        /// FloorOffset below Location, keeping between MinBounceDamping and MaxBounceDamping of
        /// their speed each bounce, and stop after MaxBounces.
        /// </summary>
        public void Explode(Vector2 Location, float YVelocityRandom, float MinXVelocity, float MaxXVelocity, float MinBounceDamping, float MaxBounceDamping, float FloorOffset, float YVelocity, float Gravity, int MaxBounces)
        {
            for (int i = 0; i < pieces.Count; i++)
            {
                BouncingExplodingThing piece = pieces[i];
                piece.Launch(Location + pieceOffsets[i] * piece.scale, piece.scale,
                    new Vector2(MathStuff.getRandomFloat(MinXVelocity, MaxXVelocity, rnd), YVelocity - MathStuff.getRandomFloat(0f, YVelocityRandom, rnd)), Location.Y + FloorOffset);
                piece.Gravity = Gravity;
                piece.BounceDamping = MathStuff.getRandomFloat(MinBounceDamping, MaxBounceDamping, rnd);
                piece.Spin = MathStuff.getRandomFloat(-MathHelper.TwoPi * 2f, MathHelper.TwoPi * 2f, rnd);
                piece.MaxBounces = MaxBounces;
            }
        }

        public void UpdateExplodeingGameObject(float DeltaTime)
        {
            for (int i = 0; i < pieces.Count; i++)
            {
                pieces[i].UpdateMotion(DeltaTime);
            }
        }

        public void DrawExplodeingGameObject(SpriteBatch spritebatch, Texture2D texture, Vector2 Offset)
        {
            for (int i = 0; i < pieces.Count; i++)
            {
                if (pieces[i].bActive)
                {
                    pieces[i].Draw(spritebatch, texture, Offset);
                }
            }
        }
    }
}
