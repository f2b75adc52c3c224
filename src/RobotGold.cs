/*
 * Gold robot enemy using the loaded RobotGold texture, exploding with a yellow tint and worth 500
 * points.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace StarField
{
    public class RobotGold : Enemy
    {
        public RobotGold(Game game, Point position, int direction) : base(game, ((StarFieldGame)game).contentHandler.RobotGold, position, direction)
        {
            ExplodeTint = Color.Yellow;
            PointsWorth = 500;
        }
    }
}
