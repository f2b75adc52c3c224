/*
 * Draws the scrolling starfield. Initialize scatters 50 stars across the screen; Update spawns a
 * star at the top every fifth frame, moves each star down and removes and disposes stars past the
 * bottom. Draw renders into the game's shared sprite batch.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace StarField
{
    /// <summary>
    /// This is a game component that implements IUpdateable.
    /// </summary>
    public class StarBackground : StarFieldGameComponent
    {
        public StarFieldGame Game
        {
            get { return base.Game; }
        }

        public List<Star> starList;
        Random rand;
        SpriteBatch spriteBatch;

        int starTimer;
        int starTimerInterval;

        public bool initialized;

        public StarBackground(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
            rand = new Random();
            starList = new List<Star>();
            starTimer = 0;
            // One star is shot every 5 frames, 12 per 60 frames.
            starTimerInterval = 5;

            spriteBatch = new SpriteBatch(game.GraphicsDevice);
        }

        /// <summary>
        /// Allows the game component to perform any initialization it needs to before starting
        /// to run.  This is where it can query for any required services and load content.
        /// </summary>
        public override void Initialize()
        {
            initialized = true;
            base.Initialize();
            // Scattering stars over the whole screen fills the view at once instead of waiting for
            // stars to fall from the top.
            PlaceStarsRandomly(50);
        }

        /// <summary>
        /// Allows the game component to update itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        public override void Update(GameTime gameTime)
        {
            starTimer++;

            if (starTimer >= starTimerInterval)
            {
                starTimer = 0;
                starTimerTick();
            }

            // Stars past the bottom are collected and removed after the loop so the list is not
            // changed while it is indexed.
            List<Star> markedForDeath = new List<Star>();
            for (int i = 0; i < starList.Count; i++)
            {
                Star spr = starList[i];
                if (spr.Rectangle.Y < Game.Resolution.Height)
                {
                    // Each move is Speed + 1, so a speed-0 star moves 1 pixel per frame and a
                    // speed-1 star 2.
                    spr.Rectangle = new Rectangle(spr.Rectangle.X, spr.Rectangle.Y + (int)spr.Speed + 1, spr.Rectangle.Width, spr.Rectangle.Height);
                }
                else
                {
                    markedForDeath.Add(spr);
                }
            }

            foreach (Star spr in markedForDeath)
            {
                starList.Remove(spr);
                spr.Dispose();
            }

            base.Update(gameTime);
        }


        public void Draw()
        {
            foreach (Star spr in starList)
            {
                // Uses MainSpriteBatch, so the caller must have begun it.
                Game.MainSpriteBatch.Draw(spr.Textures2D[0], spr.Rectangle, Color.White);
            }

        }

        protected void ShootStar()
        {
            int xcoord = rand.Next(0, Game.Resolution.Width);

            // Next(1, 3) excludes its upper bound, so type is 1 or 2 and speed 0 or 1.
            int type = rand.Next(1, 3);

            Point position = new Point(xcoord, 0);

            Star newStar = new Star(Game, position, type);
            newStar.Speed = type - 1;

            starList.Add(newStar);
        }

        protected void PlaceStarsRandomly(int density)
        {
            for (int i = 0; i < density; i++)
            {
                int type = rand.Next(1, 3);
                Star newStar = new Star(Game, new Point(rand.Next(0, Game.Resolution.Width), rand.Next(0, Game.Resolution.Height)), type);
                // Integer division: type 1 gives speed 0 and type 2 gives 1, matching ShootStar's
                // type - 1.
                newStar.Speed = (type / 2);
                starList.Add(newStar);
            }

        }

        protected void starTimerTick()
        {
            ShootStar();
        }
    }
}
