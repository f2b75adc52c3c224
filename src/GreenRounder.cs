/*
 * Makes a variant of the crimson shooting enemy that, on top of the base explosion, releases a
 * ring of eight gas clouds. The clouds are queued in the game's entitiesToBeCreated list rather
 * than added directly, so they join the world through the same pending list used for enemy shots.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace StarField
{
    public class GreenRounder : RedRounder
    {
        public GreenRounder(StarFieldGame game, Point position)
            : base(game, position)
        {
            // Overrides the crimson tint that the base constructor has just set, since base
            // constructors run first.
            this.Tint = Color.YellowGreen;
        }

        public override void Explode()
        {
            base.Explode();

            // All eight clouds start at one point, 50 left of and 25 above the centre, and differ
            // only in direction.
            GasCloud cloud1 = new GasCloud(Game, new Point(this.Center.X - 50, this.Center.Y - 25), this);
            GasCloud cloud2 = new GasCloud(Game, new Point(this.Center.X - 50, this.Center.Y - 25), this);
            GasCloud cloud3 = new GasCloud(Game, new Point(this.Center.X - 50, this.Center.Y - 25), this);
            GasCloud cloud4 = new GasCloud(Game, new Point(this.Center.X - 50, this.Center.Y - 25), this);
            GasCloud cloud5 = new GasCloud(Game, new Point(this.Center.X - 50, this.Center.Y - 25), this);
            GasCloud cloud6 = new GasCloud(Game, new Point(this.Center.X - 50, this.Center.Y - 25), this);
            GasCloud cloud7 = new GasCloud(Game, new Point(this.Center.X - 50, this.Center.Y - 25), this);
            GasCloud cloud8 = new GasCloud(Game, new Point(this.Center.X - 50, this.Center.Y - 25), this);

            cloud1.Speed = cloud2.Speed = cloud3.Speed = cloud4.Speed = cloud5.Speed = cloud6.Speed = cloud7.Speed = cloud8.Speed = 2f;

            // Directions step by 45 degrees, so the eight clouds fan out evenly around a full
            // circle at the same speed.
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
