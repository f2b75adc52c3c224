/*
 * Spawns falling asteroids on a timer. Once started, the field counts its update calls and every
 * frequency-plus-one calls builds one asteroid of the kind chosen at start. It places the asteroid
 * at a random X just above the top edge and adds it to the game's main entity list. The asteroid
 * constructors set speed, score, health and a randomly picked texture; the ice and dark kinds run
 * the plain setup first and then swap in their own texture.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace StarField
{
    public class AsteroidField : StarFieldGameComponent
    {
        /// <summary>
        /// counter counts updates since the last launch and freq is the count it must reach;
        /// started gates all updating, and type picks the class LaunchAsteroid builds.
        /// </summary>
        int counter;
        int freq;
        Random rand;
        bool started;
        AsteroidType type;
        public AsteroidField(Game game)
            : base(game)
        {
            counter = 0;
            freq = 0;
            rand = new Random();
            started = false;
        }

        /// <summary>
        /// Resets the counter so the first asteroid comes freq+1 updates after this call, and uses
        /// the Normal kind.
        /// </summary>
        public void Start(int density, int frequency)
        {
            counter = 0;
            freq = frequency;
            started = true;
            type = AsteroidType.Normal;
        }

        public void Start(int density, int frequency, AsteroidType type)
        {
            counter = 0;
            freq = frequency;
            started = true;
            this.type = type;
        }

        public void Stop()
        {
            started = false;
        }

        public override void Update(GameTime gameTime)
        {
            if (started)
            {
                // With freq 3 the counter goes 0, 1, 2, 3 and the fourth call resets it and
                // launches; freq 0 launches on every update.
                if (counter < freq)
                {
                    counter++;
                }
                else
                {
                    counter = 0;
                    LaunchAsteroid();
                }
                // The base update runs only while started, so a stopped field does nothing at all.
                base.Update(gameTime);
            }
        }

        private void LaunchAsteroid()
        {
            Asteroid newAsteroid=null;
            if (type == AsteroidType.Normal)
            {
                newAsteroid = new Asteroid(Game);
            }
            else if (type == AsteroidType.Ice)
            {
                newAsteroid = new IceAsteroid(Game);
            }
            else
            {
                // Any type other than Normal or Ice, Dark included, builds a DarkAsteroid.
                newAsteroid = new DarkAsteroid(Game);
            }
            
            // Next(0, 1920) gives an X from 0 to 1919, and a Y of -50 starts the asteroid above
            // the top edge.
            newAsteroid.X = rand.Next(0, 1920);
            newAsteroid.Y = -50;

            Game.MainEntityList.Add(newAsteroid);
        }
    }

    public class Asteroid : Enemy
    {
        public Random rand;
        /// <summary>
        /// The base call gets a direction from -105 to -76 from its own Random; the body then picks
        /// speed 3 to 5.
        /// </summary>
        public Asteroid(Game game)
            : base(game, ((StarFieldGame)game).contentHandler.Asteroid1,
            Point.Zero,
            new Random().Next(-105, -75))
        {
            rand = new Random();

            Speed = rand.Next(3, 6);

            PointsWorth = 25;

            Health = 50;

            // Next(0, 5) gives 0 to 4; a 4 matches no branch, so Textures2D keeps whatever the
            // base constructor set from the Asteroid1 texture it was given.
            int r = rand.Next(0, 5);
            if (r == 0)
            {
                Textures2D = new Texture2D[] { Game.contentHandler.Asteroid1 };
            }
            else if (r == 1)
            {
                Textures2D = new Texture2D[] { Game.contentHandler.Asteroid2 };
            }
            else if (r == 2)
            {
                Textures2D = new Texture2D[] { Game.contentHandler.Asteroid3 };
            }
            else if (r == 3)
            {
                Textures2D = new Texture2D[] { Game.contentHandler.Asteroid4 };
            }
        }

        public override void Collide(Entity collidesWith)
        {
            // Only non-asteroid enemies make it explode, so asteroids of every kind pass through
            // one another; base.Collide runs in every case.
            if (collidesWith is Enemy && !(collidesWith is Asteroid))
            {
                Explode();
            }
            base.Collide(collidesWith);
        }
    }

    public class IceAsteroid : Asteroid
    {
        public IceAsteroid(StarFieldGame game)
            : base(game)
        {
            Health = 50;

            // Next(0, 4) gives 0 to 3, so one branch always replaces the plain texture picked by
            // the base constructor.
            int j = rand.Next(0, 4);
            if (j == 0)
            {
                Textures2D = new Texture2D[] { Game.contentHandler.IceAsteroid1 };
            }
            else if (j == 1)
            {
                Textures2D = new Texture2D[] { Game.contentHandler.IceAsteroid2 };
            }
            else if (j == 2)
            {
                Textures2D = new Texture2D[] { Game.contentHandler.IceAsteroid3 };
            }
            else if (j == 3)
            {
                Textures2D = new Texture2D[] { Game.contentHandler.IceAsteroid4 };
            }
        }
    }

    public class DarkAsteroid : Asteroid
    {
        public DarkAsteroid(StarFieldGame game)
            : base(game)
        {
            Health = 50;

            // Same scheme as the ice kind, using the dark textures.
            int j = rand.Next(0, 4);
            if (j == 0)
            {
                Textures2D = new Texture2D[] { Game.contentHandler.DarkAsteroid1 };
            }
            else if (j == 1)
            {
                Textures2D = new Texture2D[] { Game.contentHandler.DarkAsteroid2 };
            }
            else if (j == 2)
            {
                Textures2D = new Texture2D[] { Game.contentHandler.DarkAsteroid3 };
            }
            else if (j == 3)
            {
                Textures2D = new Texture2D[] { Game.contentHandler.DarkAsteroid4 };
            }
        }
    }
}
