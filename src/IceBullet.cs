/*
 * Plain ice projectile enemy: IceAsteroid2 texture, 30 health, speed 6, 32×32, starting direction
 * -90.
 */
using Microsoft.Xna.Framework;

namespace StarField
{
    public class IceBullet : Enemy
    {
        public IceBullet(StarFieldGame game, Point position)
            : base(game, game.contentHandler.IceAsteroid2, position, -90)
        {
            Health = 30;
            Speed = 6f;
            Size = new Size(32, 32);
            ExplosionOffset = new Point(-10, -15);
        }
    }
}
