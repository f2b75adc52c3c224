/*
 * An enemy that fires two volleys on independent frame timers. Update lets the base Enemy update
 * run first, then steps each counter and calls FireSmall or FireLarge when the counter passes its
 * frequency. FireLarge is virtual so subclasses can swap the bullet type, and both methods queue
 * their shots in entitiesToBeCreated.
 */
namespace StarField
{
    using Microsoft.Xna.Framework;

    public class IceRunner : Enemy
    {
        /// <summary>
        /// Public so callers can retune the timing. A value of N fires once every N + 1 frames.
        /// </summary>
        public int SmallFireFrequency;
        public int LargeFireFrequency;
        private int smallFireCounter;
        private int largeFireCounter;

        public IceRunner(StarFieldGame game, Point position)
            : base(game, game.contentHandler.IceRunner, position, -90)
        {
            this.Health = 400;
            this.PointsWorth = 1000;
            this.Speed = 1.5f;

            this.smallFireCounter = 0;
            this.largeFireCounter = 0;
            this.SmallFireFrequency = 40;
            this.LargeFireFrequency = 100;

            this.DestroysWithPlayerCollision = false;
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // A counter rises until it equals its frequency, and the next call resets it and
            // fires. With SmallFireFrequency 40, FireSmall runs on every 41st update; with
            // LargeFireFrequency 100, FireLarge runs on every 101st.
            if (this.smallFireCounter < this.SmallFireFrequency)
            {
                this.smallFireCounter++;
            }
            else
            {
                this.smallFireCounter = 0;
                this.FireSmall();
            }

            if (this.largeFireCounter < this.LargeFireFrequency)
            {
                this.largeFireCounter++;
            }
            else
            {
                this.largeFireCounter = 0;
                this.FireLarge();
            }
        }

        public virtual void FireLarge()
        {
            // Two bullets leave fixed offsets from Position, and a third, enlarged to 42x42,
            // leaves the bottom edge near the horizontal centre.
            Point left = new Point(this.Position.X + 68 - 16, this.Position.Y + 333);
            Point right = new Point(this.Position.X + 183 - 16, this.Position.Y + 333);
            Point center = new Point(this.Position.X + this.Size.Width / 2 - 24, this.Rectangle.Bottom);
            IceBullet leftBullet = new IceBullet(this.Game, left);
            IceBullet rightBullet = new IceBullet(this.Game, right);
            IceBullet centerBullet = new IceBullet(this.Game, center);
            centerBullet.Size = new Size(42, 42);

            this.Game.entitiesToBeCreated.Add(leftBullet);
            this.Game.entitiesToBeCreated.Add(rightBullet);
            this.Game.entitiesToBeCreated.Add(centerBullet);

            Game.SoundHandler.soundBank.PlayCue("ice");
        }

        public void FireSmall()
        {
            Point topLeft = new Point(this.Position.X + 15, this.Position.Y + 105);
            Point topRight = new Point(this.Position.X + 235, this.Position.Y + 105);
            Point midLeft = new Point(this.Position.X + 2, this.Position.Y + 170);
            Point midRight = new Point(this.Position.X + 248, this.Position.Y + 170);

            // Four small bullets at speed 6: the two left-side points get direction 180 and the
            // two right-side points get direction 0, so the pairs take opposite headings.
            Projectile p1 = new Projectile(this.Game, this.Game.contentHandler.EnemyBullet, topLeft, 180, new Size(12, 12), 8);
            Projectile p2 = new Projectile(this.Game, this.Game.contentHandler.EnemyBullet, topRight, 0, new Size(12, 12), 8);
            Projectile p3 = new Projectile(this.Game, this.Game.contentHandler.EnemyBullet, midLeft, 180, new Size(12, 12), 8);
            Projectile p4 = new Projectile(this.Game, this.Game.contentHandler.EnemyBullet, midRight, 0, new Size(12, 12), 8);

            p1.Shooter = this;
            p2.Shooter = this;
            p3.Shooter = this;
            p4.Shooter = this;

            p1.Speed = 6;
            p2.Speed = 6;
            p3.Speed = 6;
            p4.Speed = 6;

            Game.SoundHandler.soundBank.PlayCue("LASER2");

            this.Game.entitiesToBeCreated.Add(p1);
            this.Game.entitiesToBeCreated.Add(p2);
            this.Game.entitiesToBeCreated.Add(p3);
            this.Game.entitiesToBeCreated.Add(p4);
        }
    }
}
