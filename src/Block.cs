/*
 * An enemy that can't be damaged, survives player collisions and moves at speed 3.
 */
namespace StarField
{
	public class Block : Enemy
	{
		public Block(StarFieldGame game, Microsoft.Xna.Framework.Point position) : base(game, game.contentHandler.Block, position, -90)
		{
			CanBeDamaged = false;
			DestroysWithPlayerCollision = false;
			Speed = 3f;
		}
	}
}
