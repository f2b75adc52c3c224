/*
 * Fired projectile built from the Ball texture at half size, with speed 15 and Damage 10 by
 * default. When it hits an enemy that accepts bullets, it credits its Ship shooter's ShotsScored.
 */
using Microsoft.Xna.Framework;

namespace StarField
{
    public class Bullet : Projectile
    {
        int damage;

        public Bullet(Game game)
            : base(game, ((StarFieldGame)game).contentHandler.Ball, new Point(100, 100), 90)
        {
            X = 500;
            Y = 500;
            // Halves whatever size the base constructor assigned.
            Size = new Size(Size.Width / 2, Size.Height / 2);
            Speed = 15;
            damage = 10;
            PolygonCollision = true;
        }

        public int Damage
        {
            get { return damage; }
            set { damage = value; }
        }

        public override void Initialize()
        {
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        public override void Collide(Entity collidesWith)
        {
            // Counts a hit only when a Ship fired the bullet and the enemy is collidable and takes
            // bullets. The is tests make both casts valid, and the bullet is hidden before base
            // collision handling runs.
            if (collidesWith is Enemy && Shooter is Ship &&
                Shooter != null && collidesWith.Collidable &&
                ((Enemy)collidesWith).CollidesWithBullets)
            {
                
                Visible = false;
                ((Ship)Shooter).ShotsScored++;
            }
            base.Collide(collidesWith);
        }

    }
}
