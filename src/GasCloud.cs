/*
 * A gas cloud hazard that ignores bullets, survives touching a player and does nothing in Collide.
 * Each Update alternates its alpha, counts its lifetime and queues the cloud for removal once that
 * count passes 200. Clouds built without a speed drift on a sine-driven speed, while clouds given
 * a speed keep it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace StarField
{
    public class GasCloud : Enemy
    {
        bool moves;
        int lifetimer;
        /// <summary>
        /// Leaves moves false, so Update keeps overwriting any Speed set on this cloud.
        /// </summary>
        public GasCloud(StarFieldGame game, Microsoft.Xna.Framework.Point position, Projectile shooter)
            : base(game, game.contentHandler.GasCloud, position, -90)
        {
            this.DestroysWithPlayerCollision = false;
            this.Position = position;
            this.Shooter = shooter;
            this.Direction = -90;
            this.CollidesWithBullets = false;
        }
        public GasCloud(StarFieldGame game, Microsoft.Xna.Framework.Point position, Projectile shooter, int speed)
            : base(game, game.contentHandler.GasCloud, position, -90)
        {
            this.DestroysWithPlayerCollision = false;
            this.Position = position;
            this.Shooter = shooter;
            this.Speed = speed;
            this.Direction = -90;
            this.moves = true;
            this.CollidesWithBullets = false;
        }
        public override void Update(GameTime gameTime)
        {
            // Any alpha above 100 becomes 100, then 200, then 100 again, so the cloud flickers on
            // every update.
            if (this.Tint.A > 100)
            {
                this.Tint = new Color(this.Tint.R, this.Tint.G, this.Tint.B, (byte)100);
            }
            else
            {
                this.Tint = new Color(this.Tint.R, this.Tint.G, this.Tint.B, (byte)200);
            }

            if (lifetimer > 200)
            {
                Game.entitiesToBeRemoved.Add(this);
            }
            else
            {
                lifetimer++;
                if (moves == false)
                {
                    // Speed swings between -0.5 and 0.5 and completes one full cycle about every
                    // 3.14 seconds of game time.
                    this.Speed = (float)Math.Sin(gameTime.TotalGameTime.TotalMilliseconds / 500f) / 2f;
                }
            }
            
            base.Update(gameTime);
        }


        public override void Collide(Entity collidesWith)
        {
        }
    }
}
