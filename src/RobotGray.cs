/*
 * An enemy robot worth 200 points with 20 health that fires twin bullets on a tick countdown. Each
 * Update counts up to the current interval and then fires a pair of 8-by-8 shots at speed 10 from
 * both lower corners. The interval is a random 40 to 59 from the constructor unless
 * FireCounterInterval is set positive.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace StarField
{
    public class RobotGray : Enemy
    {
        Random rand;
        int fireCounter;
        public int currentFireInterval;
        public int FireCounterInterval;

        public RobotGray(Game game, Point position, int direction)
            : base(game, ((StarFieldGame)game).contentHandler.RobotGray, position, direction)
        {
            ExplodeTint = Color.White;
            Speed = 3;
            PointsWorth = 200;
            Health = 20;
            rand = new Random();
            fireCounter = 0;
            currentFireInterval = rand.Next(40, 60);
            FireCounterInterval = 0;
        }

        public override void Update(GameTime gameTime)
        {
            // A positive FireCounterInterval is copied in at the start of every update; at 0 the
            // constructor's random value stays.
            if(FireCounterInterval > 0)
            {
                currentFireInterval = FireCounterInterval;
            }
            // Fires when the counter reaches the interval, so an interval of 50 fires once every
            // 51 updates.
            if (fireCounter < currentFireInterval)
            {
                fireCounter++;
            }
            else
            {
                fireCounter = 0;
                if (FireCounterInterval > 0)
                {
                    currentFireInterval = rand.Next(60, 80);
                }
                Fire();
            }
            base.Update(gameTime);
        }

        protected void Fire()
        {
            // Bullets leave the bottom edge 2 in from the left and 4 in from the right.
            var bulletPosition1 = new Point(Rectangle.Left + 2, Rectangle.Bottom);
            var bulletPosition2 = new Point(Rectangle.Right - 4, Rectangle.Bottom);
            var b = new Projectile(Game, Game.contentHandler.EnemyBullet, bulletPosition1, 0, new Size(8, 8), 1);
            var c = new Projectile(Game, Game.contentHandler.EnemyBullet, bulletPosition2, 0, new Size(8, 8), 1);
            b.Speed = 10;
            c.Speed = 10;
            b.Direction = -90;
            c.Direction = -90;

            Game.entitiesToBeCreated.Add(b);
            Game.entitiesToBeCreated.Add(c);

            // Shooter is set after queueing; this works because the entities are only queued, not
            // yet processed.
            b.Shooter = this;
            c.Shooter = this;
            Game.SoundHandler.soundBank.PlayCue("LASER2");
        }
    }
}
