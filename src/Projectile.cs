/*
 * Entity that moves along a heading in degrees at its Speed each update, and can steer toward the
 * waypoints of a Path. Update re-aims at the first waypoint every pathchangefrequency updates and
 * drops waypoints it has reached. It then calls Move, which turns the heading into X and Y steps.
 * A projectile fired by an enemy that touches a non-flashing ship queues itself for removal.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace StarField
{
    public class Projectile: Entity
    {
        private int direction;
        private int newDirection;
        private int degreesPerUpdate;
        private Entity shooter;
        private Path path;
        public int Direction
        {
            get { return direction; }
            // Setting Direction also sets the target heading, so no gradual turn is pending
            // afterwards.
            set { direction = value; newDirection = value; }
        }
        public Entity Shooter
        {
            get { return shooter; }
            set { shooter = value; }
        }
        public Path Path
        {
            get { return path; }
            set { path = value; }
        }
        public Projectile(Game game, Texture2D texture, Point position, int direction)
            : base(game, texture, position)
        {
            this.direction = direction;
            newDirection = direction;
            degreesPerUpdate = 0;
            path = new Path();
        }
        public Projectile(Game game, Texture2D[] textures, Point position, int direction, Size size, int animationSpeed)
            : base(game, textures, position, size, animationSpeed)
        {
            this.direction = direction;
            path = new Path();
            newDirection = direction;
            degreesPerUpdate = 0;
        }
        public void Move()
        {
            // 0.0174532925 converts degrees to radians. Y is subtracted because screen Y grows
            // downward, so 0 degrees moves right and 90 moves up.
            X += Math.Cos(direction * 0.0174532925) * Speed;
            Y += -1 * Math.Sin(direction * 0.0174532925) * Speed;
            // Steps the heading toward newDirection by degreesPerUpdate without overshooting: from
            // 10 toward 30 at 7 per update it goes 17, 24, then 30.
            if (newDirection != Direction && degreesPerUpdate > 0)
            {
                if (newDirection < Direction) 
                { 
                    direction -= degreesPerUpdate;
                    if (Direction < newDirection) { direction = newDirection; }
                }
                else 
                { 
                    direction += degreesPerUpdate;
                    if (Direction > newDirection) { direction = newDirection; }
                }
            }
        }
        public override void Update(GameTime gameTime)
        {
            if (Path.PointList.Count > 0)
            {
                if (Path.pathchangecounter < Path.pathchangefrequency)
                {
                    Path.pathchangecounter++;
                }
                else
                {
                    //make sure we use a shape to track the proper center
                    if (Rectangle.Intersects(new Rectangle(path.PointList[0].X, path.PointList[0].Y, ((int)(this.Speed) * 5), ((int)(this.Speed) * 5))))
                    { Path.PointList.Remove(Path.PointList[0]); }
                    Path.pathchangecounter = 0;
                    // Aims from the top-left Position at the next waypoint. With none left, a
                    // repeating path restarts through RecyclePath.
                    if (path.PointList.Count > 0) { ChangeDirectionSmoothly((int)((Utility.GetDegreesFromPoints(Position, Path.PointList[0]))), 7); }
                    else if (path.RepeatPath){ path.RecyclePath(); }
                }
            }
            Move();
            base.Update(gameTime);
        }
        public void ChangeDirectionSmoothly(int newDirection, int degreesPerUpdate)
        {
            // The heading changes at once, because the Direction setter also sets the target.
            Direction = newDirection;
        }
        public override void Collide(Entity collidesWith)
        {
            //did the bullet hit the ship?
            if ((collidesWith is Ship) && (Shooter is Enemy) && !((collidesWith as Ship).IsFlashing))
            {
                Game.entitiesToBeRemoved.Add(this);
            }
            base.Collide(collidesWith);
        }
    }
}
