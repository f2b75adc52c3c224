/*
 * An enemy that picks one player's ship at random when it is created and hunts it. While that ship
 * is visible and not flashing, Update moves at speed 4, re-aims every 11 updates and fires at the
 * ship every 61 updates; otherwise the TriBot halts. ChangeDirection and Fire compute the same
 * angle between the two rectangles' top-left corners.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace StarField
{
    public class TriBot : Enemy
    {
        int fireCounter;
        int dirCounter;

        Ship hatedShip;

        public TriBot(Game game, Microsoft.Xna.Framework.Point position)
            : base(game, ((StarFieldGame)game).contentHandler.TriBot, position, -90, 2)
        {
            // The rectangle is widened and heightened by 30 beyond the base size.
            this.Rectangle = new Rectangle(this.Rectangle.X,
                this.Rectangle.Y,
                this.Rectangle.Width + 30,
                this.Rectangle.Height + 30);
            this.Health = 50;
            this.fireCounter = 0;
            this.DestroysWithPlayerCollision = true;
            this.hatedShip = null;
            this.PointsWorth = 250;
            // Next's upper bound is exclusive, so targetPlayer runs from 1 to NumPlayers. With zero
            // players no target is chosen and hatedShip stays null.
            Random r = new Random();
            int targetPlayer = r.Next(1, this.Game.NumPlayers + 1);
            if (targetPlayer == 1)
            {
                this.hatedShip = this.Game.ship;
            }
            else if (targetPlayer == 2)
            {
                this.hatedShip = this.Game.ship2;
            }
            else if (targetPlayer == 3)
            {
                this.hatedShip = this.Game.ship3;
            }
            else if (targetPlayer == 4)
            {
                this.hatedShip = this.Game.ship4;
            }
            this.dirCounter = 0;
            this.Speed = 3f;
        }
        public override void Update(GameTime gameTime)
        {
            // The counters advance only while the target is visible and not flashing, so a hidden
            // target pauses both aiming and firing where they stand.
            if (hatedShip.Visible == true && hatedShip.IsFlashing == false)
            {
                // dirCounter climbs to 10 and resets on the following update, which makes the
                // period 11 rather than 10.
                if (dirCounter < 10)
                {
                    dirCounter++;
                }
                else
                {
                    dirCounter = 0;
                    ChangeDirection();
                }
                if (fireCounter < 60)
                {
                    fireCounter++;
                }
                else
                {
                    fireCounter = 0;
                    Fire();
                }
                this.Speed = 4f;
            }
            else
            {
                this.Speed = 0f;
            }
            base.Update(gameTime);
        }

        private void ChangeDirection()
        {
            // The offset is converted to degrees by 180/π, with screen Y negated so that up is
            // positive; from (100, 100) to a target at (200, 0) this gives atan(1) = 45. Atan
            // covers only -90 to 90, so targets to the left get 180 added: a target at (0, 200)
            // gives 45 + 180 = 225.
            double angle = 57.2957795 * Math.Atan(-((double)(this.Rectangle.Y - hatedShip.Rectangle.Y)) / (this.Rectangle.X - hatedShip.Rectangle.X));
            //Normalize
            if ((this.Rectangle.X - hatedShip.Rectangle.X) > 0)
            {
                angle += 180;
            }
            this.Direction = (int)(angle);
        }

        private void Fire()
        {
            double angle = 57.2957795 * Math.Atan(-((double)(this.Rectangle.Y - hatedShip.Rectangle.Y)) / (this.Rectangle.X - hatedShip.Rectangle.X));
            //Normalize
            if ((this.Rectangle.X - hatedShip.Rectangle.X) > 0)
            {
                angle += 180;
            }
            // The bullet starts at the TriBot's centre, although the angle was measured between
            // top-left corners.
            Projectile projectile = new Projectile(Game, Game.contentHandler.EnemyBullet,
                            new Microsoft.Xna.Framework.Point((this.Rectangle.Width / 2) + this.Rectangle.X, (this.Rectangle.Height / 2) + this.Rectangle.Y),
                            (int)(angle),
                            new Size(8, 8),
                            5);
            projectile.Speed = 8f;
            projectile.Shooter = this;
            Game.entitiesToBeCreated.Add(projectile);
            this.Game.SoundHandler.soundBank.PlayCue("LASER2");
        }
    }
}
