/*
 * Entity drawing the shared explosion texture at a given point, fixed at 60 by 75, with 3 passed
 * to Entity's constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace StarField
{
    public class Explosion: Entity
    {
        

        public Explosion(Game game, Microsoft.Xna.Framework.Point position)
            :
            base(game, ((StarFieldGame)game).contentHandler.Explosion, position, new Size(60, 75), 3)
        {
        }

  
    }
}
