/*
 * A block that differs from its base only by the lime tint it gets when it is built.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace StarField
{
    public class GreenBlock : Block
    {
        public GreenBlock(StarFieldGame game, Point point)
            : base(game, point)
        {
            this.Tint = Color.Lime;
        }
    }
}
