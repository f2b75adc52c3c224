/*
 * Enemy drawn with the robot texture. It is worth 200 points, explodes red, moves at speed 2 and
 * is enlarged by 10 pixels in each dimension after construction.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace StarField
{
    public class Robot: Enemy
    {
        public Robot(Game game, Point position, int direction)
            : base(game, ((StarFieldGame)game).contentHandler.Robot, position, direction)
        {
            ExplodeTint = Color.Red;
            PointsWorth = 200;
            Size = new Size(Size.Width + 10, Size.Height + 10);
            Speed = 2;
        }
    }
}
