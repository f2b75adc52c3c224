/*
 * A small round enemy worth 50 points with 10 health that moves at speed 4.5 from direction -90.
 * It can weave and it can spiral. With Weave on, the heading swings up to 30 degrees either side
 * of -90 on a sine of total game time. With SpiralSize positive, a circular offset is added to the
 * position each update.
 */
using System;
using Microsoft.Xna.Framework;

namespace StarField
{
    public class Rounder : Enemy
    {
        public bool Weave;
        int count;
        public int SpiralSize;
        public int SpiralSpeed;
        public bool SpiralReverse;
        public Rounder(Game game, Point position)
            : base(game, ((StarFieldGame)game).contentHandler.Rounder, position, -90, 3)
        {
            PointsWorth = 50;
            Health = 10;

            Rectangle = new Rectangle(
                Rectangle.X,
                Rectangle.Y,
                41,
                41);
            CollisionRectangle = new Rectangle(
                CollisionRectangle.X,
                CollisionRectangle.Y,
                36,
                36);

            ExplosionOffset = new Point(-10, -25);
            Speed = 4.5f;

            SpiralSize = 0;
            SpiralSpeed = 0;
            SpiralReverse = false;
        }

        public override void Update(GameTime gameTime)
        {
            count++;
            if (Weave)
            {
                // Sine of milliseconds/500 gives one full swing about every 3.14 seconds; the
                // result is cast to int degrees.
                Direction = -90 +
                    (int)(30 * Math.Sin(gameTime.TotalGameTime.TotalMilliseconds / 500.0));
            }
            // SpiralSpeed must be nonzero here, since count / SpiralSpeed is integer division and
            // throws on 0.
            if (SpiralSize > 0)
            {
                if (!SpiralReverse)
                {
                    // Integer division makes the angle step only once every SpiralSpeed updates:
                    // with SpiralSpeed 10, counts 0 to 9 all use angle 0.
                    X = X + SpiralSize * Math.Cos(count / SpiralSpeed);
                    Y = Y + SpiralSize * Math.Sin(count / SpiralSpeed);
                }
                else
                {
                    // Adding pi sends each step the opposite way, mirroring the normal spiral.
                    X = X + SpiralSize * Math.Cos(Math.PI + (count / SpiralSpeed));
                    Y = Y + SpiralSize * Math.Sin(Math.PI + (count / SpiralSpeed));
                }
            }
            base.Update(gameTime);
        }
    }
}
