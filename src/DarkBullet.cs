/*
 * Defines a small enemy drawn with the DarkAsteroid2 texture, with 30 health, speed 6 and a 32 by
 * 32 size.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace StarField
{
    public class DarkBullet : Enemy
    {
        public DarkBullet(StarFieldGame game, Point position)
            : base(game, game.contentHandler.DarkAsteroid2, position, -90)
        {
            this.Health = 30;
            this.Speed = 6.0f;
            Size = new Size(32, 32);

            // The offset shifts where the explosion is drawn relative to this enemy's position.
            ExplosionOffset = new Point(-10, -15);
        }
    }
}
