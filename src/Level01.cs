/*
 * Scripts the first level as a timeline. The constructor loads three slow-moving galaxy backdrops,
 * builds the boss and starts the opening music cue. InitLevelEvents fills the inherited eventList
 * with LevelEvents, each pairing a delegate with a time in milliseconds. When an event fires, its
 * delegate builds enemies, sets their speed, heading, spawn point and scheduled turns, and hands
 * them to EnemyGenerator one at a time or as a sequence. Update handles music before calling
 * base.Update, chaining a follow-up cue whenever the current one stops; musicType picks the track
 * and is switched by the events from Normal to None at the boss warning, then to Boss when the
 * boss theme starts.
 */
namespace StarField
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    /// <summary>
    /// Beyond the inherited Level fields, the only state kept is the backdrop projectiles and the
    /// boss instance. Every enemy is created inside an event delegate when it runs, except the
    /// drones of the four centre waves, which are built while InitLevelEvents runs and launched
    /// later.
    /// </summary>
    public class Level01 : Level
    {
        Effect fx;
        /// <summary>
        /// Backdrop images made as Projectiles so they drift with a heading and speed. Each is
        /// created off-screen in the constructor and only becomes scenery when a later event adds
        /// it to BackSceneryList: galaxy01 at 2000, galaxy02 at 45000, galaxy03 at 100000.
        /// </summary>
        Projectile galaxy01, galaxy02, galaxy03;
        /// <summary>
        /// Built once in the constructor and held until the 247000 event passes this same instance
        /// to EnemyGenerator.LaunchEnemy, so any extra setup of the boss has to happen before that
        /// event.
        /// </summary>
        BossDrone boss;

        /// <summary>
        /// The asset loads and the first music cue happen here, so the opening track starts when
        /// the level is constructed rather than when the first event fires. numPlayers is only
        /// forwarded to the base; the ship handling later in the level reads Game.NumPlayers
        /// instead.
        /// </summary>
        public Level01(Game game, int numPlayers) : base(game, numPlayers)
        {
            this.boss = new BossDrone(game);
            this.fx = this.Game.Content.Load<Effect>("Effects\\hlsl");

            this.LevelName = "LEVEL 1";
            // All three galaxies start above the top edge at different depths (y = -500, -700,
            // -900) with heading -90, the heading the top-entering enemy waves use, so a deeper
            // start takes longer to come into view. The x values 200, 1050 and 660 spread them
            // across the width.
            this.galaxy01 = new Projectile(this.Game, this.Game.Content.Load<Texture2D>("Images\\galaxy01"), new Point(200, -500), -90);
            this.galaxy02 = new Projectile(this.Game, this.Game.Content.Load<Texture2D>("Images\\galaxy02"), new Point(1050, -700), -90);
            this.galaxy03 = new Projectile(this.Game, this.Game.Content.Load<Texture2D>("Images\\galaxy03"), new Point(660, -900), -90);
            // At 0.5 they move at a quarter of the lowest speed set explicitly on any enemy in
            // this level (2.0), which keeps them well behind the action.
            this.galaxy01.Speed = 0.5f;
            this.galaxy02.Speed = 0.5f;
            this.galaxy03.Speed = 0.5f;

            // musicType has to agree with the cue held in SoundHandler.cue. Update uses it to
            // choose the follow-up track once Level1-1 stops, so Normal here means Level1-2
            // follows.
            this.musicType = MusicType.Normal;
            this.Game.SoundHandler.cue = this.Game.SoundHandler.musicSoundBank.GetCue("Level1-1");
            this.Game.SoundHandler.cue.Play();
        }

        public override void Update(GameTime gameTime)
        {
            // Once the stored cue has stopped, a new Cue is fetched with GetCue rather than
            // replaying the old one, because an XACT Cue that has stopped cannot be played again.
            // The follow-up becomes SoundHandler.cue, so it is replaced in turn when it ends, and
            // Level1-2 (or boss1-2) keeps repeating. With MusicType.None, set by the 240000 event,
            // neither branch matches and the level stays silent until the 248000 event starts
            // boss1-1.
            if (!this.Game.SoundHandler.cue.IsPlaying)
            {
                if (this.musicType == MusicType.Normal)
                {
                    this.Game.SoundHandler.cue = this.Game.SoundHandler.musicSoundBank.GetCue("Level1-2");
                    this.Game.SoundHandler.cue.Play();
                }
                else if (this.musicType == MusicType.Boss)
                {
                    this.Game.SoundHandler.cue = this.Game.SoundHandler.musicSoundBank.GetCue("boss1-2");
                    this.Game.SoundHandler.cue.Play();
                }
            }

            // The music check runs before base.Update, so any state that base.Update changes is
            // only seen by the check on the following call.
            base.Update(gameTime);
        }

        /// <summary>
        /// Builds the whole timeline up front. The only work done now is starting the asteroid
        /// field and constructing the drones of the four centre waves; everything else happens when
        /// an event fires. Within this method the events are added in non-decreasing time order,
        /// and several share a time; for example, each step of the drone streams adds three events
        /// with the same time.
        /// </summary>
        public override void InitLevelEvents()
        {
            // The base setup runs before any events are added here, so the level's events go into
            // whatever eventList state the base leaves.
            base.InitLevelEvents();

            // The asteroid field runs from level start until the 229000 event calls Stop in the
            // same event as the last mixed wave.
            this.asteroidField.Start(1, 60);

            //// Initial pair of very fast diagonales
            LevelEventDelegate initialrounders = () =>
                {
                    // Two streams of ten fast Rounders entering from above at x = 300 and x =
                    // 1600, one array per side.
                    var rounders1 = new Rounder[10];
                    var rounders2 = new Rounder[10];

                    for (var i = 0; i < rounders1.Length; i++)
                    {
                        rounders1[i] = new Rounder(this.Game, new Point(300, -50))
                        {
                            Speed = 4.0f
                        };
                        rounders2[i] = new Rounder(this.Game, new Point(1600, -50))
                        {
                            Speed = 4.0f
                        };

                        // A C# for-loop variable is shared by every iteration, so a lambda that
                        // read rounders1[i] would see i = 10 after the loop and index past the
                        // end. Copying each rounder into a loop-body local gives each scheduled
                        // behavior its own target.
                        var curRounder1 = rounders1[i];
                        var curRounder2 = rounders2[i];

                        // Each rounder gets one relative turn registered at 1000, +45 on the left
                        // stream and -45 on the right, so the two streams bend in opposite senses.
                        // Because the change uses += and -=, the final heading depends on whatever
                        // Direction the Rounder constructor set.
                        rounders1[i].Behavior.AddBehavior(() => curRounder1.Direction += 45, 1000);
                        rounders2[i].Behavior.AddBehavior(() => curRounder2.Direction -= 45, 1000);
                    }

                    // Both arrays are handed over with the same value, 250, so the left and right
                    // streams are released side by side.
                    this.EnemyGenerator.LaunchEnemySequence(rounders1, 250);
                    this.EnemyGenerator.LaunchEnemySequence(rounders2, 250);
                };
            // This rounder event and the galaxy01 scenery event both carry 2000, so the first
            // backdrop appears together with the first enemies.
            this.eventList.Add(new LevelEvent(initialrounders, 2000)); 

            ////// stream of initial drones.
            this.eventList.Add(new LevelEvent(delegate { this.BackSceneryList.Add(this.galaxy01); }, 2000));
            // Each iteration adds three single-drone events at 576, 960 and 1344 (0.3, 0.5 and 0.7
            // of 1920) for time 8000 + i * 750, giving rows at 8000, 8750, 9500, 10250 and 11000.
            // The Drone is constructed inside the lambda, so it is created only when the event
            // fires. The loop variable appears only in the time argument, so the shared i is never
            // captured.
            for (var i = 0; i < 5; i++)
            {
                this.eventList.Add(new LevelEvent(() => this.EnemyGenerator.LaunchEnemySequence(new[] { new Drone(this.Game, new Point(576, -50), this.Game.contentHandler.DroneYellow, DroneType.Yellow) }, 1), (8000 + (i * 750))));
                this.eventList.Add(new LevelEvent(() => this.EnemyGenerator.LaunchEnemySequence(new[] { new Drone(this.Game, new Point(960, -50), this.Game.contentHandler.DroneYellow, DroneType.Yellow) }, 1), (8000 + (i * 750))));
                this.eventList.Add(new LevelEvent(() => this.EnemyGenerator.LaunchEnemySequence(new[] { new Drone(this.Game, new Point(1344, -50), this.Game.contentHandler.DroneYellow, DroneType.Yellow) }, 1), (8000 + (i * 750))));
            }

            // 4 waves of 5 drones across the centre spawn points
            for (var i = 0; i < 4; i++)
            {
                // These five drones are built now, while InitLevelEvents runs, and each delegate
                // captures its own loop-body local. Iteration i therefore launches its own D1..D5
                // at 14000 + i * 1000 (14000, 15000, 16000, 17000). The row runs from 720 to 1200
                // in steps of 120 with the green drone in the middle at 960; the texture and the
                // DroneType are passed together and must name the same colour.
                var D1 = new Drone(this.Game, new Point(720, -50), this.Game.contentHandler.DroneYellow, DroneType.Yellow);
                var D2 = new Drone(this.Game, new Point(840, -50), this.Game.contentHandler.DroneYellow, DroneType.Yellow);
                var D3 = new Drone(this.Game, new Point(960, -50), this.Game.contentHandler.DroneGreen, DroneType.Green);
                var D4 = new Drone(this.Game, new Point(1080, -50), this.Game.contentHandler.DroneYellow, DroneType.Yellow);
                var D5 = new Drone(this.Game, new Point(1200, -50), this.Game.contentHandler.DroneYellow, DroneType.Yellow);

                this.eventList.Add(new LevelEvent(delegate { this.EnemyGenerator.LaunchEnemySequence(new[] { D1 }, 1); }, (14000 + (i * 1000))));
                this.eventList.Add(new LevelEvent(delegate { this.EnemyGenerator.LaunchEnemySequence(new[] { D2 }, 1); }, (14000 + (i * 1000))));
                this.eventList.Add(new LevelEvent(delegate { this.EnemyGenerator.LaunchEnemySequence(new[] { D3 }, 1); }, (14000 + (i * 1000))));
                this.eventList.Add(new LevelEvent(delegate { this.EnemyGenerator.LaunchEnemySequence(new[] { D4 }, 1); }, (14000 + (i * 1000))));
                this.eventList.Add(new LevelEvent(delegate { this.EnemyGenerator.LaunchEnemySequence(new[] { D5 }, 1); }, (14000 + (i * 1000))));
            }

            // Now let's do some 10-Rounder spiral starts.
            this.eventList.Add(new LevelEvent(delegate
            {
                // The spawn points sit 50 outside each side (x = -50, and x = 1970, which is 1920
                // + 50) at y = 50. The left stream heads 0 and the right heads 180 so both come
                // inward; at 3000 each rounder switches to -90, the heading the top-entering waves
                // use.
                var spawnPoint1 = new Point(-50, 50);
                var spawnPoint2 = new Point(1970, 50);

                Rounder[] rounders1 = new Rounder[10], rounders2 = new Rounder[10];
                for (var i = 0; i < rounders1.Length; i++)
                {
                    rounders1[i] = new Rounder(this.Game, spawnPoint1);
                    rounders2[i] = new Rounder(this.Game, spawnPoint2);
                    // As in the first rounder event, the loop-body copies rd1 and rd2 let each
                    // scheduled turn reach its own rounder rather than the shared loop index.
                    var rd1 = rounders1[i];
                    var rd2 = rounders2[i];
                    rd1.Speed = 4.0f;
                    rd2.Speed = 4.0f;
                    rd1.Direction = 0;
                    rd2.Direction = 180;
                    rd1.X = spawnPoint1.X;
                    rd1.Y = spawnPoint1.Y;
                    rd2.X = spawnPoint2.X;
                    rd2.Y = spawnPoint2.Y;
                    rd1.Behavior.AddBehavior(() => rd1.Direction = -90, 3000);
                    rd2.Behavior.AddBehavior(() => rd2.Direction = -90, 3000);
                }

                this.EnemyGenerator.LaunchEnemySequence(rounders1, 250);
                this.EnemyGenerator.LaunchEnemySequence(rounders2, 250);
            }, 19000));

            this.eventList.Add(new LevelEvent(
                delegate
                    {
                        // Two RobotGray enemies at the quarter points of the 1920 width (480 and
                        // 1440), each given -90 as its third constructor argument, the same value
                        // the top-entering waves use as Direction.
                        var grey1 = new RobotGray(this.Game, new Point(480, -50), -90);
                        var grey2 = new RobotGray(this.Game, new Point(1440, -50), -90);

                        this.EnemyGenerator.LaunchEnemy(grey1);
                        this.EnemyGenerator.LaunchEnemy(grey2);
                    }, 27000));

            this.eventList.Add(new LevelEvent(delegate
                {
                    // A single TriBot at the horizontal centre, 2000 after the gray robots.
                    var tri = new TriBot(this.Game, new Point(960, -50));
                    this.EnemyGenerator.LaunchEnemy(tri);
                }, 29000));

            // Now a series of sequences that fill the screen with drones.
            this.eventList.Add(new LevelEvent(delegate
                {
                    // Twelve drones at once across the width. With x = (int)(1920 * (i + 1) /
                    // 20.0) + 100, i = 0 gives 96 + 100 = 196 and i = 11 gives 1152 + 100 = 1252,
                    // so the drones are 96 apart. The next two events repeat the row with offsets
                    // 300 and 500, sliding the block right every 3000.
                    for (var i = 0; i < 12; i++)
                    {
                        var x = (int)(1920 * ((i + 1) / 20.0)) + 100;
                        var n = new Drone(this.Game, new Point(x, -50), this.Game.contentHandler.DroneYellow, DroneType.Yellow) { Speed = 2.0f };
                        this.EnemyGenerator.LaunchEnemy(n);
                    }
                }, 33000));
            this.eventList.Add(new LevelEvent(delegate
                {
                    for (var i = 0; i < 12; i++)
                    {
                        // Offset 300: x runs 396, 492, ..., 1452.
                        var x = (int)(1920 * ((i + 1) / 20.0)) + 300;
                        var n = new Drone(this.Game, new Point(x, -50), this.Game.contentHandler.DroneYellow, DroneType.Yellow) { Speed = 2.0f };
                        this.EnemyGenerator.LaunchEnemy(n);
                    }
                }, 36000));
            this.eventList.Add(new LevelEvent(delegate
                {
                    for (var i = 0; i < 12; i++)
                    {
                        // Offset 500: x runs 596 to 1652, the rightmost of the three rows.
                        var x = (int)(1920 * ((i + 1) / 20.0)) + 500;
                        var n = new Drone(this.Game, new Point(x, -50), this.Game.contentHandler.DroneYellow, DroneType.Yellow) { Speed = 2.0f };
                        this.EnemyGenerator.LaunchEnemy(n);
                    }
                }, 39000));
            this.eventList.Add(new LevelEvent(delegate
                {
                    // Same side entry as at 19000, but the turn to -90 comes at 2000 and a second
                    // turn follows at 4000. The right stream's heading is always 180 minus the
                    // left stream's (0/180, -90/-90, -45/225), so the two streams stay mirror
                    // images. The same event also brings in galaxy02.
                    var rounders1 = new Rounder[10];
                    var rounders2 = new Rounder[10];

                    for (var i = 0; i < rounders1.Length; i++)
                    {
                        rounders1[i] = new Rounder(this.Game, new Point(-50, 50));
                        rounders2[i] = new Rounder(this.Game, new Point(1970, 50));

                        // Loop-body copies again, so each turn lambda captures its own rounder and
                        // not the shared index.
                        var r1 = rounders1[i];
                        var r2 = rounders2[i];

                        r1.Speed = 4.0f;
                        r2.Speed = 4.0f;
                        r1.Direction = 0;
                        r2.Direction = 180;
                        r1.X = new Point(-50, 50).X;
                        r1.Y = new Point(-50, 50).Y;
                        r2.X = new Point(1970, 50).X;
                        r2.Y = new Point(1970, 50).Y;
                        r1.Behavior.AddBehavior(() => { r1.Direction = -90; }, 2000);
                        r2.Behavior.AddBehavior(() => { r2.Direction = -90; }, 2000);
                        r1.Behavior.AddBehavior(() => { r1.Direction = -45; }, 4000);
                        r2.Behavior.AddBehavior(() => { r2.Direction = 225; }, 4000);
                    }

                    this.EnemyGenerator.LaunchEnemySequence(rounders1, 250);
                    this.EnemyGenerator.LaunchEnemySequence(rounders2, 250);
                    this.BackSceneryList.Add(this.galaxy02);

                }, 45000));

            // 3 vertical columns of rounders.
            this.eventList.Add(new LevelEvent(delegate
                {
                    // Twelve weaving rounders released one after another from the top centre. The
                    // next two events do the same at 400 and 1520, which sit 560 either side of
                    // 960, at 2000 intervals.
                    var r = new Rounder[12];
                    for (var i = 0; i < 12; i++)
                    {
                        r[i] = new Rounder(this.Game, new Point(960, -50)) { Direction = -90, Speed = 4.0f, Weave = true };
                    }

                    this.EnemyGenerator.LaunchEnemySequence(r, 250);

                }, 54000));

            this.eventList.Add(new LevelEvent(delegate
                {
                    var r = new Rounder[12];
                    for (var i = 0; i < 12; i++)
                    {
                        r[i] = new Rounder(this.Game, new Point(400, -50)) { Direction = -90, Speed = 4.0f, Weave = true };
                    }

                    this.EnemyGenerator.LaunchEnemySequence(r, 250);

                }, 56000));
            this.eventList.Add(new LevelEvent(delegate
                {
                    var r = new Rounder[12];
                    for (var i = 0; i < 12; i++)
                    {
                        r[i] = new Rounder(this.Game, new Point(1520, -50)) { Direction = -90, Speed = 4.0f, Weave = true };
                    }

                    this.EnemyGenerator.LaunchEnemySequence(r, 250);

                }, 58000));

            // Alternating rows of drones.
            this.eventList.Add(new LevelEvent(delegate
                {
                    for (var i = 0; i < 7; i++)
                    {
                        // Even slots of a 16-part split of the width: x = (int)(1920 * 2(i + 1) /
                        // 16.0), so i = 0..6 gives 240, 480, ..., 1680, seven drones 240 apart.
                        var x = (int)(1920 * (((i + 1) * 2) / 16.0));
                        var n = new Drone(this.Game, new Point(x, -50), this.Game.contentHandler.DroneYellow, DroneType.Yellow) { Speed = 2.0f, Direction = -90 };
                        this.EnemyGenerator.LaunchEnemy(n);
                    }
                }, 64000));

            this.eventList.Add(new LevelEvent(delegate
                {
                    for (var i = 0; i < 6; i++)
                    {
                        // Odd slots of the same split: (2(i + 1) + 1) / 16 gives 360, 600, ...,
                        // 1560 for i = 0..5. Each drone falls midway between two drones of the
                        // previous row, so the rows of seven and six at 64000..68000 form a
                        // staggered grid.
                        var x = (int)(1920 * ((((i + 1) * 2) + 1) / 16.0));
                        var n = new Drone(this.Game, new Point(x, -50), this.Game.contentHandler.DroneYellow, DroneType.Yellow) { Speed = 2.0f, Direction = -90 };
                        this.EnemyGenerator.LaunchEnemy(n);
                    }
                }, 65000));
            this.eventList.Add(new LevelEvent(delegate
                {
                    for (var i = 0; i < 7; i++)
                    {
                        // Same even slots as the 64000 row; the rows at 64000, 66000 and 68000 are
                        // identical, as are the odd rows at 65000 and 67000.
                        var x = (int)(1920 * (((i + 1) * 2) / 16.0));
                        var n = new Drone(this.Game, new Point(x, -50), this.Game.contentHandler.DroneYellow, DroneType.Yellow) { Speed = 2.0f, Direction = -90 };
                        this.EnemyGenerator.LaunchEnemy(n);
                    }
                }, 66000));

            this.eventList.Add(new LevelEvent(delegate
                {
                    for (var i = 0; i < 6; i++)
                    {
                        var x = (int)(1920 * ((((i + 1) * 2) + 1) / 16.0));
                        var n = new Drone(this.Game, new Point(x, -50), this.Game.contentHandler.DroneYellow, DroneType.Yellow) { Speed = 2.0f, Direction = -90 };
                        this.EnemyGenerator.LaunchEnemy(n);
                    }
                }, 67000));

            this.eventList.Add(new LevelEvent(delegate
                {
                    for (var i = 0; i < 7; i++)
                    {
                        var x = (int)(1920 * (((i + 1) * 2) / 16.0));
                        var n = new Drone(this.Game, new Point(x, -50), this.Game.contentHandler.DroneYellow, DroneType.Yellow) { Speed = 2.0f, Direction = -90 };
                        this.EnemyGenerator.LaunchEnemy(n);
                    }
                }, 68000));
            this.eventList.Add(new LevelEvent(delegate
                {
                    // Two single TriBots with an explicit heading of -90, at 720 and 1200 (240
                    // either side of centre), 5000 apart.
                    var t = new TriBot(this.Game, new Point(720, -50)) { Direction = -90 };
                    this.EnemyGenerator.LaunchEnemy(t);
                }, 70000));
            this.eventList.Add(new LevelEvent(delegate
                {
                    var t = new TriBot(this.Game, new Point(1200, -50)) { Direction = -90 };
                    this.EnemyGenerator.LaunchEnemy(t);
                }, 75000));

            ////// Whoop, here comes a cluster f*ck of rounders

            this.eventList.Add(new LevelEvent(delegate
                {
                    // A chain of 26 rounders following a fixed path from the right side.
                    var rounders1 = new Rounder[26];

                    for (int i = 0; i < rounders1.Length; i++)
                    {
                        // Every seventh rounder (i = 0, 7, 14, 21, four in all) is a RedRounder.
                        // The cast on the next line is needed because the array's element type is
                        // Rounder, which does not expose FireFreq.
                        if (i % 7 != 0)
                        {
                            rounders1[i] = new Rounder(this.Game, new Point(1820, 100));
                        }
                        else
                        {
                            rounders1[i] = new RedRounder(this.Game, new Point(1820, 100));
                            ((RedRounder)rounders1[i]).FireFreq = 60;
                        }

                        // Each rounder gets the same ten-point zigzag: for j = 0..4 it adds (1820,
                        // 100 + 400j) and then (100, 100 + 400j), so the path crosses at y = 100,
                        // 500, 900, 1300 and 1700, alternating ends. Points are appended with Add,
                        // so anything already in PointList stays ahead of them.
                        for (int j = 0; j < 5; j++)
                        {
                            rounders1[i].Path.PointList.Add(new Point(1820, (j * 400) + 100));
                            rounders1[i].Path.PointList.Add(new Point(100, (j * 400) + 100));
                        }

                        // 7.0 is the highest speed set in this level, and the 200 passed at launch
                        // is the smallest value given to any multi-enemy sequence here.
                        rounders1[i].Speed = 7.0f;
                    }

                    this.EnemyGenerator.LaunchEnemySequence(rounders1, 200);
                }, 79000));

            this.eventList.Add(new LevelEvent(delegate
                {
                    // A slower repeat of the weaving columns: speed 2.5 instead of 4.0, and 350
                    // instead of 250 as the sequence value. Here the 400 and 1520 columns both
                    // start at 105000 instead of 2000 apart. galaxy03, the last backdrop, enters
                    // with the centre column.
                    Rounder[] r = new Rounder[12];
                    for (int i = 0; i < 12; i++)
                    {
                        r[i] = new Rounder(this.Game, new Point(960, -50)) { Direction = -90, Speed = 2.5f, Weave = true };
                    }

                    this.EnemyGenerator.LaunchEnemySequence(r, 350);

                    this.BackSceneryList.Add(this.galaxy03);
                }, 100000));

            this.eventList.Add(new LevelEvent(delegate
                {
                    Rounder[] r = new Rounder[12];
                    for (int i = 0; i < 12; i++)
                    {
                        r[i] = new Rounder(this.Game, new Point(400, -50)) { Direction = -90, Speed = 2.5f, Weave = true };
                    }

                    this.EnemyGenerator.LaunchEnemySequence(r, 350);
                }, 105000));

            this.eventList.Add(new LevelEvent(delegate
                {
                    Rounder[] r = new Rounder[12];
                    for (int i = 0; i < 12; i++)
                    {
                        r[i] = new Rounder(this.Game, new Point(1520, -50)) { Direction = -90, Speed = 2.5f, Weave = true };
                    }

                    this.EnemyGenerator.LaunchEnemySequence(r, 350);
                }, 105000));

            this.eventList.Add(new LevelEvent(delegate
                {
                    // Repeats the 45000 side-entry pattern with a third turn at 6000 to 90 on both
                    // sides, the opposite of the -90 heading taken at 2000. The left and right
                    // headings still follow the 180-minus rule (90 maps to 90).
                    Rounder[] rounders1 = new Rounder[10], rounders2 = new Rounder[10];
                    for (int i = 0; i < rounders1.Length; i++)
                    {
                        rounders1[i] = new Rounder(this.Game, new Point(-50, 50));
                        rounders2[i] = new Rounder(this.Game, new Point(1970, 50));
                        Rounder r1 = rounders1[i];
                        Rounder r2 = rounders2[i];
                        r1.Speed = 4.0f;
                        r2.Speed = 4.0f;
                        r1.Direction = 0;
                        r2.Direction = 180;
                        r1.X = new Point(-50, 50).X;
                        r1.Y = new Point(-50, 50).Y;
                        r2.X = new Point(1970, 50).X;
                        r2.Y = new Point(1970, 50).Y;
                        r1.Behavior.AddBehavior(() => { r1.Direction = -90; }, 2000);
                        r2.Behavior.AddBehavior(() => { r2.Direction = -90; }, 2000);
                        r1.Behavior.AddBehavior(() => { r1.Direction = -45; }, 4000);
                        r2.Behavior.AddBehavior(() => { r2.Direction = 225; }, 4000);
                        r1.Behavior.AddBehavior(() => { r1.Direction = 90; }, 6000);
                        r2.Behavior.AddBehavior(() => { r2.Direction = 90; }, 6000);
                    }

                    this.EnemyGenerator.LaunchEnemySequence(rounders1, 250);
                    this.EnemyGenerator.LaunchEnemySequence(rounders2, 250);
                }, 110000));
            this.eventList.Add(new LevelEvent(delegate
                {
                    // Three RobotGray at the centre and 360 either side, slowed to 2.0 with one
                    // chained assignment.
                    var skull1 = new RobotGray(this.Game, new Point(600, -50), -90);
                    var skull2 = new RobotGray(this.Game, new Point(960, -50), -90);
                    var skull3 = new RobotGray(this.Game, new Point(1320, -50), -90);
                    skull1.Speed = skull2.Speed = skull3.Speed = 2.0f;
                    this.EnemyGenerator.LaunchEnemy(skull1);
                    this.EnemyGenerator.LaunchEnemy(skull2);
                    this.EnemyGenerator.LaunchEnemy(skull3);
                }, 115000));

            // The five column events below capture this variable itself, not a copy, and read it
            // only when they fire. The columns land at 560, 760, 960, 1160 and 1360, and
            // reassigning startpos anywhere later in this method would move all of them.
            var startpos = 560;

            // Columns of alternating yellow and green drones.
            this.eventList.Add(new LevelEvent(delegate
                {
                    // Ten drones down one column, alternating by index: odd i gets the green
                    // texture and DroneType.Green, even i gets yellow, so there are five of each,
                    // starting with yellow. The same i % 2 test picks both arguments, which keeps
                    // texture and type matched.
                    var d = new Drone[10];
                    for (int i = 0; i < d.Length; i++)
                    {
                        d[i] = new Drone(this.Game, new Point(startpos, -50),

                            i % 2 == 1 ? this.Game.contentHandler.DroneGreen : this.Game.contentHandler.DroneYellow, i % 2 == 1 ? DroneType.Green : DroneType.Yellow);
                        d[i].Speed = 3.0f;
                        d[i].Direction = -90;
                    }

                    // Each column uses 500, looser than the 250 of the rounder streams. The
                    // columns fire at 118000, 121000, 125000, 127000 and 130000, so the time
                    // between them varies from 2000 to 4000.
                    this.EnemyGenerator.LaunchEnemySequence(d, 500);
                }, (118000)));

            this.eventList.Add(new LevelEvent(delegate
                {
                    var d = new Drone[10];
                    for (int i = 0; i < d.Length; i++)
                    {
                        d[i] = new Drone(this.Game, new Point(startpos + 200, -50),

                            i % 2 == 1 ? this.Game.contentHandler.DroneGreen : this.Game.contentHandler.DroneYellow, i % 2 == 1 ? DroneType.Green : DroneType.Yellow);
                        d[i].Speed = 3.0f;
                        d[i].Direction = -90;
                    }

                    this.EnemyGenerator.LaunchEnemySequence(d, 500);
                }, (121000)));

            this.eventList.Add(new LevelEvent(delegate
                {
                    var d = new Drone[10];
                    for (int i = 0; i < d.Length; i++)
                    {
                        d[i] = new Drone(this.Game, new Point(startpos + 400, -50),

                            i % 2 == 1 ? this.Game.contentHandler.DroneGreen : this.Game.contentHandler.DroneYellow, i % 2 == 1 ? DroneType.Green : DroneType.Yellow);
                        d[i].Speed = 3.0f;
                        d[i].Direction = -90;
                    }

                    this.EnemyGenerator.LaunchEnemySequence(d, 500);
                }, (125000)));

            this.eventList.Add(new LevelEvent(delegate
                {
                    var d = new Drone[10];
                    for (int i = 0; i < d.Length; i++)
                    {
                        d[i] = new Drone(this.Game, new Point(startpos + 600, -50),
                            i % 2 == 1 ? this.Game.contentHandler.DroneGreen : this.Game.contentHandler.DroneYellow, i % 2 == 1 ? DroneType.Green : DroneType.Yellow);
                        d[i].Speed = 3.0f;
                        d[i].Direction = -90;
                    }

                    this.EnemyGenerator.LaunchEnemySequence(d, 500);
                }, (127000)));

            this.eventList.Add(new LevelEvent(delegate
                {
                    var d = new Drone[10];
                    for (int i = 0; i < d.Length; i++)
                    {
                        d[i] = new Drone(this.Game, new Point(startpos + 800, -50), 
                            i % 2 == 1 ? this.Game.contentHandler.DroneGreen : this.Game.contentHandler.DroneYellow, i % 2 == 1 ? DroneType.Green : DroneType.Yellow);
                        d[i].Speed = 3.0f;
                        d[i].Direction = -90;
                    }

                    this.EnemyGenerator.LaunchEnemySequence(d, 500);
                }, (130000)));

            this.eventList.Add(new LevelEvent(delegate
                {
                    // Two TriBots start at both top corners, 50 outside the field. Unlike the
                    // TriBots at 70000 and 75000, no Direction is set, so they keep whatever
                    // heading the TriBot constructor gives them.
                    var p = new TriBot(this.Game, new Point(-50, -50));
                    var q = new TriBot(this.Game, new Point(1970, -50));
                    p.Speed = 3.0f;
                    q.Speed = 3.0f;
                    this.EnemyGenerator.LaunchEnemy(p);
                    this.EnemyGenerator.LaunchEnemy(q);

                }, (139000)));
            this.eventList.Add(new LevelEvent(delegate
                {
                    // Two streams of 16 entering from the left at y = 200 and y = 260 with heading
                    // 0, both launched with 700.
                    Rounder[] rounders1 = new Rounder[16];
                    Rounder[] rounders2 = new Rounder[rounders1.Length];
                    for (int i = 0; i < rounders1.Length; i++)
                    {
                        // Red placement uses i % 6: stream one is red at i = 0, 6, 12 and stream
                        // two at i = 3, 9, 15. Each stream therefore has three RedRounders, and
                        // the reds of the two streams are three places apart.
                        if (i % 6 == 0)
                        {
                            rounders1[i] = new RedRounder(this.Game, new Point(-50, 200));
                            rounders2[i] = new Rounder(this.Game, new Point(-50, 260));
                        }
                        else if (i % 6 == 3)
                        {
                            rounders1[i] = new Rounder(this.Game, new Point(-50, 200));
                            rounders2[i] = new RedRounder(this.Game, new Point(-50, 260));
                        }
                        else
                        {
                            rounders1[i] = new Rounder(this.Game, new Point(-50, 200));
                            rounders2[i] = new Rounder(this.Game, new Point(-50, 260));
                        }

                        // Only the second stream gets SpiralReverse; speed, heading, SpiralSize
                        // and SpiralSpeed are the same for both streams.
                        rounders2[i].SpiralReverse = true;
                        rounders1[i].Speed = 3.0f;
                        rounders2[i].Speed = 3.0f;
                        rounders1[i].Direction = 0;
                        rounders2[i].Direction = 0;
                        rounders1[i].SpiralSize = 6;
                        rounders2[i].SpiralSize = 6;
                        rounders1[i].SpiralSpeed = 6;
                        rounders2[i].SpiralSpeed = 6;
                    }

                    this.EnemyGenerator.LaunchEnemySequence(rounders1, 700);
                    this.EnemyGenerator.LaunchEnemySequence(rounders2, 700);
                }, (144000)));

            // Skulls
            this.eventList.Add(new LevelEvent(delegate
                {
                    var skull = new RobotGray[12];
                    for (var i = 0; i < skull.Length; i++)
                    {
                        // Twelve RobotGray across x = 400 + 100i, that is 400 to 1500, each with
                        // FireCounterInterval 90 and speed 2.0, launched as one sequence with 400.
                        skull[i] = new RobotGray(this.Game, new Point(400 + (i * 100), -50), -90);
                        skull[i].FireCounterInterval = 90;
                        skull[i].Speed = 2.0f;
                    }

                    this.EnemyGenerator.LaunchEnemySequence(skull, 400);
                }, (162000)));

            this.eventList.Add(new LevelEvent(
                delegate
                    {
                        var redrounders = new Rounder[3];

                        // Nine columns of three green drones in three groups of three, 50 apart:
                        // 350/400/450, 910/960/1010 and 1470/1520/1570, centred on the 400, 960
                        // and 1520 lanes the weaving columns use. All nine sequences start
                        // together with 750.
                        var dgreen1 = new Drone[3];
                        var dgreen2 = new Drone[3];
                        var dgreen3 = new Drone[3];
                        var dgreen4 = new Drone[3];
                        var dgreen5 = new Drone[3];
                        var dgreen6 = new Drone[3];
                        var dgreen7 = new Drone[3];
                        var dgreen8 = new Drone[3];
                        var dgreen9 = new Drone[3];
                        for (int i = 0; i < dgreen1.Length; i++)
                        {
                            dgreen1[i] = new Drone(this.Game, new Point(350, -50),
                                this.Game.contentHandler.DroneGreen, DroneType.Green);
                            dgreen1[i].Direction = -90;
                            dgreen1[i].Speed = 2f;
                            dgreen2[i] = new Drone(this.Game, new Point(400, -50),
                                this.Game.contentHandler.DroneGreen, DroneType.Green);
                            dgreen2[i].Direction = -90;
                            dgreen2[i].Speed = 2f;
                            dgreen3[i] = new Drone(this.Game, new Point(450, -50),
                                this.Game.contentHandler.DroneGreen, DroneType.Green);
                            dgreen3[i].Direction = -90;
                            dgreen3[i].Speed = 2f;
                            dgreen4[i] = new Drone(this.Game, new Point(910, -50),
                                this.Game.contentHandler.DroneGreen, DroneType.Green);
                            dgreen4[i].Direction = -90;
                            dgreen4[i].Speed = 2f;
                            dgreen5[i] = new Drone(this.Game, new Point(960, -50),
                                this.Game.contentHandler.DroneGreen, DroneType.Green);
                            dgreen5[i].Direction = -90;
                            dgreen5[i].Speed = 2f;
                            dgreen6[i] = new Drone(this.Game, new Point(1010, -50),
                                this.Game.contentHandler.DroneGreen, DroneType.Green);
                            dgreen6[i].Direction = -90;
                            dgreen6[i].Speed = 2f;
                            dgreen7[i] = new Drone(this.Game, new Point(1470, -50),
                                this.Game.contentHandler.DroneGreen, DroneType.Green);
                            dgreen7[i].Direction = -90;
                            dgreen7[i].Speed = 2f;
                            dgreen8[i] = new Drone(this.Game, new Point(1520, -50),
                                this.Game.contentHandler.DroneGreen, DroneType.Green);
                            dgreen8[i].Direction = -90;
                            dgreen8[i].Speed = 2f;
                            dgreen9[i] = new Drone(this.Game, new Point(1570, -50),
                                this.Game.contentHandler.DroneGreen, DroneType.Green);
                            dgreen9[i].Direction = -90;
                            dgreen9[i].Speed = 2f;
                        }

                        // Three RedRounders enter from the left at y = 450 with heading 0,
                        // launched together with the drone columns. This is the first of five
                        // small side waves 3000 apart, at 171000 through 183000.
                        for (int i = 0; i < redrounders.Length; i++)
                        {
                            redrounders[i] = new RedRounder(this.Game, new Point(-50, 450));
                            redrounders[i].Speed = 3.5f;
                            redrounders[i].Direction = 0;
                        }

                        this.EnemyGenerator.LaunchEnemySequence(dgreen1, 750);
                        this.EnemyGenerator.LaunchEnemySequence(dgreen2, 750);
                        this.EnemyGenerator.LaunchEnemySequence(dgreen3, 750);
                        this.EnemyGenerator.LaunchEnemySequence(dgreen4, 750);
                        this.EnemyGenerator.LaunchEnemySequence(dgreen5, 750);
                        this.EnemyGenerator.LaunchEnemySequence(dgreen6, 750);
                        this.EnemyGenerator.LaunchEnemySequence(dgreen7, 750);
                        this.EnemyGenerator.LaunchEnemySequence(dgreen8, 750);
                        this.EnemyGenerator.LaunchEnemySequence(dgreen9, 750);
                        this.EnemyGenerator.LaunchEnemySequence(redrounders, 250);
                    }, (171000)));
            this.eventList.Add(new LevelEvent(
                delegate
                    {
                        // This wave and the one at 180000 ms are plain Rounders.
                        // Red waves come at 171000, 177000 and 183000 ms, so plain and red waves
                        // alternate.
                        var rounders = new Rounder[3];
                        for (var i = 0; i < rounders.Length; i++)
                        {
                            rounders[i] = new Rounder(this.Game, new Point(-50, 450));
                            rounders[i].Speed = 3.5f;
                            rounders[i].Direction = 0;
                        }

                        this.EnemyGenerator.LaunchEnemySequence(rounders, 250);
                    }, (174000)));
            this.eventList.Add(new LevelEvent(
                delegate
                    {
                        var redrounders = new Rounder[3];
                        for (var i = 0; i < redrounders.Length; i++)
                        {
                            redrounders[i] = new RedRounder(this.Game, new Point(-50, 450));
                            redrounders[i].Speed = 3.5f;
                            redrounders[i].Direction = 0;
                        }

                        this.EnemyGenerator.LaunchEnemySequence(redrounders, 250);
                    }, (177000)));
            this.eventList.Add(new LevelEvent(
                delegate
                    {
                        var rounders = new Rounder[3];
                        for (var i = 0; i < rounders.Length; i++)
                        {
                            rounders[i] = new Rounder(this.Game, new Point(-50, 450));
                            rounders[i].Speed = 3.5f;
                            rounders[i].Direction = 0;
                        }

                        this.EnemyGenerator.LaunchEnemySequence(rounders, 250);
                    }, (180000)));
            this.eventList.Add(new LevelEvent(
                delegate
                    {
                        // Unlike the wave at 177000, this array is declared RedRounder[]. The same
                        // LaunchEnemySequence call accepts it, but through array covariance any
                        // code that stored a plain Rounder into it via a base-typed reference
                        // would throw ArrayTypeMismatchException.
                        var redrounders = new RedRounder[3];
                        for (var i = 0; i < redrounders.Length; i++)
                        {
                            redrounders[i] = new RedRounder(this.Game, new Point(-50, 450));
                            redrounders[i].Speed = 3.5f;
                            redrounders[i].Direction = 0;
                        }

                        this.EnemyGenerator.LaunchEnemySequence(redrounders, 250);
                    }, (183000)));

            this.eventList.Add(new LevelEvent(delegate
                {
                    // Third use of the three-turn side entry first seen at 110000, with every
                    // value the same.
                    var rounders1 = new Rounder[10];
                    var rounders2 = new Rounder[10];

                    for (var i = 0; i < rounders1.Length; i++)
                    {
                        rounders1[i] = new Rounder(this.Game, new Point(-50, 50));
                        rounders2[i] = new Rounder(this.Game, new Point(1970, 50));

                        var r1 = rounders1[i];
                        var r2 = rounders2[i];

                        r1.Speed = 4.0f;
                        r2.Speed = 4.0f;
                        r1.Direction = 0;
                        r2.Direction = 180;
                        r1.X = new Point(-50, 50).X;
                        r1.Y = new Point(-50, 50).Y;
                        r2.X = new Point(1970, 50).X;
                        r2.Y = new Point(1970, 50).Y;
                        r1.Behavior.AddBehavior(() => { r1.Direction = -90; }, 2000);
                        r2.Behavior.AddBehavior(() => { r2.Direction = -90; }, 2000);
                        r1.Behavior.AddBehavior(() => { r1.Direction = -45; }, 4000);
                        r2.Behavior.AddBehavior(() => { r2.Direction = 225; }, 4000);
                        r1.Behavior.AddBehavior(() => { r1.Direction = 90; }, 6000);
                        r2.Behavior.AddBehavior(() => { r2.Direction = 90; }, 6000);
                    }

                    this.EnemyGenerator.LaunchEnemySequence(rounders1, 250);
                    this.EnemyGenerator.LaunchEnemySequence(rounders2, 250);
                }, (188000)));

            ////// stream of drones.
            for (int i = 0; i < 5; i++)
            {
                // Repeats the opening three-column drone stream 187000 later, with rows at 195000,
                // 195750, 196500, 197250 and 198000.
                this.eventList.Add(new LevelEvent(() => this.EnemyGenerator.LaunchEnemySequence(new[] { new Drone(this.Game, new Point(576, -50), this.Game.contentHandler.DroneYellow, DroneType.Yellow) }, 1), (195000 + (i * 750))));
                this.eventList.Add(new LevelEvent(() => this.EnemyGenerator.LaunchEnemySequence(new[] { new Drone(this.Game, new Point(960, -50), this.Game.contentHandler.DroneYellow, DroneType.Yellow) }, 1), (195000 + (i * 750))));
                this.eventList.Add(new LevelEvent(() => this.EnemyGenerator.LaunchEnemySequence(new[] { new Drone(this.Game, new Point(1344, -50), this.Game.contentHandler.DroneYellow, DroneType.Yellow) }, 1), (195000 + (i * 750))));
            }

            /////now some pairs of rounders that do 'horizontal' banking routines
            this.eventList.Add(new LevelEvent(delegate
                {
                    // Thirty rounders per side at y = 150, each with five scheduled turns at 2000,
                    // 5000, 7000, 9000 and 13000. The right stream's heading is always 180 minus
                    // the left one (-90/-90, 45/135, -90/-90, 135/45, 0/180), so the two streams
                    // bank as mirror images and finish on the heading they entered with.
                    var rounders1 = new Rounder[30];
                    var rounders2 = new Rounder[30];

                    for (var i = 0; i < rounders1.Length; i++)
                    {
                        rounders1[i] = new Rounder(this.Game, new Point(-50, 150));
                        rounders1[i].Speed = 3.5f;
                        rounders1[i].Direction = 0;
                        rounders2[i] = new Rounder(this.Game, new Point(1970, 150));
                        rounders2[i].Speed = 3.5f;
                        rounders2[i].Direction = 180;

                        var rd1 = rounders1[i];
                        var rd2 = rounders2[i];

                        // The lambdas use the loop-body copies rd1 and rd2 rather than
                        // rounders1[i], for the shared-loop-variable reason given at the first
                        // rounder event.
                        rounders1[i].Behavior.AddBehavior(() => rd1.Direction = -90, 2000);
                        rounders2[i].Behavior.AddBehavior(() => rd2.Direction = -90, 2000);
                        rounders1[i].Behavior.AddBehavior(() => rd1.Direction = 45, 5000);
                        rounders2[i].Behavior.AddBehavior(() => rd2.Direction = 135, 5000);
                        rounders1[i].Behavior.AddBehavior(() => rd1.Direction = -90, 7000);
                        rounders2[i].Behavior.AddBehavior(() => rd2.Direction = -90, 7000);
                        rounders1[i].Behavior.AddBehavior(() => rd1.Direction = 135, 9000);
                        rounders2[i].Behavior.AddBehavior(() => rd2.Direction = 45, 9000);
                        rounders1[i].Behavior.AddBehavior(() => rd1.Direction = 0, 13000);
                        rounders2[i].Behavior.AddBehavior(() => rd2.Direction = 180, 13000);
                    }

                    this.EnemyGenerator.LaunchEnemySequence(rounders1, 250);
                    this.EnemyGenerator.LaunchEnemySequence(rounders2, 250);
                }, 203000));

            // Captured by the next delegate and read when it fires at 229000. It places the five
            // skulls at 760, 860, 960, 1060 and 1160 and the TriBots at 660 and 1260.
            var centerX = 960;

            this.eventList.Add(new LevelEvent(
                delegate
                    {
                        var skull1 = new RobotGray(this.Game, new Point(centerX - 200, -50), -90);
                        var skull2 = new RobotGray(this.Game, new Point(centerX - 100, -50), -90);
                        var skull3 = new RobotGray(this.Game, new Point(centerX, -50), -90);
                        var skull4 = new RobotGray(this.Game, new Point(centerX + 100, -50), -90);
                        var skull5 = new RobotGray(this.Game, new Point(centerX + 200, -50), -90);
                        skull1.Speed = skull2.Speed = skull3.Speed = skull4.Speed = skull5.Speed = 2.0f;
                        skull1.Direction = skull2.Direction = skull3.Direction = skull4.Direction = skull5.Direction = -90;
                        var p = new TriBot(this.Game, new Point(centerX - 300, -50));
                        var q = new TriBot(this.Game, new Point(centerX + 300, -50));
                        p.Speed = 3.0f;
                        q.Speed = 3.0f;
                        this.EnemyGenerator.LaunchEnemy(skull1);
                        this.EnemyGenerator.LaunchEnemy(skull2);
                        this.EnemyGenerator.LaunchEnemy(skull3);
                        this.EnemyGenerator.LaunchEnemy(skull4);
                        this.EnemyGenerator.LaunchEnemy(skull5);
                        this.EnemyGenerator.LaunchEnemy(p);
                        this.EnemyGenerator.LaunchEnemy(q);
                        // The asteroid field stops in the same event as this last mixed wave,
                        // leaving 11000 before the boss warning.
                        this.asteroidField.Stop();
                    }, 229000));

            this.eventList.Add(new LevelEvent(delegate
                {
                    // musicType has to become None here: if the cue were only stopped while
                    // musicType was still Normal, the next Update would find it not playing and
                    // start Level1-2 again.
                    this.musicType = MusicType.None;
                    this.Game.SoundHandler.cue.Stop(AudioStopOptions.Immediate);
                    // The same event raises both warning flags, deals 10000 damage to every enemy
                    // through Game.DamageAllEnemies and sends each active ship back to its
                    // starting position.
                    this.warningActive = true;
                    this.warningVisible = true;
                    this.Game.DamageAllEnemies(10000);
                    this.Game.ship.MoveToSpot(this.Game.ship.StartingPosition);
                    // Only ships covered by Game.NumPlayers are moved, so with NumPlayers = 2 only
                    // ship and ship2 are touched, and ship3 and ship4 are never read.
                    if (this.Game.NumPlayers > 1)
                        this.Game.ship2.MoveToSpot(this.Game.ship2.StartingPosition);
                    if (this.Game.NumPlayers > 2)
                        this.Game.ship3.MoveToSpot(this.Game.ship3.StartingPosition);
                    if (this.Game.NumPlayers > 3)
                        this.Game.ship4.MoveToSpot(this.Game.ship4.StartingPosition);
                }, (240000)));

            this.eventList.Add(new LevelEvent(delegate
                {
                    // Played through soundBank with PlayCue instead of being stored in
                    // SoundHandler.cue, so Update's IsPlaying check never sees it, and with
                    // musicType None no music restarts around it.
                    this.Game.SoundHandler.soundBank.PlayCue("battle_formation_engaged");
                }, 241000));

            this.eventList.Add(new LevelEvent(delegate
                {
                    // Launches the BossDrone built in the constructor, 7000 after the warning
                    // began.
                    this.EnemyGenerator.LaunchEnemy(this.boss);
                }, (247000)));

            this.eventList.Add(new LevelEvent(delegate
            {
                // Starts the boss theme one event after the boss launch. musicType becomes Boss,
                // so when boss1-1 ends Update switches to boss1-2 and keeps repeating it.
                this.Game.SoundHandler.cue = this.Game.SoundHandler.musicSoundBank.GetCue("boss1-1");
                this.Game.SoundHandler.cue.Play();
                this.musicType = MusicType.Boss;
            }, (248000)));

            this.eventList.Add(new LevelEvent(delegate
            {
                // Goes over Game.AllShips instead of checking NumPlayers as the 240000 event does.
                // Each ship gets MakeInvincible(false) and CanMove = true, 13000 after the ships
                // were moved to their start positions.
                foreach (var s in this.Game.AllShips)
                {
                    s.MakeInvincible(false);
                    s.CanMove = true;
                }
            }, (253000)));
        }
    }
}
