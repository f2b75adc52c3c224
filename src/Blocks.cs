/*
 * Three block variants that fix their own sprite, move at speed 3 and switch off CanBeDamaged and
 * DestroysWithPlayerCollision; the red block also reacts to what hits it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace StarField
{
    public class DarkBlock : Block
    {
        public DarkBlock(StarFieldGame game, Point position) : base(game, position)
        {
            CanBeDamaged = false;
            DestroysWithPlayerCollision = false;
            Speed = 3;
            Textures2D = new Texture2D[] { Game.contentHandler.DarkBlock };
        }
    }

    public class RedBlock : Block
    {
        public RedBlock(StarFieldGame game, Point position)
            : base(game, position)
        {
            CanBeDamaged = false;
            DestroysWithPlayerCollision = false;
            Speed = 3;
            Textures2D = new Texture2D[] { Game.contentHandler.RedBlock };
        }

        /// <summary>
        /// Base handling runs first; each bullet hit then lowers Y by twice the speed, 6 at speed
        /// 3, moving the block up the screen, and only a BossAnnihilator makes it explode.
        /// </summary>
        public override void Collide(Entity collidesWith)
        {
            base.Collide(collidesWith);
            if (collidesWith is Bullet)
            {
                Y = Y - (Speed*2);
            }

            if (collidesWith is BossAnnihilator)
            {
                Explode();
            }
        }
    }

    public class DarkTurret : BlockTurret
    {
        public DarkTurret(StarFieldGame game, Point position)
            : base(game, position)
        {
            CanBeDamaged = false;
            DestroysWithPlayerCollision = false;
            Speed = 3;
            Textures2D = new Texture2D[] { Game.contentHandler.DarkTurret };
        }
    }
}
