/*
 * Defines the fourth level, an ice-themed stage with a blue backdrop, a tinted planet, looping
 * level music and a fixed timeline of enemy waves that ends in a boss fight. The constructor
 * creates the boss, sets the colors and scenery, and starts the first music cue. InitLevelEvents
 * calls the base setup, starts an ice asteroid field and appends LevelEvent entries, each pairing
 * a spawn delegate with an absolute time in milliseconds. Update checks the shared music cue on
 * every frame and, when it finishes, plays the follow-on track chosen by musicType, then runs the
 * base update. Most delegates build enemies, set their speed, size and direction, and pass them to
 * EnemyGenerator, either at once or as a timed sequence.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace StarField
{
    /// <summary>
    /// Beyond the base Level, this subclass holds only the boss instance and the planet scenery
    /// object; all enemy timing is in InitLevelEvents and all music switching is in Update.
    /// </summary>
    public class Level04 : Level
    {
        /// <summary>
        /// Sets everything the level needs before play: the boss object, the level name, the
        /// backdrop color, the planet scenery and the opening music cue.
        /// </summary>
        public Level04(StarFieldGame game, int numPlayers)
            : base(game, numPlayers)
        {
            // Created once here; the launch event at 250000 ms passes this same instance to
            // EnemyGenerator instead of building a new boss at spawn time.
            boss = new BossFrostbyte(Game);
            LevelName = "LEVEL 4";
            // RGB 25, 50, 75 gives a dark blue backdrop that suits the ice theme.
            BackColor = new Color(25, 50, 75);

            // The texture is loaded before the Projectile is built because its width and height
            // are needed to place the sprite.
            Texture2D planetTex = Game.Content.Load<Texture2D>("Images\\planet1");
            // Subtracting half the texture size from (960, 600) centers the planet on that point;
            // for a texture 200 pixels wide, x becomes 960 - 100 = 860.
            planet = new Projectile(Game, planetTex, new Point(960 - planetTex.Width/2, 600 - planetTex.Height/2), -90);
            // Tints the planet image light blue to match the ice backdrop.
            planet.Tint = Color.LightBlue;
            double widthFactor = (double)Game.ScreenResolution.Width / Game.ScreenResolution.Height / 1.6;
            widthFactor = 1 / widthFactor;
            widthFactor = 1;
            planet.Size = new Size((int)(planet.Size.Width * widthFactor), planet.Size.Height);
            // The planet field keeps its own reference in addition to this list entry.
            this.FrontSceneryList.Add(planet);

            // Normal tells Update which follow-on cue to play when the opening track ends.
            this.musicType = MusicType.Normal;
            // The opening track goes into SoundHandler.cue, the single slot that Update polls, so
            // any cue stored there before is no longer watched.
            Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("level2-1");
            // Playing the cue here starts the opening track when the level object is constructed,
            // not when the first timed event fires.
            Game.SoundHandler.cue.Play();
        }

        /// <summary>
        /// Set only by the constructor and read only by the boss launch event at 250000 ms (65000 +
        /// 7000 * 3 + 164 * 1000).
        /// </summary>
        BossFrostbyte boss;

        /// <summary>
        /// Planet scenery object, also held in FrontSceneryList.
        /// </summary>
        Projectile planet;

        /// <summary>
        /// On every frame, if the shared cue has stopped, fetches and plays the next cue for the
        /// current musicType, then runs the base update. The new cue also ends and is replaced the
        /// same way, so level2-2 or boss1-2 keeps repeating for as long as musicType stays the
        /// same.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            // IsPlaying becomes false both when a cue finishes and when it is stopped, so this
            // branch handles chaining and, when musicType is None, leaves the music silent.
            if (!Game.SoundHandler.cue.IsPlaying)
            {
                // After the opening level2-1 finishes, level2-2 is played and then replayed each
                // time it ends.
                if (this.musicType == MusicType.Normal)
                {
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("level2-2");
                    Game.SoundHandler.cue.Play();
                }
                else if (this.musicType == MusicType.Boss)
                {
                    // In Boss mode, boss1-1 (started by the boss music event) leads into boss1-2.
                    // Any other musicType, such as None set by the warning event, plays nothing
                    // and the music stays stopped.
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-2");
                    Game.SoundHandler.cue.Play();
                }
            }
            // The base update runs after the music check on every frame, whether or not a cue was
            // replaced.
            base.Update(gameTime);
        }

        /// <summary>
        /// Builds the whole timeline. Every time argument is an absolute offset in milliseconds.
        /// Many are written as 65000 + 7000 * 3 + n * 1000, which equals 86000 + n * 1000, so n =
        /// 46 gives 132000.
        /// </summary>
        public override void InitLevelEvents()
        {
            // base.InitLevelEvents runs first, so this level's events are added after whatever the
            // base sets up.
            base.InitLevelEvents();
            // Starts the ice asteroid field at the beginning of the level; it keeps running until
            // asteroidField.Stop() is called in the event at 231000 ms.
            asteroidField.Start(1, 55, AsteroidType.Ice);

            // At 3000 ms, a wall of blocks appears along the top. The loop index i runs from 0 to
            // 25 (6 * 4 + 2 = 26 slots), and each block starts at x = i * 75, y = -75, so x ranges
            // from 0 to 1875.
            eventList.Add(new LevelEvent( 
                delegate()
                {
                    for (int i = 0; i < 6*4+2; i++)
                    {
                        // Slots 4, 12 and 21 stay empty, leaving three gaps in the wall, so 23
                        // blocks are made in all.
                        if (i != 12 && i != 4 && i != 21)
                        {
                            // block is declared inside the loop body, so each iteration gets a
                            // fresh variable and every behavior delegate below captures its own
                            // block rather than the last one created.
                            Block block = null;
                            // Slots 3 and 22 (3 + 19) become turret blocks; the behaviors below
                            // are attached to them just as to plain blocks.
                            if (i == 3 || i == 3+19)
                            {
                                block = new BlockTurret(this.Game, new Point(i * 75, -75));
                            }
                            else
                            {
                                block = new Block(this.Game, new Point(i * 75, -75));
                            }
                            // The six behaviors switch direction between 90 and -90 at delays of
                            // 6500, 13000, 17000, 21000, 24000 and 27000 ms. The legs between
                            // switches therefore shorten from 6500 to 4000, 4000, 3000 and 3000
                            // ms, so the wall swings back and forth faster and faster.
                            block.Behavior.AddBehavior(delegate()
                            {
                                block.Direction = 90;
                            }, 6500);
                            block.Behavior.AddBehavior(delegate()
                            {
                                // Speed changes only on the -90 legs, rising from 5 to 7 to 9;
                                // each 90 leg keeps the speed set by the leg before it.
                                block.Direction = -90;
                                block.Speed = 5f;
                            }, 6500 + 6500);
                            block.Behavior.AddBehavior(delegate()
                            {
                                block.Direction = 90;
                            }, 6500 + 6500 + 4000);
                            block.Behavior.AddBehavior(delegate()
                            {
                                block.Direction = -90;
                                block.Speed = 7f;
                            }, 6500 + 6500 + 4000 + 4000);
                            block.Behavior.AddBehavior(delegate()
                            {
                                block.Direction = 90;
                            }, 6500 + 6500 + 4000 + 4000 + 3000);
                            block.Behavior.AddBehavior(delegate()
                            {
                                block.Direction = -90;
                                block.Speed = 9f;
                            }, 6500 + 6500 + 4000 + 4000 + 3000 + 3000);
                            // Each block is launched at once; its later movement depends only on
                            // the delays given to its Behavior.
                            this.EnemyGenerator.LaunchEnemy(block);
                        }
                    }
                }, 3000
            ));

            // At 30000 ms, nine ice drones form an inverted triangle: five across at y = -225,
            // three at y = -150 and one at y = -75, spaced 50 pixels apart and centered on x =
            // 660. Every drone starts above the top edge (negative y).
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Drone drone1 = new Drone(this.Game, new Point(560, -225), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone2 = new Drone(this.Game, new Point(610, -225), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone3 = new Drone(this.Game, new Point(660, -225), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone4 = new Drone(this.Game, new Point(710, -225), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone5 = new Drone(this.Game, new Point(760, -225), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone6 = new Drone(this.Game, new Point(610, -150), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone7 = new Drone(this.Game, new Point(660, -150), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone8 = new Drone(this.Game, new Point(710, -150), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone9 = new Drone(this.Game, new Point(660, -75), Game.contentHandler.DroneIce, DroneType.Ice);

                    // The chained assignment gives all nine drones a speed of 2.5.
                    drone1.Speed = drone2.Speed = drone3.Speed = drone4.Speed = drone5.Speed = 
                        drone6.Speed = drone7.Speed = drone8.Speed = drone9.Speed = 2.5f;

                    // All nine are launched in the same event, so the triangle keeps its shape as
                    // it moves.
                    this.EnemyGenerator.LaunchEnemy(drone1);
                    this.EnemyGenerator.LaunchEnemy(drone2);
                    this.EnemyGenerator.LaunchEnemy(drone3);
                    this.EnemyGenerator.LaunchEnemy(drone4);
                    this.EnemyGenerator.LaunchEnemy(drone5);
                    this.EnemyGenerator.LaunchEnemy(drone6);
                    this.EnemyGenerator.LaunchEnemy(drone7);
                    this.EnemyGenerator.LaunchEnemy(drone8);
                    this.EnemyGenerator.LaunchEnemy(drone9);
                }, 30000
            ));

            // At 34000 ms, the same triangle appears shifted 300 pixels right, centered on x =
            // 960.
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Drone drone1 = new Drone(this.Game, new Point(860, -225), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone2 = new Drone(this.Game, new Point(910, -225), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone3 = new Drone(this.Game, new Point(960, -225), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone4 = new Drone(this.Game, new Point(1010, -225), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone5 = new Drone(this.Game, new Point(1060, -225), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone6 = new Drone(this.Game, new Point(910, -150), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone7 = new Drone(this.Game, new Point(960, -150), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone8 = new Drone(this.Game, new Point(1010, -150), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone9 = new Drone(this.Game, new Point(960, -75), Game.contentHandler.DroneIce, DroneType.Ice);

                    drone1.Speed = drone2.Speed = drone3.Speed = drone4.Speed = drone5.Speed =
                        drone6.Speed = drone7.Speed = drone8.Speed = drone9.Speed = 2.5f;

                    this.EnemyGenerator.LaunchEnemy(drone1);
                    this.EnemyGenerator.LaunchEnemy(drone2);
                    this.EnemyGenerator.LaunchEnemy(drone3);
                    this.EnemyGenerator.LaunchEnemy(drone4);
                    this.EnemyGenerator.LaunchEnemy(drone5);
                    this.EnemyGenerator.LaunchEnemy(drone6);
                    this.EnemyGenerator.LaunchEnemy(drone7);
                    this.EnemyGenerator.LaunchEnemy(drone8);
                    this.EnemyGenerator.LaunchEnemy(drone9);
                }, 30000 + 4000
            ));

            // At 38000 ms, the triangle shifts another 300 pixels to x = 1260, so the three waves
            // step from left to right four seconds apart.
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Drone drone1 = new Drone(this.Game, new Point(1160, -225), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone2 = new Drone(this.Game, new Point(1210, -225), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone3 = new Drone(this.Game, new Point(1260, -225), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone4 = new Drone(this.Game, new Point(1310, -225), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone5 = new Drone(this.Game, new Point(1360, -225), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone6 = new Drone(this.Game, new Point(1210, -150), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone7 = new Drone(this.Game, new Point(1260, -150), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone8 = new Drone(this.Game, new Point(1310, -150), Game.contentHandler.DroneIce, DroneType.Ice);
                    Drone drone9 = new Drone(this.Game, new Point(1260, -75), Game.contentHandler.DroneIce, DroneType.Ice);

                    drone1.Speed = drone2.Speed = drone3.Speed = drone4.Speed = drone5.Speed =
                        drone6.Speed = drone7.Speed = drone8.Speed = drone9.Speed = 2.5f;

                    this.EnemyGenerator.LaunchEnemy(drone1);
                    this.EnemyGenerator.LaunchEnemy(drone2);
                    this.EnemyGenerator.LaunchEnemy(drone3);
                    this.EnemyGenerator.LaunchEnemy(drone4);
                    this.EnemyGenerator.LaunchEnemy(drone5);
                    this.EnemyGenerator.LaunchEnemy(drone6);
                    this.EnemyGenerator.LaunchEnemy(drone7);
                    this.EnemyGenerator.LaunchEnemy(drone8);
                    this.EnemyGenerator.LaunchEnemy(drone9);
                }, 30000 + 4000*2
            ));

            // At 45000 ms (30000 + 4000 * 3 + 3000), a train of 40 rounders follows a rectangular
            // path.
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Rounder[] rounders = new Rounder[40];
                    for (int i = 0; i < rounders.Length; i++)
                    {
                        // Every eighth slot (0, 8, 16, 24 and 32) holds an IceRounder, 5 of the
                        // 40; the other slots hold plain Rounders.
                        if (i % 8 == 0)
                        {
                            rounders[i] = new IceRounder(this.Game, new Point(1920+50, 1050));
                        }
                        else
                        {
                            rounders[i] = new Rounder(this.Game, new Point(1920+50, 1050));
                        }
                        // Every rounder moves at speed 7 and starts at (1970, 1050), 50 pixels
                        // past x = 1920.
                        rounders[i].Speed = 7;
                        // The path points are visited in order: left along y = 1050 to x = 200, up
                        // to y = 150, right to x = 1720, then down to y = 1050.
                        rounders[i].Path.PointList.Add(new Point(200, 1050));
                        rounders[i].Path.PointList.Add(new Point(200, 150));
                        rounders[i].Path.PointList.Add(new Point(1720, 150));
                        rounders[i].Path.PointList.Add(new Point(1720, 1050));
                    }
                    // With 150 ms between launches, the last of the 40 leaves 39 * 150 = 5850 ms
                    // after the first, so the train stretches out along the path.
                    this.EnemyGenerator.LaunchEnemySequence(rounders, 150);
                }, 30000 + 4000 * 3 + 3000
            ));

            // At 63000 ms, three turret blocks enter from the left at (-75, 150) with direction 0
            // and speed 1.5.
            eventList.Add(new LevelEvent(
                delegate()
                {
                    BlockTurret blockt1 = new BlockTurret(this.Game, new Point(-75, 150));
                    BlockTurret blockt2 = new BlockTurret(this.Game, new Point(-75, 150));
                    BlockTurret blockt3 = new BlockTurret(this.Game, new Point(-75, 150));

                    blockt1.Direction = 0;
                    blockt1.Speed = 1.5f;
                    blockt2.Direction = 0;
                    blockt2.Speed = 1.5f;
                    blockt3.Direction = 0;
                    blockt3.Speed = 1.5f;

                    IceRunner ice = new IceRunner(this.Game, new Point(460, -250));

                    // All three start at the same point, so the 1250 ms spacing is what separates
                    // them; the third starts 2500 ms after the first.
                    this.EnemyGenerator.LaunchEnemySequence(new Enemy[] {blockt1, blockt2, blockt3}, 1250);
                }, 63000
            ));

            // At 65000, 72000 and 79000 ms, a single IceRunner drops from y = -250 at x = 335,
            // then at 1335, then at 835.
            eventList.Add(new LevelEvent(
                delegate()
                {
                    IceRunner ice = new IceRunner(this.Game, new Point(335, -250));
                    this.EnemyGenerator.LaunchEnemy(ice);
                }, 65000
            ));

            eventList.Add(new LevelEvent(
                delegate()
                {
                    // 660 + 675 = 1335.
                    IceRunner ice = new IceRunner(this.Game, new Point(660+675, -250));
                    this.EnemyGenerator.LaunchEnemy(ice);
                }, 65000 + 7000
            ));

            eventList.Add(new LevelEvent(
                delegate()
                {
                    // 160 + 675 = 835.
                    IceRunner ice = new IceRunner(this.Game, new Point(160+675, -250));
                    this.EnemyGenerator.LaunchEnemy(ice);
                }, 65000 + 7000 * 2
            ));

            // At 91000 ms, a row of blocks crosses from the left at y = 150, one second before the
            // gauntlet rows that follow.
            eventList.Add(new LevelEvent(
                delegate()
                {
                    // All twelve blocks share the start point (-75, 150), and only the 100 ms
                    // launch spacing turns them into a row; the last leaves 1100 ms after the
                    // first.
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(-75, 150));
                        blocks[i].Size = new Size(150, 150);
                        // Speed 26 is the fastest in this level, far above the 5 to 9 of the
                        // opening wall.
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 5 * 1000
            ));

            // ************************************ Block Gauntlet 1
            // Top row
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        // At 92000 ms the gauntlet rows begin. Rows alternate sides: this one
                        // starts at x = 1910 with direction 180, the next at x = -75 with
                        // direction 0. The y value steps by 160 from 310 to 1110, with one row per
                        // second through 97000 ms.
                        blocks[i] = new Block(this.Game, new Point(1910, 310));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 180;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 6 * 1000

            ));
            // Second row
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        // At 93000 ms, from the left at y = 470.
                        blocks[i] = new Block(this.Game, new Point(-75, 470));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 7 * 1000
            ));
            // Third row
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        // At 94000 ms, from the right at y = 630.
                        blocks[i] = new Block(this.Game, new Point(1910, 630));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 180;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 8 * 1000
            ));
            // Forth row
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        // At 95000 ms, from the left at y = 790.
                        blocks[i] = new Block(this.Game, new Point(-75, 790));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 9 * 1000
            ));
            // Fith row
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        // At 96000 ms, from the right at y = 950.
                        blocks[i] = new Block(this.Game, new Point(1910, 950));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 180;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 10 * 1000
            ));
            // Sixth row
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        // At 97000 ms, from the left at y = 1110, the lowest row.
                        blocks[i] = new Block(this.Game, new Point(-75, 1110));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 11 * 1000
            ));


            // Falling rounders
            eventList.Add(new LevelEvent(
                delegate()
                {
                    // At 100000 ms, a hollow 5 by 5 square of ice rounders falls from above at
                    // speed 2.
                    Rounder[,] rounders = new Rounder[5, 5];
                    for (int i = 0; i < 5; i++)
                    {
                        for (int j = 0; j < 5; j++)
                        {
                            // Skips the nine interior cells and keeps only the border, where i or
                            // j is 0 or 4, leaving 25 - 9 = 16 rounders. The skipped array slots
                            // stay null and are never read.
                            if (i != 0 && i != 4 && j != 0 && j != 4) continue;
                            // Columns are 50 pixels apart from x = 300 to 500. Rows go upward from
                            // y = -50 to -250, so the row with j = 0 reaches the screen first.
                            rounders[i, j] = new IceRounder(this.Game, new Point(300 + i * 50, -50 - j * 50));
                            rounders[i, j].Speed = 2f;
                            this.EnemyGenerator.LaunchEnemy(rounders[i, j]);
                        }
                    }
                }, 65000 + 7000 * 3 + 14 * 1000
            ));

            eventList.Add(new LevelEvent(
                delegate()
                {
                    // At 107000 ms, the same hollow square appears mirrored to the right, with
                    // columns from x = 1620 down to 1420.
                    Rounder[,] rounders = new Rounder[5, 5];
                    for (int i = 0; i < 5; i++)
                    {
                        for (int j = 0; j < 5; j++)
                        {
                            if (i != 0 && i != 4 && j != 0 && j != 4) continue;
                            rounders[i, j] = new IceRounder(this.Game, new Point(1620 - i * 50, -50 - j * 50));
                            rounders[i, j].Speed = 2f;
                            this.EnemyGenerator.LaunchEnemy(rounders[i, j]);
                        }
                    }
                }, 65000 + 7000 * 3 + 21 * 1000
            ));

            eventList.Add(new LevelEvent(
                delegate()
                {
                    // At 114000 ms, the square appears again with columns from x = 835 to 1035,
                    // centered on 935.
                    Rounder[,] rounders = new Rounder[5, 5];
                    for (int i = 0; i < 5; i++)
                    {
                        for (int j = 0; j < 5; j++)
                        {
                            if (i != 0 && i != 4 && j != 0 && j != 4) continue;
                            rounders[i, j] = new IceRounder(this.Game, new Point(835 + i * 50, -50 - j * 50));
                            rounders[i, j].Speed = 2f;
                            this.EnemyGenerator.LaunchEnemy(rounders[i, j]);
                        }
                    }
                }, 65000 + 7000 * 3 + 28 * 1000
            ));

            // Robot formations
            eventList.Add(new LevelEvent(
                delegate()
                {
                    // At 121000 ms, three ice robots form a V. The leader is at (560, -75) and the
                    // two wingmen are 75 pixels to each side and 25 higher, at y = -100. All use
                    // direction -90.
                    RobotIce r1 = new RobotIce(this.Game, new Point(560, -75), -90);

                    RobotIce r2 = new RobotIce(this.Game, new Point(560 - 75, -75 - 25), -90);
                    RobotIce r3 = new RobotIce(this.Game, new Point(560 + 75, -75 - 25), -90);
                   
                    this.EnemyGenerator.LaunchEnemy(r1);
                    this.EnemyGenerator.LaunchEnemy(r2);
                    this.EnemyGenerator.LaunchEnemy(r3);
                }, 65000 + 7000 * 3 + 35 * 1000
            ));
            eventList.Add(new LevelEvent(
                delegate()
                {
                    // At 122000 ms, the same V is centered on x = 760; the next ones move to 960,
                    // 1160 and 1360, one per second through 125000 ms.
                    RobotIce r1 = new RobotIce(this.Game, new Point(760, -75), -90);

                    RobotIce r2 = new RobotIce(this.Game, new Point(760 - 75, -75 - 25), -90);
                    RobotIce r3 = new RobotIce(this.Game, new Point(760 + 75, -75 - 25), -90);

                    this.EnemyGenerator.LaunchEnemy(r1);
                    this.EnemyGenerator.LaunchEnemy(r2);
                    this.EnemyGenerator.LaunchEnemy(r3);
                }, 65000 + 7000 * 3 + 36 * 1000
            ));
            eventList.Add(new LevelEvent(
                delegate()
                {
                    RobotIce r1 = new RobotIce(this.Game, new Point(960, -75), -90);

                    RobotIce r2 = new RobotIce(this.Game, new Point(960 - 75, -75 - 25), -90);
                    RobotIce r3 = new RobotIce(this.Game, new Point(960 + 75, -75 - 25), -90);

                    this.EnemyGenerator.LaunchEnemy(r1);
                    this.EnemyGenerator.LaunchEnemy(r2);
                    this.EnemyGenerator.LaunchEnemy(r3);
                }, 65000 + 7000 * 3 + 37 * 1000
            ));
            eventList.Add(new LevelEvent(
                delegate()
                {
                    RobotIce r1 = new RobotIce(this.Game, new Point(560+600, -75), -90);

                    RobotIce r2 = new RobotIce(this.Game, new Point(560 + 600 - 75, -75 - 25), -90);
                    RobotIce r3 = new RobotIce(this.Game, new Point(560 + 600 + 75, -75 - 25), -90);

                    this.EnemyGenerator.LaunchEnemy(r1);
                    this.EnemyGenerator.LaunchEnemy(r2);
                    this.EnemyGenerator.LaunchEnemy(r3);
                }, 65000 + 7000 * 3 + 38 * 1000
            ));
            eventList.Add(new LevelEvent(
                delegate()
                {
                    RobotIce r1 = new RobotIce(this.Game, new Point(760+600, -75), -90);

                    RobotIce r2 = new RobotIce(this.Game, new Point(760 + 600 - 75, -75 - 25), -90);
                    RobotIce r3 = new RobotIce(this.Game, new Point(760 + 600 + 75, -75 - 25), -90);

                    this.EnemyGenerator.LaunchEnemy(r1);
                    this.EnemyGenerator.LaunchEnemy(r2);
                    this.EnemyGenerator.LaunchEnemy(r3);
                }, 65000 + 7000 * 3 + 39 * 1000
            ));

            

            // At 132000 ms, a 200 by 200 block enters from the right near the top (y = 50) and
            // another from the left near the bottom (y = 1000), both at speed 8.
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block b1 = new Block(this.Game, new Point(1920, 50));
                    b1.Speed = 8;
                    b1.Size = new Size(200, 200);
                    b1.Direction = 180;

                    Block b2 = new Block(this.Game, new Point(-200, 1000));
                    b2.Speed = 8;
                    b2.Size = new Size(200, 200);
                    b2.Direction = 0;

                    this.EnemyGenerator.LaunchEnemy(b1);
                    this.EnemyGenerator.LaunchEnemy(b2);
                }, 65000 + 7000 * 3 + 46 * 1000
            ));

            // The same outer pair appears again at 132000 + 149 * 400 = 191600 ms, the time of the
            // loop's final tick below, so the outer pair marks both ends of that stream.
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block b1 = new Block(this.Game, new Point(1920, 50));
                    b1.Speed = 8;
                    b1.Size = new Size(200, 200);
                    b1.Direction = 180;

                    Block b2 = new Block(this.Game, new Point(-200, 1000));
                    b2.Speed = 8;
                    b2.Size = new Size(200, 200);
                    b2.Direction = 0;

                    this.EnemyGenerator.LaunchEnemy(b1);
                    this.EnemyGenerator.LaunchEnemy(b2);
                }, 65000 + 7000 * 3 + 46 * 1000 + 149 * 400
            ));

            // Adds 150 events, one every 400 ms from 132000 to 191600 ms, each sending an inner
            // pair: one block from the right at y = 250 and one from the left at y = 800. The loop
            // variable i is used only in the time argument, which is evaluated when the event is
            // built, so no delegate depends on the shared i.
            for (int i = 0; i < 150; i++)
            {
               
                eventList.Add(new LevelEvent(
                    delegate()
                    {
                        Block b1 = new Block(this.Game, new Point(1920, 250));
                        b1.Speed = 8;
                        b1.Size = new Size(200, 200);
                        b1.Direction = 180;

                        Block b2 = new Block(this.Game, new Point(-200, 800));
                        b2.Speed = 8;
                        b2.Size = new Size(200, 200);
                        b2.Direction = 0;

                        this.EnemyGenerator.LaunchEnemy(b1);
                        this.EnemyGenerator.LaunchEnemy(b2);
                    }, 65000 + 7000 * 3 + 46 * 1000 + i * 400
                ));
            }


            // At 138000 ms, 32 rounders stream in from the left at (-50, 475) with direction 0,
            // 200 ms apart, so the stream lasts 31 * 200 = 6200 ms.
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Rounder[] rounders = new Rounder[32];
                    for (int i = 0; i < rounders.Length; i++)
                    {
                        // (i + 3) % 6 == 0 is true for i = 3, 9, 15, 21 and 27, so 5 of the 32 are
                        // IceRounders.
                        if ((i + 3) % 6 == 0)
                        {
                            rounders[i] = new IceRounder(this.Game, new Point(-50, 475));
                        }
                        else
                        {
                            rounders[i] = new Rounder(this.Game, new Point(-50, 475));
                        }
                        rounders[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(rounders, 200);
                }, 65000 + 7000 * 3 + 52 * 1000
            ));

            // At 150000 ms, 40 turret blocks enter from the left at y = 725 with speed 8.
            eventList.Add(new LevelEvent(
                delegate()
                {
                    BlockTurret[] blocks = new BlockTurret[40];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new BlockTurret(this.Game, new Point(-75, 725));
                        blocks[i].Speed = 8;
                        blocks[i].Direction = 0;
                    }
                    // The spacing is 875 + 2 * 31 = 937 ms, so the last block leaves 39 * 937 =
                    // 36543 ms after the first, overlapping the rounder streams at y = 475.
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 875+2*31);
                }, 65000 + 7000 * 3 + 64 * 1000
            ));
            // At 148000 ms, although added after the 150000 ms event, another stream of 32
            // rounders runs at y = 475 every 200 ms; all 32 are plain Rounders.
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Rounder[] rounders = new Rounder[32];
                    for (int i = 0; i < rounders.Length; i++)
                    {
                        if ((i + 3) % 6 == 0)
                        {
                            rounders[i] = new Rounder(this.Game, new Point(-50, 475));
                        }
                        else
                        {
                            rounders[i] = new Rounder(this.Game, new Point(-50, 475));
                        }
                        rounders[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(rounders, 200);
                }, 65000 + 7000 * 3 + 62 * 1000
            ));

            // At 158000 ms, the plain-rounder stream repeats; the next two events repeat it at
            // 168000 and 178000 ms, ten seconds apart.
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Rounder[] rounders = new Rounder[32];
                    for (int i = 0; i < rounders.Length; i++)
                    {
                        if ((i + 3) % 6 == 0)
                        {
                            rounders[i] = new Rounder(this.Game, new Point(-50, 475));
                        }
                        else
                        {
                            rounders[i] = new Rounder(this.Game, new Point(-50, 475));
                        }
                        rounders[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(rounders, 200);
                }, 65000 + 7000 * 3 + 72 * 1000
            ));

            // At 168000 ms.
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Rounder[] rounders = new Rounder[32];
                    for (int i = 0; i < rounders.Length; i++)
                    {
                        if ((i + 3) % 6 == 0)
                        {
                            rounders[i] = new Rounder(this.Game, new Point(-50, 475));
                        }
                        else
                        {
                            rounders[i] = new Rounder(this.Game, new Point(-50, 475));
                        }
                        rounders[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(rounders, 200);
                }, 65000 + 7000 * 3 + 82 * 1000
            ));

            // At 178000 ms, the last of the rounder streams.
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Rounder[] rounders = new Rounder[32];
                    for (int i = 0; i < rounders.Length; i++)
                    {
                        if ((i + 3) % 6 == 0)
                        {
                            rounders[i] = new Rounder(this.Game, new Point(-50, 475));
                        }
                        else
                        {
                            rounders[i] = new Rounder(this.Game, new Point(-50, 475));
                        }
                        rounders[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(rounders, 200);
                }, 65000 + 7000 * 3 + 92 * 1000
            ));

            // At 196000 ms, two IceRunners drop together at x = 560 and x = 1360 (860 + 500).
            eventList.Add(new LevelEvent(
                  delegate()
                  {
                     IceRunner ice = new IceRunner(this.Game, new Point(560, -250));
                     
                     IceRunner ice1 = new IceRunner(this.Game, new Point(860+500, -250));
                     
                     this.EnemyGenerator.LaunchEnemy(ice);
                     this.EnemyGenerator.LaunchEnemy(ice1);
                  }, 65000 + 7000 * 3 + 110 * 1000
              ));

            // At 204000 ms, a single IceRunner drops at x = 960.
            eventList.Add(new LevelEvent(
                delegate()
                {
                    IceRunner ice = new IceRunner(this.Game, new Point(960, -250));
                    this.EnemyGenerator.LaunchEnemy(ice);
                }, 65000 + 7000 * 3 + 118 * 1000
            ));


            // At 214000 ms (86000 + 128 * 1000) the second gauntlet begins. It has three sets of
            // seven rows, one row per second through 234000 ms; each set steps y from 150 to 1110
            // in 160-pixel rows and alternates left and right entry as in the first gauntlet.
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(-75, 150));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 120 * 1000 + 8 * 1000
            ));
            // Second row
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        // At 215000 ms, from the right at y = 310.
                        blocks[i] = new Block(this.Game, new Point(1910, 310));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 180;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 121 * 1000 + 8 * 1000
            ));
            // Third row
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(-75, 470));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 122 * 1000 + 8 * 1000
            ));
            // Forth row
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(1910, 630));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 180;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 123 * 1000 + 8 * 1000
            ));
            // Fith row
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(-75, 790));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 124 * 1000 + 8 * 1000
            ));
            // Sixth row
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(1910, 950));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 180;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 125 * 1000 + 8 * 1000
            ));
            // Seventh row
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(-75, 1110));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 126 * 1000 + 8 * 1000
            ));
            // Second set
            eventList.Add(new LevelEvent(
                delegate()
                {
                    // The second set starts at 221000 ms, again with the top row from the left.
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(-75, 150));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 127 * 1000 + 8 * 1000
            ));
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(1910, 310));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 180;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 128 * 1000 + 8 * 1000
            ));
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(-75, 470));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 129 * 1000 + 8 * 1000
            ));
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(1910, 630));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 180;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 130 * 1000 + 8 * 1000
            ));
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(-75, 790));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 131 * 1000 + 8 * 1000
            ));
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(1910, 950));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 180;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 132 * 1000 + 8 * 1000
            ));
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(-75, 1110));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 133 * 1000 + 8 * 1000
            ));
            // Third set
            eventList.Add(new LevelEvent(
                delegate()
                {
                    // The third set starts at 228000 ms and ends with the row at 234000 ms.
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(-75, 150));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 134 * 1000 + 8 * 1000
            ));
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(1910, 310));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 180;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 135 * 1000 + 8 * 1000
            ));
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(-75, 470));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 136 * 1000 + 8 * 1000
            ));
            eventList.Add(new LevelEvent(
                delegate()
                {
                    // At 231000 ms, the asteroid field started at the beginning of the timeline is
                    // stopped; this event also launches the y = 630 row.
                    asteroidField.Stop();

                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(1910, 630));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 180;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 137 * 1000 + 8 * 1000
            ));
            //Fith row
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(-75, 790));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 138 * 1000 + 8 * 1000
            ));
            // Sixth row
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(1910, 950));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 180;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 139 * 1000 + 8 * 1000
            ));
            // Seventh row
            eventList.Add(new LevelEvent(
                delegate()
                {
                    Block[] blocks = new Block[12];
                    for (int i = 0; i < blocks.Length; i++)
                    {
                        blocks[i] = new Block(this.Game, new Point(-75, 1110));
                        blocks[i].Size = new Size(150, 150);
                        blocks[i].Speed = 26;
                        blocks[i].Direction = 0;
                    }
                    this.EnemyGenerator.LaunchEnemySequence(blocks, 100);
                }, 65000 + 7000 * 3 + 140 * 1000 + 8 * 1000
            ));


            // Declared outside the delegates so the launch event and the halt event share one
            // array. The launch event at 240000 ms assigns it and the halt event at 242720 ms
            // reads it; if the halt ran first, the array would still be null.
            Block[] bossblocks = null;
            eventList.Add(new LevelEvent(
                 delegate()
                 {
                     // Thirteen blocks enter from x = -150: five at y = 400, three at y = 550,
                     // then five more at y = 400.
                     bossblocks = new Block[] 
                     {
                         new Block(this.Game, new Point(-150, 400)),
                         new Block(this.Game, new Point(-150, 400)),
                         new Block(this.Game, new Point(-150, 400)),
                         new Block(this.Game, new Point(-150, 400)),
                         new Block(this.Game, new Point(-150, 400)),
                         new Block(this.Game, new Point(-150, 550)),
                         new Block(this.Game, new Point(-150, 550)),
                         new Block(this.Game, new Point(-150, 550)),
                         new Block(this.Game, new Point(-150, 400)),
                         new Block(this.Game, new Point(-150, 400)),
                         new Block(this.Game, new Point(-150, 400)),
                         new Block(this.Game, new Point(-150, 400)),
                         new Block(this.Game, new Point(-150, 400))
                     };
                     for (int i = 0; i < bossblocks.Length; i++)
                     {
                         bossblocks[i].Size = new Size(150, 150);
                         // Each block gets speed 13 and direction 0; the sequence launches them
                         // 200 ms apart, so the last leaves 12 * 200 = 2400 ms after the first.
                         bossblocks[i].Speed = 13;
                         bossblocks[i].Direction = 0;
                     }
                     this.EnemyGenerator.LaunchEnemySequence(bossblocks, 200);
                 }, 65000 + 7000 * 3 + 154 * 1000
            ));

            eventList.Add(new LevelEvent(
                delegate()
                {
                    // At 242720 ms, 2720 ms after the launch event, every block's speed is set to
                    // 0, freezing each one wherever it has reached.
                    for (int i = 0; i < bossblocks.Length; i++)
                    {
                        bossblocks[i].Speed = 0;
                    }
                }, 65000 + 7000 * 3 + 154 * 1000 + 2720
            ));

            eventList.Add(new LevelEvent(
                delegate()
                {
                    // Set before the Stop call, so when Update finds the cue not playing it sees
                    // MusicType.None and starts nothing. If musicType were still Normal here,
                    // level2-2 would start again on the next frame.
                    this.musicType = MusicType.None;
                    // Immediate stops the cue at once instead of ending it as authored.
                    Game.SoundHandler.cue.Stop(Microsoft.Xna.Framework.Audio.AudioStopOptions.Immediate);
                    // Both warning flags are raised together at 243000 ms.
                    this.warningActive = true;
                    this.warningVisible = true;
                    Game.DamageAllEnemies(10000);

                    // Player one's ship is always moved back to its starting position. Ships 2 to
                    // 4 are moved only when NumPlayers is above 1, 2 and 3 respectively, so with
                    // two players only ship and ship2 move.
                    Game.ship.MoveToSpot(Game.ship.StartingPosition);
                    if (Game.NumPlayers > 1) Game.ship2.MoveToSpot(Game.ship2.StartingPosition);
                    if (Game.NumPlayers > 2) Game.ship3.MoveToSpot(Game.ship3.StartingPosition);
                    if (Game.NumPlayers > 3) Game.ship4.MoveToSpot(Game.ship4.StartingPosition);
                }, 65000 + 7000 * 3 + 157 * 1000
            ));

            eventList.Add(new LevelEvent(
                 delegate()
                 {
                     // PlayCue on the effects bank plays a one-shot cue and returns no handle, so
                     // it does not replace SoundHandler.cue and does not affect the music check in
                     // Update.
                     Game.SoundHandler.soundBank.PlayCue("battle_formation_engaged");
                 }, 65000 + 7000 * 3 + 158 * 1000
             ));

            eventList.Add(new LevelEvent(
                delegate()
                {
                    // At 250000 ms, seven seconds after the warning, the boss created in the
                    // constructor is passed to EnemyGenerator.
                    this.EnemyGenerator.LaunchEnemy(this.boss);
                }, 65000 + 7000 * 3 + 164 * 1000
            ));

            eventList.Add(new LevelEvent(
                 delegate()
                 {
                     // At 251000 ms, boss1-1 becomes the tracked cue and musicType becomes Boss,
                     // so when boss1-1 ends Update plays boss1-2 and keeps repeating it.
                     Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-1");
                     Game.SoundHandler.cue.Play();
                     this.musicType = MusicType.Boss;
                 }, 65000 + 7000 * 3 + 165 * 1000
             ));

            eventList.Add(new LevelEvent(
                delegate()
                {
                    // At 256000 ms, 13 seconds after the ships were sent to their starting
                    // positions, every ship in Game.AllShips has invincibility turned off and
                    // movement enabled.
                    foreach (Ship ship in Game.AllShips)
                    {
                        ship.MakeInvincible(false);
                        ship.CanMove = true;
                    }
                }, 65000 + 7000 * 3 + 170*1000
            ));
        }
    }
}
