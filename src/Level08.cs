/*
 * Scripts a level of timed enemy waves over a fire asteroid field. The script ends with a tractor
 * beam that drags every ship off the top of the screen before the next level starts.
 * InitLevelEvents queues DarkRunner and Dark drone launches, then the beam sequence. Update shares
 * the tractor flag, the pull counters and the tractorbeam projectile with those events. While
 * tractor is set, each Update pulls the ships upward faster and faster. After the flag is cleared,
 * Update fades the beam out. The script needs the order start beam, remove ships, end level.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace StarField
{
    public class Level08 : Level
    {

        /// <summary>
        /// Built in the constructor but only added to FrontSceneryList by the 170000 event. The
        /// fade in Update applies only once it is present there.
        /// </summary>
        private Projectile tractorbeam;

        private Boolean tractor;
        /// <summary>
        /// The cue is fetched once so the removal event can stop the same instance the beam event
        /// started.
        /// </summary>
        private Cue tractorcue;
        private Projectile fire;

        /// <summary>
        /// The pull speed grows by one every 50 pulled updates. After 120 updates pullFrames is 120
        /// and pullSpeed is 2, so each ship rises 2 units per update.
        /// </summary>
        private int pullSpeed = 0;
        private int pullFrames = 0;

        public Level08(StarFieldGame game, int numPlayers)
            : base(game, numPlayers)
        {        
            LevelName = "LEVEL 8";

            BackColor = new Color(25, 0, 0);

            tractorbeam = new Projectile(Game, Game.Content.Load<Texture2D>("Images\\tractorbeam"), Point.Zero,-90);
            tractorbeam.Size = new Size(1920, 1200);
            Texture2D texture = Game.Content.Load<Texture2D>("Images\\fire");
            fire = new Projectile(Game, texture, Point.Zero, -90);
            fire.Size = new Size(1920, 1200);
            // The fire image goes into the back scenery at construction, so it is present for the
            // whole level.
            BackSceneryList.Add(fire);

            tractorcue = Game.SoundHandler.soundBank.GetCue("tractorbeam");

            this.musicType = MusicType.Normal;
        }

        public override void Update(GameTime gameTime)
        {
            if (!Game.SoundHandler.cue.IsPlaying)
            {
                //Looping Background music
                if (this.musicType == MusicType.Normal)
                {
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("Level4");
                    Game.SoundHandler.cue.Play();

                }
                else if (musicType == MusicType.Boss)
                {
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-2");
                    Game.SoundHandler.cue.Play();
                }
            }

            if (tractor) //Pull all players off the top until time is up
            {
                pullFrames++;

                if (pullFrames % 50 == 0)
                    pullSpeed++;

               // CanMove is cleared on every pulled update. A ship keeps moving up while its Y is
               // above -250, and the final step may carry it slightly past -250.
               foreach(Ship s in Game.AllShips)
               {
                   s.CanMove = false;
                   if(s.Position.Y > -250)
                     s.Position = new Point(s.Position.X, s.Position.Y - pullSpeed);

               }
            }

            if(!tractor && this.FrontSceneryList.Contains(tractorbeam))
            {
                // The alpha drops by one per update. The greater-than-zero check stops the byte
                // cast from wrapping 0 - 1 around to a fully opaque value.
                if(tractorbeam.Tint.A > 0)
                {
                    tractorbeam.Tint = new Color(tractorbeam.Tint.R, tractorbeam.Tint.G, tractorbeam.Tint.B, (byte)(tractorbeam.Tint.A - 1));
                }
            }
            base.Update(gameTime);
        }

        public override void InitLevelEvents()
        {

            asteroidField.Start(1, 2, AsteroidType.Fire);


            this.eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                DarkRunner d1 = new DarkRunner(Game, new Point(827, -250));

                this.EnemyGenerator.LaunchEnemy(d1);

            }), 2000));

            this.eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                DarkRunner d2 = new DarkRunner(Game, new Point(527, -250));
                DarkRunner d3 = new DarkRunner(Game, new Point(1127, -250));


                this.EnemyGenerator.LaunchEnemy(d2);
                this.EnemyGenerator.LaunchEnemy(d3);
            }), 12000));

            this.eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                DarkRunner d4 = new DarkRunner(Game, new Point(827, -250));


                this.EnemyGenerator.LaunchEnemy(d4);
            }), 22000));

            this.eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                DarkRunner d5 = new DarkRunner(Game, new Point(527, -250));
                DarkRunner d6 = new DarkRunner(Game, new Point(1127, -250));

                this.EnemyGenerator.LaunchEnemy(d5);
                this.EnemyGenerator.LaunchEnemy(d6);
            }), 32000));



            // Five events, spaced 6000 apart from 42000 to 66000. Each event launches six drones
            // at speed 1.
            for (int i = 0; i < 5; i++)
            {
                this.eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
                {
                    for (int j = 0; j < 3; j++)
                    {
                        // For j = 0, 1, 2 the left drone goes to X 860, 660, 460 and the right
                        // drone to 1060, 1260, 1460, spreading the pairs outward from the middle.
                        Drone d1 = new Drone(Game, new Point(860 - j * 200, -150), Game.contentHandler.DarkDrone, DroneType.Dark);
                        Drone d2 = new Drone(Game, new Point(1060 + j * 200, -150), Game.contentHandler.DarkDrone, DroneType.Dark);
                        d1.Speed = 1;
                        d2.Speed = 1;

                        this.EnemyGenerator.LaunchEnemy(d1);
                        this.EnemyGenerator.LaunchEnemy(d2);
                    }

                }), 42000 + i * 6000));
            }


            //WAVE 2

            this.eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                DarkRunner d1 = new DarkRunner(Game, new Point(827, -250));
                this.EnemyGenerator.LaunchEnemy(d1);

            }), 77000));

            this.eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                DarkRunner d2 = new DarkRunner(Game, new Point(527, -250));
                DarkRunner d3 = new DarkRunner(Game, new Point(1127, -250));

                this.EnemyGenerator.LaunchEnemy(d2);
                this.EnemyGenerator.LaunchEnemy(d3);
            }), 87000));

            this.eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                DarkRunner d4 = new DarkRunner(Game, new Point(827, -250));

                this.EnemyGenerator.LaunchEnemy(d4);
            }), 97000));

            this.eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                DarkRunner d5 = new DarkRunner(Game, new Point(527, -250));
                DarkRunner d6 = new DarkRunner(Game, new Point(1127, -250));

                this.EnemyGenerator.LaunchEnemy(d5);
                this.EnemyGenerator.LaunchEnemy(d6);
            }), 107000));



            // This block repeats the drone wave, with events from 117000 to 141000.
            for (int i = 0; i < 5; i++)
            {
                this.eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
                {
                    for (int j = 0; j < 3; j++)
                    {
                        Drone d1 = new Drone(Game, new Point(860 - j * 200, -150), Game.contentHandler.DarkDrone, DroneType.Dark);
                        Drone d2 = new Drone(Game, new Point(1060 + j * 200, -150), Game.contentHandler.DarkDrone, DroneType.Dark);
                        d1.Speed = 1;
                        d2.Speed = 1;

                        this.EnemyGenerator.LaunchEnemy(d1);
                        this.EnemyGenerator.LaunchEnemy(d2);
                    }

                }), 117000 + i * 6000));
            }

            //Tractor beam
                eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
                {
                    Game.SoundHandler.soundBank.PlayCue("biglaser2");

                }), 164837));

                eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
                {
                    // Setting tractor starts the pull in Update. musicType is set to None before
                    // the cue is stopped so the level music is not restarted. Remaining enemies
                    // are damaged and the asteroids stop, which leaves only the beam and the
                    // ships.
                    tractor = true;
                    musicType = MusicType.None;
                    Game.SoundHandler.cue.Stop(AudioStopOptions.Immediate);
                    Game.DamageAllEnemies(10000000);
                    this.asteroidField.Stop();
                    FrontSceneryList.Add(tractorbeam);
                    tractorcue.Play();
                }), 170000));

                 eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
                 {
                        foreach(Ship s in Game.AllShips)
                        {
                            // The ships are queued on entitiesToBeRemoved instead of being removed
                            // directly, as this runs from an event during the update.
                            Game.entitiesToBeRemoved.Add(s);
                        }

                        tractorcue.Stop(AudioStopOptions.Immediate);


                        // Clearing tractor stops the pull and lets Update start fading the beam
                        // out.
                        tractor = false;
                 }), 180000));

            //End Level
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                // This comes 5000 after the ships are removed, which leaves time for the fade
                // before StartNextLevel.
                Game.StartNextLevel();
            }), 185000));


        }


    }
}
