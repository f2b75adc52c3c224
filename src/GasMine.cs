using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace StarField
{
    /// <summary>
    /// An undamageable, bullet-proof mine drifting at speed 1 with a collision box of 800 by 800,
    /// far larger than its sprite. The collision box is shifted 250 up and left by
    /// collisionRectangleOffset. When it explodes, it queues its own removal, plays the explosion
    /// sound and queues seventeen gas clouds. Sixteen small clouds start 50 up and left of its
    /// centre and fan out in sixteen directions about 22.5 degrees apart. One 300-by-200 cloud is
    /// centred on the mine.
    /// </summary>
    public class GasMine : Enemy
    {
        public GasMine(StarFieldGame game, Point position)
            : base(game, game.contentHandler.GasMine, position, -90)
        {
            CanBeDamaged = false;
            CollidesWithBullets = false;

            CollisionRectangle = new Rectangle(
                CollisionRectangle.X,
                CollisionRectangle.Y,
                800,
                800);

            collisionRectangleOffset = new Point(-250, -250);

            Speed = 1;
            Direction = -90;
            DestroysPlayerWithCollision = false;
        }

        public override void Explode()
        {
            Game.entitiesToBeRemoved.Add(this);
            Game.SoundHandler.soundBank.PlayCue("explosion");
            // Each small cloud starts 50 up and left of the mine's centre and is passed this mine
            // and 5.
            GasCloud newGas = new GasCloud(Game,
                new Point(this.Center.X - 50, this.Center.Y - 50),
                this, 5);

            GasCloud newGas2 = new GasCloud(Game,
                new Point(this.Center.X - 50, this.Center.Y - 50),
                this, 5);

            GasCloud newGas3 = new GasCloud(Game,
                new Point(this.Center.X - 50, this.Center.Y - 50),
                this, 5);

            GasCloud newGas4 = new GasCloud(Game,
                new Point(this.Center.X - 50, this.Center.Y - 50),
                this, 5);

            GasCloud newGas5 = new GasCloud(Game,
                new Point(this.Center.X - 50, this.Center.Y - 50),
                this, 5);

            GasCloud newGas6 = new GasCloud(Game,
                new Point(this.Center.X - 50, this.Center.Y - 50),
                this, 5);

            GasCloud newGas7 = new GasCloud(Game,
                new Point(this.Center.X - 50, this.Center.Y - 50),
                this, 5);

            GasCloud newGas8 = new GasCloud(Game,
                new Point(this.Center.X - 50, this.Center.Y - 50),
                this, 5);

            GasCloud newGas9 = new GasCloud(Game,
                new Point(this.Center.X - 50, this.Center.Y - 50),
                this, 5);

            GasCloud newGas10 = new GasCloud(Game,
                new Point(this.Center.X - 50, this.Center.Y - 50),
                this, 5);

            GasCloud newGas11 = new GasCloud(Game,
                new Point(this.Center.X - 50, this.Center.Y - 50),
                this, 5);

            GasCloud newGas12 = new GasCloud(Game,
                new Point(this.Center.X - 50, this.Center.Y - 50),
                this, 5);

            GasCloud newGas13 = new GasCloud(Game,
                new Point(this.Center.X - 50, this.Center.Y - 50),
                this, 5);

            GasCloud newGas14 = new GasCloud(Game,
                new Point(this.Center.X - 50, this.Center.Y - 50),
                this, 5);

            GasCloud newGas15 = new GasCloud(Game,
                new Point(this.Center.X - 50, this.Center.Y - 50),
                this, 5);

            GasCloud newGas16 = new GasCloud(Game,
                new Point(this.Center.X - 50, this.Center.Y - 50),
                this, 5);

            // The offset of 150 and 75 is half of the 300-by-200 size set below, which centres the
            // big cloud on the mine.
            GasCloud newBigCloud = new GasCloud(Game,
                new Point(this.Center.X - 150, this.Center.Y - 75),
                this);

            newBigCloud.Size = new Size(300, 200);

            // The first eight directions step by 45 degrees; the second eight (23, 68 ... 337)
            // fall roughly halfway between them.
            newGas.Direction = 0;
            newGas2.Direction = 45;
            newGas3.Direction = 90;
            newGas4.Direction = 135;
            newGas5.Direction = 180;
            newGas6.Direction = 225;
            newGas7.Direction = 270;
            newGas8.Direction = 315;
            newGas9.Direction = 23;
            newGas10.Direction = 68;
            newGas11.Direction = 113;
            newGas12.Direction = 157;
            newGas13.Direction = 202;
            newGas14.Direction = 247;
            newGas15.Direction = 292;
            newGas16.Direction = 337;

            // Every cloud goes through entitiesToBeCreated rather than straight into the main
            // list, matching the removal through entitiesToBeRemoved above.
            Game.entitiesToBeCreated.Add(newGas);
            Game.entitiesToBeCreated.Add(newGas2);
            Game.entitiesToBeCreated.Add(newGas3);
            Game.entitiesToBeCreated.Add(newGas4);
            Game.entitiesToBeCreated.Add(newGas5);
            Game.entitiesToBeCreated.Add(newGas6);
            Game.entitiesToBeCreated.Add(newGas7);
            Game.entitiesToBeCreated.Add(newGas8);
            Game.entitiesToBeCreated.Add(newGas9);
            Game.entitiesToBeCreated.Add(newGas10);
            Game.entitiesToBeCreated.Add(newGas11);
            Game.entitiesToBeCreated.Add(newGas12);
            Game.entitiesToBeCreated.Add(newGas13);
            Game.entitiesToBeCreated.Add(newGas14);
            Game.entitiesToBeCreated.Add(newGas15);
            Game.entitiesToBeCreated.Add(newGas16);
            Game.entitiesToBeCreated.Add(newBigCloud);
        }
    }
}
