/*
 * An enemy that fires an ice bullet each time its frame counter reaches the current interval. With
 * the default interval of 80, the counter climbs for 80 frames and fires on the 81st.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace StarField
{
    public class RobotIce : Enemy
    {
        Random rand;

        int fireCounter;

        public int currentFireInterval;
        public int FireCounterInterval;

        public RobotIce(Game game, Point position, int direction)
            : base(game, ((StarFieldGame)game).contentHandler.RobotIce, position, direction)
        {
            ExplodeTint = Color.White;
            Speed = 2.5f;
            PointsWorth = 200;
            Health = 40;
            rand = new Random();

            fireCounter = 0;
            currentFireInterval = 80;
            FireCounterInterval = 0;
        }

        public override void Update(GameTime gameTime)
        {
            // A positive FireCounterInterval replaces the interval at the start of every update.
            if (FireCounterInterval > 0)
            { currentFireInterval = FireCounterInterval; }
            
            // Counts up to the interval, then resets and fires on the following frame.
            if (fireCounter < currentFireInterval)
            {
                fireCounter++;
            }
            else
            {
                fireCounter = 0;
                if (FireCounterInterval > 0)
                {
                    currentFireInterval = rand.Next(60, 80);
                }
                Fire();
            }

            base.Update(gameTime);
        }

        protected void Fire()
        {
            // The bullet appears 10 pixels right of and 50 below the robot's Position.
            IceBullet bullet = new IceBullet(Game, new Point(Position.X + 10, Position.Y + 50));
            Game.entitiesToBeCreated.Add(bullet);

            Game.SoundHandler.soundBank.PlayCue("ice");
        }
    }
}
