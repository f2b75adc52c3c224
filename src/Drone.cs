/*
 * Defines an enemy heading at -90 degrees whose health, score value, speed and tint depend on its
 * DroneType, and whose destruction can spawn further hazards. The constructor fixes these stats
 * once from the type argument. Explode first runs the base explosion, then for three types queues
 * extra entities on Game.entitiesToBeCreated: four ice shards on the diagonals for Ice, eight
 * fireballs in every 45 degree direction for Dark, and eight spreading gas clouds for Gas. Other
 * types get only the base explosion.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;


namespace StarField
{
    public class Drone : Enemy
    {
        /// <summary>
        /// Backing field read by Explode; it is stored at the end of the constructor.
        /// </summary>
        private DroneType droneType;
        /// <summary>
        /// Changing the type after construction affects only which Explode branch runs; health,
        /// points, speed and tint stay as the constructor set them.
        /// </summary>
        public DroneType DroneType
        {
            get { return droneType; }
            set { droneType = value; }
        }
        public Drone(Game game, Microsoft.Xna.Framework.Point position, Texture2D droneImage, DroneType droneType)
            : base(game, droneImage, position, -90)
        {
            // The drone is made 15 wider and 5 taller than the size the base constructor gave it;
            // Speed and Direction are then overwritten, whatever the base chose.
            this.Size = new Size(this.Size.Width + 15, this.Size.Height + 5);
            this.Speed = 3f;
            this.Direction = -90;
            // Ice drones are slowed to 2.5 here, separately from the stats chain below.
            if (droneType == DroneType.Ice)
            {
                this.Speed = 2.5f;
            }
            // This first branch matches the enum's zero value, so if one of the named types below
            // has that value, this branch claims it. A type with no branch keeps the health and
            // points the base constructor gave.
            if (droneType == default(DroneType))
            {
                this.Health = 10;
                this.PointsWorth = 50;
            }
            else if (droneType == DroneType.Green)
            {
                this.Health = 20;
                this.PointsWorth = 100;

            }
            else if (droneType == DroneType.Blue)
            {
                this.Health = 30;
                this.PointsWorth = 150;
            }
            else if (droneType == DroneType.Red)
            {
                this.Health = 40;
                this.PointsWorth = 200;
            }
            else if (droneType == DroneType.Ice)
            {
                this.Health = 30;
                this.PointsWorth = 150;
                
            }
            else if (droneType == DroneType.Gas)
            {
                this.Health = 30;
                this.PointsWorth = 150;
                this.Tint = Color.YellowGreen;
            }
            else if (droneType == DroneType.Dark)
            {
                // Dark drones get five times Blue's health but the same 150 points.
                this.Health = 150;
                this.PointsWorth = 150;
                
            }
            // The branches above read the parameter, which shadows this field; the field is only
            // stored here and is what Explode checks later.
            this.droneType = droneType;
        }

        /// <summary>
        /// base.Explode runs first for every type; the extra entities are only queued, not added to
        /// the game directly.
        /// </summary>
        public override void Explode()
        {
            base.Explode();
            if (this.droneType == DroneType.Ice)
            {
                // Each shard starts at the middle of the drone's bottom edge and flies at speed 6
                // toward 45, 135, 225 or 315 degrees. For example, a 60 by 40 drone at (100, 50)
                // spawns them at (130, 90).
                Projectile rock1 = new Projectile(this.Game, this.Game.contentHandler.IceAsteroid1,
                            new Microsoft.Xna.Framework.Point(this.Position.X + this.Size.Width / 2, this.Position.Y + this.Size.Height),
                            45);

                rock1.Size = new Size(18, 18);
                rock1.Speed = 6;
                rock1.Shooter = this;

                Projectile rock2 = new Projectile(this.Game, this.Game.contentHandler.IceAsteroid1,
                            new Microsoft.Xna.Framework.Point(this.Position.X + this.Size.Width / 2, this.Position.Y + this.Size.Height),
                            135);

                rock2.Size = new Size(18, 18);
                rock2.Speed = 6;
                rock2.Shooter = this;

                Projectile rock3 = new Projectile(this.Game, this.Game.contentHandler.IceAsteroid1,
                            new Microsoft.Xna.Framework.Point(this.Position.X + this.Size.Width / 2, this.Position.Y + this.Size.Height),
                            225);

                rock3.Size = new Size(18, 18);
                rock3.Speed = 6;
                rock3.Shooter = this;

                Projectile rock4 = new Projectile(this.Game, this.Game.contentHandler.IceAsteroid1,
                            new Microsoft.Xna.Framework.Point(this.Position.X + this.Size.Width / 2, this.Position.Y + this.Size.Height),
                            315);

                rock4.Size = new Size(18, 18);
                rock4.Speed = 6;
                rock4.Shooter = this;

                // Each projectile records this drone as Shooter before it is queued.
                this.Game.entitiesToBeCreated.Add(rock1);
                this.Game.entitiesToBeCreated.Add(rock2);
                this.Game.entitiesToBeCreated.Add(rock3);
                this.Game.entitiesToBeCreated.Add(rock4);
            }
            else if (this.droneType == DroneType.Dark)
            {
                // Same spawn point, size and speed as the ice shards, but with the fireball
                // texture on the four diagonals.
                Projectile r1 = new Projectile(this.Game, this.Game.contentHandler.FireBall,
                            new Microsoft.Xna.Framework.Point(this.Position.X + this.Size.Width / 2, this.Position.Y + this.Size.Height),
                            45);

                r1.Size = new Size(18, 18);
                r1.Speed = 6;
                r1.Shooter = this;

                Projectile r2 = new Projectile(this.Game, this.Game.contentHandler.FireBall,
                            new Microsoft.Xna.Framework.Point(this.Position.X + this.Size.Width / 2, this.Position.Y + this.Size.Height),
                            135);

                r2.Size = new Size(18, 18);
                r2.Speed = 6;
                r2.Shooter = this;

                Projectile r3 = new Projectile(this.Game, this.Game.contentHandler.FireBall,
                            new Microsoft.Xna.Framework.Point(this.Position.X + this.Size.Width / 2, this.Position.Y + this.Size.Height),
                            225);

                r3.Size = new Size(18, 18);
                r3.Speed = 6;
                r3.Shooter = this;

                Projectile r4 = new Projectile(this.Game, this.Game.contentHandler.FireBall,
                            new Microsoft.Xna.Framework.Point(this.Position.X + this.Size.Width / 2, this.Position.Y + this.Size.Height),
                            315);

                r4.Size = new Size(18, 18);
                r4.Speed = 6;
                r4.Shooter = this;

                // The n projectiles add the four axis directions, 0, 90, 180 and 270, so the eight
                // fireballs spread out every 45 degrees.
                Projectile n1 = new Projectile(this.Game, this.Game.contentHandler.FireBall,
                            new Microsoft.Xna.Framework.Point(this.Position.X + this.Size.Width / 2, this.Position.Y + this.Size.Height),
                            0);

                n1.Size = new Size(18, 18);
                n1.Speed = 6;
                n1.Shooter = this;

                Projectile n2 = new Projectile(this.Game, this.Game.contentHandler.FireBall,
                            new Microsoft.Xna.Framework.Point(this.Position.X + this.Size.Width / 2, this.Position.Y + this.Size.Height),
                            90);

                n2.Size = new Size(18, 18);
                n2.Speed = 6;
                n2.Shooter = this;

                Projectile n3 = new Projectile(this.Game, this.Game.contentHandler.FireBall,
                            new Microsoft.Xna.Framework.Point(this.Position.X + this.Size.Width / 2, this.Position.Y + this.Size.Height),
                            180);

                n3.Size = new Size(18, 18);
                n3.Speed = 6;
                n3.Shooter = this;

                Projectile n4 = new Projectile(this.Game, this.Game.contentHandler.FireBall,
                            new Microsoft.Xna.Framework.Point(this.Position.X + this.Size.Width / 2, this.Position.Y + this.Size.Height),
                            270);

                n4.Size = new Size(18, 18);
                n4.Speed = 6;
                n4.Shooter = this;

                this.Game.entitiesToBeCreated.Add(r1);
                this.Game.entitiesToBeCreated.Add(r2);
                this.Game.entitiesToBeCreated.Add(r3);
                this.Game.entitiesToBeCreated.Add(r4);
                this.Game.entitiesToBeCreated.Add(n1);
                this.Game.entitiesToBeCreated.Add(n2);
                this.Game.entitiesToBeCreated.Add(n3);
                this.Game.entitiesToBeCreated.Add(n4);
            }
            else if (this.droneType == DroneType.Gas)
            {
                // All eight clouds start at the same point, 35 left of and 25 above the drone's
                // centre, and separate only by their directions.
                GasCloud cloud1 = new GasCloud(Game, new Microsoft.Xna.Framework.Point(this.Center.X-35, this.Center.Y-25), this);
                GasCloud cloud2 = new GasCloud(Game, new Microsoft.Xna.Framework.Point(this.Center.X-35, this.Center.Y-25), this);
                GasCloud cloud3 = new GasCloud(Game, new Microsoft.Xna.Framework.Point(this.Center.X-35, this.Center.Y-25), this);
                GasCloud cloud4 = new GasCloud(Game, new Microsoft.Xna.Framework.Point(this.Center.X - 35, this.Center.Y-25), this);
                GasCloud cloud5 = new GasCloud(Game, new Microsoft.Xna.Framework.Point(this.Center.X - 35, this.Center.Y-25), this);
                GasCloud cloud6 = new GasCloud(Game, new Microsoft.Xna.Framework.Point(this.Center.X - 35, this.Center.Y-25), this);
                GasCloud cloud7 = new GasCloud(Game, new Microsoft.Xna.Framework.Point(this.Center.X - 35, this.Center.Y-25), this);
                GasCloud cloud8 = new GasCloud(Game, new Microsoft.Xna.Framework.Point(this.Center.X - 35, this.Center.Y-25), this);
                // These clouds use the three-argument GasCloud constructor, which leaves its moves
                // flag false, so while the cloud lives GasCloud.Update replaces this speed of 2 on
                // each update with its sine value between -0.5 and 0.5.
                cloud1.Speed = cloud2.Speed = cloud3.Speed = cloud4.Speed = cloud5.Speed = cloud6.Speed = cloud7.Speed = cloud8.Speed = 2;
                // Directions step by 45 degrees from 0 to 315, one per cloud.
                cloud1.Direction = 0;
                cloud2.Direction = 45;
                cloud3.Direction = 90;
                cloud4.Direction = 135;
                cloud5.Direction = 180;
                cloud6.Direction = 225;
                cloud7.Direction = 270;
                cloud8.Direction = 315;
                Game.entitiesToBeCreated.Add(cloud1);
                Game.entitiesToBeCreated.Add(cloud2);
                Game.entitiesToBeCreated.Add(cloud3);
                Game.entitiesToBeCreated.Add(cloud4);
                Game.entitiesToBeCreated.Add(cloud5);
                Game.entitiesToBeCreated.Add(cloud6);
                Game.entitiesToBeCreated.Add(cloud7);
                Game.entitiesToBeCreated.Add(cloud8);
                
            }
        }
    }
}
