/*
 * A block turret whose only difference is its lime Tint.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace StarField
{
	public class GreenTurret : BlockTurret
	{
		public GreenTurret(StarFieldGame game, Microsoft.Xna.Framework.Point point) : base(game, point)
		{
			Tint = Color.Lime;
		}
	}
}
