/*
 * Builds a tougher enemy with 200 health, worth 500 points, whose DestroysWithPlayerCollision flag
 * is off. Each update advances a counter, and when it wraps the enemy fires a ring of 16 bullets
 * outward from its center. Every bullet names this enemy as its Shooter, which is how Ship.Collide
 * knows a hit should cost the player a life.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace StarField
{
    public class MegaRounder : Enemy
    {
        /// <summary>
        /// Volley counter. It runs from 0 to 100 and is reset on the update that fires, so starting
        /// from zero a ring goes out on every 101st update.
        /// </summary>
        int count;
        public MegaRounder(Game game, Point position)
            : base(game, ((StarFieldGame)game).contentHandler.MegaRounder, position, -90)
        {
            // Grows the size the base constructor set by 5 in each dimension.
            this.Size = new Size(this.Size.Width + 5, this.Size.Height + 5);
            Speed = 1f;
            Health = 200;
            PointsWorth = 500;
            DestroysWithPlayerCollision = false;
        }

        public override void Update(GameTime gameTime)
        {
            if (count < 100)
                count++;
            else
            {
                count = 0;
                FireSpread(16);
            }
            base.Update(gameTime);
        }

        private void FireTracer()
        {
            //the rotation to get this enemy to face the player
            double rotation = 57.2957795 * (Math.Atan(-1.0 * (Rectangle.Y - Game.ship.Rectangle.Y) / (Rectangle.X - Game.ship.Rectangle.X)));
            // Math.Atan only returns -90 to 90 degrees, so when the ship lies to the left of this
            // enemy the angle is turned by 180 to face the other way.
            if (Rectangle.X - Game.ship.Rectangle.X > 0)
            {
                rotation += 180;
            }

            Projectile b = new Projectile(Game, Game.contentHandler.EnemyBullet, new Point((Rectangle.Width / 2) + Rectangle.X, (Rectangle.Height / 2) + Rectangle.Y), (int)rotation, new Size(8, 8), 5);
            b.Speed = 4f;

            // Marking this enemy as the shooter is what makes Ship.Collide treat a hit from this
            // bullet as damage.
            b.Shooter = this;

            Game.entitiesToBeCreated.Add(b);
            Game.SoundHandler.soundBank.PlayCue("LASER2");
        }

        private void FireSpread(int amt)
        {
            for (int c = 0; c < amt; c++)
            {
                // Steps of 360 / amt degrees, cut to whole degrees: 16 gives 0, 22, 45 and so on
                // up to 337, spread over the full circle.
                Projectile b = new Projectile(Game, Game.contentHandler.EnemyBullet, new Point((Rectangle.Width / 2) + Rectangle.X, (Rectangle.Height / 2) + Rectangle.Y), (int)(c * (360f / amt)), new Size(8, 8), 5);
                b.Speed = 4f;

                b.Shooter = this;

                Game.entitiesToBeCreated.Add(b);
            }
        }
    }
}
