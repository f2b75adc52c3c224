/*
 * Helpers for aiming and targeting: turning two points into a heading in degrees, choosing a
 * random living ship, finding the ship nearest a point, and copying texture pixels into arrays.
 * Both ship selectors go through GetLivingShips and fall back to the first player's ship when no
 * one is alive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace StarField
{
    public static class Utility
    {
        public static double GetDegreesFromPoints(Point point1, Point point2)
        {
            int degrees = 0;
            // Equal X is handled apart to avoid dividing by zero; screen Y grows downward, so a
            // target above gives 90 and below gives 270.
            if (point1.X == point2.X)
            {
                if (point1.Y > point2.Y)
                {
                    degrees = 90;
                }
                else
                {
                    degrees = 270;
                }
            }
            else
            {
                // The factor converts radians to degrees, and the Y difference is negated so
                // angles run counterclockwise on screen, e.g. (0,0) to (10,-10) gives 45. Atan
                // spans only -90..90, so targets to the left get 180 added; results run from -90
                // up to 270, e.g. (0,0) to (10,10) gives -45.
                double angle = 57.2957795 * Math.Atan(-(double)(point1.Y - point2.Y) / (point1.X - point2.X));
                if (point1.X - point2.X > 0)
                {
                    angle = angle + 180;
                }
                // The cast truncates toward zero, e.g. 44.9 becomes 44.
                degrees = (int)angle;
            }
            return degrees;
        }

        public static Ship PickRandomShip(StarFieldGame game)
        {
            Ship[] ships = GetLivingShips(game);
            // With no one alive the first player's ship is returned anyway.
            if (ships.Length == 0) { return game.ship; }
            if (ships.Length == 1) { return ships[0]; }
            
            Random rand = new Random();
            int index = rand.Next(0, ships.Length);

            if (index == ships.Length) { index--; }

            return ships[index];
        }

        public static Ship[] GetLivingShips(StarFieldGame game)
        {
            List<Ship> ships = new List<Ship>();
            // Player 1 needs only lives; the others also need the player count to include them, so
            // the array is always in player order.
            if (game.lives1 > 0)
            {
                ships.Add(game.ship);
            }
            if (game.NumPlayers > 1 && game.lives2 > 0)
            {
                ships.Add(game.ship2);
            }
            if (game.NumPlayers > 2 && game.lives3 > 0)
            { 
                ships.Add(game.ship3);
            }
            if (game.NumPlayers > 3 && game.lives4 > 0)
            { 
                ships.Add(game.ship4);
            }
            Ship[] result = new Ship[ships.Count];
            for (int i = 0; i < ships.Count; i++)
            {
                result[i] = ships[i];
            }
            return result;
        }

        public static Ship FindClosestShip(StarFieldGame g, Point p)
        {
            double targetX = p.X;
            double targetY = p.Y;

            Ship closestShip = null;
            // -1 marks no candidate yet, so the first living ship is taken and later ones replace
            // it only when strictly closer; ties keep the earlier player.
            double closestDist = -1;
            foreach (Ship s in GetLivingShips(g))
            {
                double shipX = s.Position.X;
                double shipY = s.Position.Y;

                // Straight-line distance measured from each ship's Position.
                double distance = Math.Abs(Math.Sqrt(Math.Pow(shipX - targetX, 2) + Math.Pow(shipY - targetY, 2)));
                if (closestDist < 0)
                {
                    closestDist = distance;
                    closestShip = s;
                }
                else if (distance < closestDist)
                {
                    closestDist = distance;
                    closestShip = s;
                }
            }
            if (closestShip == null)
            {
                return g.ship;
            }

            return closestShip;
        }

        /// <summary>
        /// Outputs the Texture2D in array of colors.
        /// </summary>
        /// <param name="texture">The texture to get colors from.</param>
        /// <returns>A 2-dimensional array of the texture colors.</returns>
        public static Color[,] TextureTo2dColorArray(Texture2D texture)
        {
            Color[] data = new Color[texture.Width * texture.Height];
            texture.GetData(data);

            Color[,] returnValue = new Color[texture.Width, texture.Height];

            for (int x = 0; x < texture.Width; x++)
            {
                for (int y = 0; y < texture.Height; y++)
                {
                    // GetData fills row by row, so pixel (x, y) sits at x + y * Width, e.g. (1, 2)
                    // in a 4-wide texture is index 9; the result is indexed column first as [x,
                    // y].
                    returnValue[x, y] = data[x + (y * texture.Width)];
                }
            }
            return returnValue;
        }

        public static Color[] TextureTo1dColorArray(Texture2D texture)
        {
            Color[] data = new Color[texture.Width * texture.Height];
            texture.GetData(data);

            // Same row-by-row layout as above, returned without reshaping.
            return data;
        }


    }
}
