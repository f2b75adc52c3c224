/*
 * Drives an enemy that shoots at the closest ship on a fixed tick count. Update counts frames and
 * calls Fire, which aims, builds a projectile and queues it in the game's pending entity list,
 * before handing over to the base Update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace StarField
{
    public class RedRounder : Rounder
    {
        private int fireCounter;
        private int fireFreq;

        public int FireFreq
        {
            get { return fireFreq; }
            set { fireFreq = value; }
        }

        public RedRounder(Game game, Point position)
            : base(game, position)
        {
            this.Tint = Color.Crimson;

            this.fireCounter = 0;
            this.Health = 20;
            this.fireFreq = 80;
            this.PointsWorth = 150;
        }

        public override void Update(GameTime gameTime)
        {
            // The counter resets on the firing tick, so a shot comes every fireFreq + 1 updates,
            // which is 81 with the default of 80.
            if (fireCounter < fireFreq)
            {
                fireCounter++;
            }
            else
            {
                fireCounter = 0;
                Fire();
            }
            

            base.Update(gameTime);
        }

        private void Fire()
        {
            Ship target = Utility.FindClosestShip(Game, this.Position);

            // The constant 57.2957795 converts radians to degrees, and the Y difference is negated
            // because screen Y grows downward.
            double angle = 57.2957795 * Math.Atan(-(double)(this.Rectangle.Y - target.Rectangle.Y) / (this.Rectangle.X - target.Rectangle.X));

            // Atan only returns -90 to 90 degrees, so a target on the left is turned by 180. A
            // target 100 to the left at equal height gives 0, which then becomes 180.
            if (this.Rectangle.X - target.Rectangle.X > 0)
            {
                angle = angle + 180;
            }

            Projectile laser = new Projectile(
                Game,
                Game.contentHandler.EnemyBullet,
                new Point(this.Rectangle.Width / 2 + this.Rectangle.X, this.Rectangle.Height / 2 + this.Rectangle.Y),
                (int)angle,
                new Size(8, 8),
                5);

            laser.Speed = 6f;
            laser.Shooter = this;

            Game.entitiesToBeCreated.Add(laser);

            Game.SoundHandler.soundBank.PlayCue("LASER2");
        }
    }
}
