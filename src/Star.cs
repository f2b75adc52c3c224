using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace StarField
{
    /// <summary>
    /// Background star uses the shared star texture, sized by its type, so type 2 stars are
    /// larger than type 1.
    /// </summary>
    public class Star : Entity
    {
        public Star(Game game, Point position, int type)
            :
            base(game, ((StarFieldGame)game).contentHandler.Star, position, new Size(type * 2, type * 2))
        {
        }
    }
}
