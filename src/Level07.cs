/*
 * Defines one level: a dark red background, a full-screen fire backdrop, and a timed script of
 * enemy waves that ends in a boss fight. The constructor sets the look and builds the boss object
 * once. InitLevelEvents fills the inherited eventList with LevelEvent entries, each pairing a
 * closure that spawns enemies or changes level state with a time value. Update keeps music going
 * by starting a new cue whenever the current one stops, choosing the cue from musicType. The
 * script sets musicType to None when the boss warning starts and to Boss once the boss intro
 * plays, so that field links the event timeline to Update. Every enemy except the boss is
 * constructed inside its event's closure, so fresh instances are made each time a delegate runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace StarField
{
    /// <summary>
    /// Only two fields are declared here; eventList, asteroidField, musicType, the warning flags,
    /// BackSceneryList and EnemyGenerator are used without being declared in this class.
    /// </summary>
    public class Level07 : Level
    {
        /// <summary>
        /// Built in the constructor and launched only by the event at 247000, so the same object
        /// exists for the whole level before it appears.
        /// </summary>
        private BossAnnihilator boss;
        /// <summary>
        /// Full-screen fire backdrop, sized 1920 by 1200, which is the same extent the script
        /// treats as screen edges when it places turrets at x 1920 and y 1200.
        /// </summary>
        private Projectile fire;

        /// <summary>
        /// Sets the name, colour and scenery, and prepares the boss and the starting music mode; no
        /// enemy waves are created here, only in InitLevelEvents.
        /// </summary>
        public Level07(StarFieldGame game, int numPlayers)
            : base(game, numPlayers)
        {
            // Plain display string for the level, independent of the class name.
            LevelName = "LEVEL 7";
            // Very dark red: 25 of 255 in red, with no green or blue.
            BackColor = new Color(25, 0, 0);

            // Loaded through the game's ContentManager using a backslash-separated asset path
            // relative to its content root.
            Texture2D texture = Game.Content.Load<Texture2D>("Images\\fire");
            // Placed at the origin with angle -90, the same heading the two Rounder waves at 25000
            // and 28000 take for their last leg.
            fire = new Projectile(Game, texture, Point.Zero, -90);
            // 1920 by 1200 matches the corner coordinates used throughout the script, so the image
            // spans the same area the enemies are laid out in.
            fire.Size = new Size(1920, 1200);

            // Registered as back scenery instead of being launched through EnemyGenerator, which
            // keeps it apart from the enemies the script spawns.
            BackSceneryList.Add(fire);

            // Created now so the 247000 event only has to launch it; that event passes this exact
            // instance.
            boss = new BossAnnihilator(Game);

            // With Normal set, the first Update that finds the current cue not playing starts the
            // "Level4" track.
            musicType = MusicType.Normal;
        }

        /// <summary>
        /// Music loop: whenever the shared cue has stopped, Update fetches a new cue by name
        /// according to musicType, plays it, then runs base.Update. For example, after "boss1-1"
        /// (started at 248000) ends, musicType is Boss, so "boss1-2" starts and is restarted every
        /// time it ends. While musicType is None, no new music cue starts, so between 240000 and
        /// 248000 no track is started here.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            // Reads cue without a null check, so Game.SoundHandler.cue must already hold a cue
            // when this level first updates. IsPlaying turns false once a cue ends or is stopped,
            // which lets one check both start the first track and loop it.
            if (!Game.SoundHandler.cue.IsPlaying)
            {
                if (musicType == MusicType.Normal)
                {
                    // In XNA, GetCue returns a new Cue on every call, so the finished cue is
                    // replaced rather than replayed; this level reuses the "Level4" music name.
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("Level4");
                    Game.SoundHandler.cue.Play();
                }
                else if (musicType == MusicType.Boss)
                {
                    // "boss1-1" is only started by the 248000 event, so it plays once before this
                    // branch takes over and loops "boss1-2".
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-2");
                    Game.SoundHandler.cue.Play();
                }
            }
            // Runs on every path after the music check, including frames where a new cue was just
            // started.
            base.Update(gameTime);
        }

        /// <summary>
        /// Builds the whole timeline by appending LevelEvent objects to eventList, each with a
        /// LevelEventDelegate closure and a time value. Entries are not added in time order: the
        /// drone pairs at 42000 come after the wall loop that reaches 73500, and the runners at
        /// 128000 and 144000 come after the turret loop that ends at 149000. Read a wave's timing
        /// from its number, not from its position in this method. Some times are written as sums,
        /// for example 2000 + 10000 = 12000.
        /// </summary>
        public override void InitLevelEvents()
        {
            // The Fire asteroid field starts with the level and runs until the 212000 event calls
            // asteroidField.Stop; the 1 and 40 are passed through as given.
            asteroidField.Start(1, 40, AsteroidType.Fire);

            // 2000: a full-width wall of 13 blocks at x = i * 150, so x runs from 0 to 1800 and,
            // with 150-wide blocks, covers 0 to 1950. Odd i gives DarkBlock, i = 6 gives the
            // single RedBlock, and every other even i gives DarkTurret, which makes six
            // DarkBlocks, one RedBlock and six DarkTurrets.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                for (int i = 0; i < 13; i++)
                {
                    // Declared as Block so DarkBlock, RedBlock and DarkTurret can all be assigned
                    // to it; that compiles only because each one is a Block.
                    Block block = null;
                    // The i == 6 test is reached only for even i, and 6 is even, so it does pick
                    // column 6 in the middle of the row (x 900).
                    if (i % 2 != 0)
                        block = new DarkBlock(Game, new Point(i * 150, -150));
                    else if (i == 6)
                        block = new RedBlock(Game, new Point(i * 150, -150));
                    else
                        block = new DarkTurret(Game, new Point(i * 150, -150));
                    // Speed and Size are set after construction and before launch, so they
                    // override whatever the constructors set. Every block row in this script uses
                    // 150 by 150 to match its 150 spacing.
                    block.Speed = 2f;
                    block.Size = new Size(150, 150);
                    // Every block is launched individually inside the one event, so the whole row
                    // starts together.
                    EnemyGenerator.LaunchEnemy(block);
                }
            }), 2000));

            // 2000 + 10000 = 12000: one DarkRunner at x 435, starting above the top edge at y
            // -250. The matching runner at 15000 uses 435 + 800 = 1235.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                DarkRunner darkrunner = new DarkRunner(Game, new Point(435, -250));
                // 1.5f is also used for the runners at 81000 and 85000; the runners at 128000 and
                // 144000 leave Speed unset.
                darkrunner.Speed = 1.5f;
                EnemyGenerator.LaunchEnemy(darkrunner);
            }), 2000 + 10000));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                DarkRunner darkrunner = new DarkRunner(Game, new Point(435 + 800, -250));
                darkrunner.Speed = 1.5f;
                EnemyGenerator.LaunchEnemy(darkrunner);
            }), 2000 + 13000));

            // 2000 + 18000 = 20000: two TriBots at x 760 and 1160 (435 + 325 and 435 + 725), 400
            // apart and centred on x 960.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                TriBot tribot = new TriBot(Game, new Point(435 + 325, -50));
                TriBot tribot2 = new TriBot(Game, new Point(435 + 725, -50));

                EnemyGenerator.LaunchEnemy(tribot);
                EnemyGenerator.LaunchEnemy(tribot2);
            }), 2000 + 18000));

            // 2000 + 23000 = 25000: fourteen rounders, Rounder for even i and RedRounder for odd
            // i, all starting at x 360, y -50. Each gets the same two timed direction changes, and
            // the set is launched as one sequence.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                Rounder[] rounders = new Rounder[14];
                for (int i = 0; i < rounders.Length; i++)
                {
                    if (i % 2 == 0)
                        rounders[i] = new Rounder(Game, new Point(360, -50));
                    else
                        rounders[i] = new RedRounder(Game, new Point(360, -50));
                    // Copied into a per-iteration local because the for loop's i is a single
                    // variable shared by all the closures. A delegate reading rounders[i] would
                    // see i = 14 after the loop ends and index past the end of the array.
                    Rounder currentRounder = rounders[i];
                    // Turns to 45 at the 4000 entry and to -90 at the 7000 entry. The wave at
                    // 28000 uses 135 instead of 45, which is 45 reflected about 90.
                    rounders[i].Behavior.AddBehavior(delegate() { currentRounder.Direction = 45; }, 4000);
                    rounders[i].Behavior.AddBehavior(delegate() { currentRounder.Direction = -90; }, 7000);
                }

                // 300 is this sequence's spacing argument; the spiral streams at 93000 pass 700
                // and the block rows from 180000 on pass 1000.
                EnemyGenerator.LaunchEnemySequence(rounders, 300);
            }), 2000 + 23000));

            // 2000 + 26000 = 28000: the same fourteen-rounder wave, starting from x 1560 (435 +
            // 1125) instead of 360.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                Rounder[] rounders = new Rounder[14];
                for (int i = 0; i < rounders.Length; i++)
                {
                    if (i % 2 == 0)
                        rounders[i] = new Rounder(Game, new Point(435 + 1125, -50));
                    else
                        rounders[i] = new RedRounder(Game, new Point(435 + 1125, -50));
                    // Same per-iteration copy as in the 25000 wave, for the same shared-i reason.
                    Rounder currentRounder = rounders[i];
                    // With 135 here and 45 there, this wave's middle leg is the mirror image of
                    // the earlier one's before both turn to -90.
                    rounders[i].Behavior.AddBehavior(delegate() { currentRounder.Direction = 135; }, 4000);
                    rounders[i].Behavior.AddBehavior(delegate() { currentRounder.Direction = -90; }, 7000);
                }

                EnemyGenerator.LaunchEnemySequence(rounders, 300);
            }), 2000 + 26000));

            // 2000 + 34000 = 36000: a wall of 11 DarkBlocks with columns 5 and 6 left out. Column
            // 5 would start at 750 and column 7 starts at 1050, so x 750 to 1050 stays open.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                for (int i = 0; i < 13; i++)
                {
                    // Skipping both 5 and 6 also leaves this wall without a RedBlock, unlike the
                    // rows at 2000 and from 180000 on.
                    if( i != 5 && i != 6 )
                    { 
                        Block block = new DarkBlock(Game, new Point(i * 150, -150));
                        block.Size = new Size(150, 150);
                        block.Speed = 2f;
                        EnemyGenerator.LaunchEnemy(block);
                    }
                }
            }), 2000 + 34000));

            // Thirty wall segments at 37250 + i * 1250: 37250, 38500, and so on up to 37250 + 29 *
            // 1250 = 73500. i is used only in the time argument, which is evaluated when each
            // LevelEvent is constructed, so the closure does not capture it.
            for (int i = 0; i < 30; i++)
            {
                eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
                {
                    // DarkBlocks at x 600 and 1050 cover 600 to 750 and 1050 to 1200, keeping the
                    // same 750 to 1050 opening that the 36000 wall leaves.
                    Block block = new DarkBlock(Game, new Point(600, -150));
                    Block block2 = new DarkBlock(Game, new Point(1050, -150));
                    block.Speed = 2f;
                    block2.Speed = 2f;
                    block.Size = new Size(150, 150);
                    block2.Size = new Size(150, 150);
                    EnemyGenerator.LaunchEnemy(block);
                    EnemyGenerator.LaunchEnemy(block2);
                }), 37250 + (i * 1250)));
            }

            // 42000, repeated at 45000, 48000 and 51000: two drones at x 805 and 955 (600 + 205
            // and 600 + 355), both inside the 750 to 1050 opening left by the wall segments. Each
            // is passed Game.contentHandler.DarkDrone and DroneType.Dark, and Speed is not set.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                Drone drone = new Drone(Game, new Point(600 + 205, -125), Game.contentHandler.DarkDrone, DroneType.Dark);
                Drone drone2 = new Drone(Game, new Point(600 + 355, -125), Game.contentHandler.DarkDrone, DroneType.Dark);

                EnemyGenerator.LaunchEnemy(drone);
                EnemyGenerator.LaunchEnemy(drone2);
            }), 42000));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                Drone drone = new Drone(Game, new Point(600 + 205, -125), Game.contentHandler.DarkDrone, DroneType.Dark);
                Drone drone2 = new Drone(Game, new Point(600 + 355, -125), Game.contentHandler.DarkDrone, DroneType.Dark);

                EnemyGenerator.LaunchEnemy(drone);
                EnemyGenerator.LaunchEnemy(drone2);
            }), 45000));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                Drone drone = new Drone(Game, new Point(600 + 205, -125), Game.contentHandler.DarkDrone, DroneType.Dark);
                Drone drone2 = new Drone(Game, new Point(600 + 355, -125), Game.contentHandler.DarkDrone, DroneType.Dark);

                EnemyGenerator.LaunchEnemy(drone);
                EnemyGenerator.LaunchEnemy(drone2);
            }), 48000));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                Drone drone = new Drone(Game, new Point(600 + 205, -125), Game.contentHandler.DarkDrone, DroneType.Dark);
                Drone drone2 = new Drone(Game, new Point(600 + 355, -125), Game.contentHandler.DarkDrone, DroneType.Dark);

                EnemyGenerator.LaunchEnemy(drone);
                EnemyGenerator.LaunchEnemy(drone2);
            }), 51000));

            // 55000, repeated at 60000, 65000 and 70000: RedBlocks at x 750 and 900 (600 + 150 and
            // 600 + 300). At size 150 they span 750 to 1050, which is exactly the opening between
            // the wall segments that keep arriving until 73500.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                RedBlock block = new RedBlock(Game, new Point(600 + 150, -150));
                RedBlock block2 = new RedBlock(Game, new Point(600 + 300, -150));
                block.Size = new Size(150, 150);
                block2.Size = new Size(150, 150);
                block.Speed = 2f;
                block2.Speed = 2f;
                EnemyGenerator.LaunchEnemy(block);
                EnemyGenerator.LaunchEnemy(block2);
            }), 55000));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                RedBlock block = new RedBlock(Game, new Point(600 + 150, -150));
                RedBlock block2 = new RedBlock(Game, new Point(600 + 300, -150));
                block.Size = new Size(150, 150);
                block2.Size = new Size(150, 150);
                block.Speed = 2f;
                block2.Speed = 2f;
                EnemyGenerator.LaunchEnemy(block);
                EnemyGenerator.LaunchEnemy(block2);
            }), 60000));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                RedBlock block = new RedBlock(Game, new Point(600 + 150, -150));
                RedBlock block2 = new RedBlock(Game, new Point(600 + 300, -150));
                block.Size = new Size(150, 150);
                block2.Size = new Size(150, 150);
                block.Speed = 2f;
                block2.Speed = 2f;
                EnemyGenerator.LaunchEnemy(block);
                EnemyGenerator.LaunchEnemy(block2);
            }), 65000));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                RedBlock block = new RedBlock(Game, new Point(600 + 150, -150));
                RedBlock block2 = new RedBlock(Game, new Point(600 + 300, -150));
                block.Size = new Size(150, 150);
                block2.Size = new Size(150, 150);
                block.Speed = 2f;
                block2.Speed = 2f;
                EnemyGenerator.LaunchEnemy(block);
                EnemyGenerator.LaunchEnemy(block2);
            }), 70000));

            // 81000 and 85000 repeat the runner pair from 12000 and 15000, at x 435 and 1235 with
            // Speed 1.5f, but 4000 apart instead of 3000.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                DarkRunner darkrunner = new DarkRunner(Game, new Point(435, -250));
                darkrunner.Speed = 1.5f;
                EnemyGenerator.LaunchEnemy(darkrunner);
            }), 81000));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                DarkRunner darkrunner = new DarkRunner(Game, new Point(435 + 800, -250));
                darkrunner.Speed = 1.5f;
                EnemyGenerator.LaunchEnemy(darkrunner);
            }), 85000));

            // 93000: two streams of 16 RedRounders that start at x -50, one at y 200 and one at y
            // 260, with Direction 0. Each stream is launched as its own sequence with spacing 700.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                Rounder[] rounders = new Rounder[16];
                // Sized from rounders so both arrays always have the same length for the shared
                // index in the loop below.
                Rounder[] rounders2 = new Rounder[rounders.Length];

                for (int i = 0; i < rounders.Length; i++)
                {
                    // All three branches build one RedRounder at y 200 and one at y 260, so for i
                    // = 0 to 15 every pair starts the same way whatever i % 6 is.
                    if (i % 6 == 0)
                    {
                        rounders[i] = new RedRounder(Game, new Point(-50, 200));
                        rounders2[i] = new RedRounder(Game, new Point(-50, 260));
                        
                    }
                    else if (i % 6 == 3)
                    {
                        rounders[i] = new RedRounder(Game, new Point(-50, 200));
                        rounders2[i] = new RedRounder(Game, new Point(-50, 260));
                        
                    }
                    else
                    {
                        rounders[i] = new RedRounder(Game, new Point(-50, 200));
                        rounders2[i] = new RedRounder(Game, new Point(-50, 260));
                    }
                    // Only the second stream gets SpiralReverse. Every setting below is applied
                    // identically to both streams, so this flag and the y values of 200 and 260
                    // are the only differences between them.
                    rounders2[i].SpiralReverse = true;
                    
                    // Speed 3f is the highest speed set anywhere in this script; blocks and drones
                    // use 2f and runners 1.5f.
                    rounders[i].Speed = 3f;
                    rounders2[i].Speed = 3f;
                    rounders[i].Direction = 0;
                    rounders2[i].Direction = 0;
                    // SpiralSize and SpiralSpeed are both 6 on every rounder of both streams.
                    rounders[i].SpiralSize = 6;
                    rounders2[i].SpiralSize = 6;
                    rounders[i].SpiralSpeed = 6;
                    rounders2[i].SpiralSpeed = 6;

                    

                }

                // Both sequences start from the same event with the same 700 spacing, so the two
                // streams are paced alike.
                EnemyGenerator.LaunchEnemySequence(rounders, 700);
                EnemyGenerator.LaunchEnemySequence(rounders2, 700);
            }), 93000));

            // Ten corner volleys at 113000 + i * 4000, from 113000 to 149000. As with the wall
            // loop, i appears only in the time argument.
            for( int i = 0; i < 10; i++ )
            { 
                eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
                {
                    // One DarkTurret at each corner, just outside the 0 to 1920 by 0 to 1200
                    // extent: x is -150 or 1920, y is -150 or 1200.
                    DarkTurret darkTurret1 = new DarkTurret(Game, new Point(-150, -150));
                    DarkTurret darkTurret2 = new DarkTurret(Game, new Point(1920, -150));
                    DarkTurret darkTurret3 = new DarkTurret(Game, new Point(-150, 1200));
                    DarkTurret darkTurret4 = new DarkTurret(Game, new Point(1920, 1200));

                    // Top corners use -45 and 225 (180 + 45), bottom corners 45 and 135 (90 + 45).
                    // Reflecting about 90 (angle becomes 180 minus angle) maps each left turret's
                    // heading onto the right turret on the same edge, and negating maps top onto
                    // bottom, since -225 equals 135.
                    darkTurret1.Direction = -45;
                    darkTurret2.Direction = 180 + 45;
                    darkTurret3.Direction = 45;
                    darkTurret4.Direction = 90 + 45;

                    EnemyGenerator.LaunchEnemy(darkTurret1);
                    EnemyGenerator.LaunchEnemy(darkTurret2);
                    EnemyGenerator.LaunchEnemy(darkTurret3);
                    EnemyGenerator.LaunchEnemy(darkTurret4);
                    
                }), 113000 + ( i * 4000 )));
            }

            // 116000: a fan of ten Rounders from x 935 + shift, y 1200, all starting at Direction
            // 90. At the 1000 behaviour entry each turns to its own angle, 20 times its number: 0,
            // 20, and so on up to 180. This block appears nine times: shift 0, 300 and -300 (x
            // 935, 1235 and 635) at 116000, 117000 and 118000, then again at 121000 to 123000 and
            // at 126000 to 128000.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                // shift is the only value that differs between the nine copies, so moving a volley
                // means changing only this number.
                int shift = 0;
                Rounder rounder0 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder1 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder2 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder3 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder4 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder5 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder6 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder7 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder8 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder9 = new Rounder(Game, new Point(935 + shift, 1200));

                // Every rounder starts at 90, so the fan only opens at the 1000 entry; before that
                // all ten share one heading.
                rounder0.Direction = 90;
                rounder1.Direction = 90;
                rounder2.Direction = 90;
                rounder3.Direction = 90;
                rounder4.Direction = 90;
                rounder5.Direction = 90;
                rounder6.Direction = 90;
                rounder7.Direction = 90;
                rounder8.Direction = 90;
                rounder9.Direction = 90;

                // Each lambda captures its own local rounderN, and those are ten separate
                // variables, so every behaviour turns only its own rounder.
                rounder0.Behavior.AddBehavior(() => rounder0.Direction = 0, 1000);
                rounder1.Behavior.AddBehavior(() => rounder1.Direction = 20, 1000);
                rounder2.Behavior.AddBehavior(() => rounder2.Direction = 40, 1000);
                rounder3.Behavior.AddBehavior(() => rounder3.Direction = 60, 1000);
                rounder4.Behavior.AddBehavior(() => rounder4.Direction = 80, 1000);
                rounder5.Behavior.AddBehavior(() => rounder5.Direction = 100, 1000);
                rounder6.Behavior.AddBehavior(() => rounder6.Direction = 120, 1000);
                rounder7.Behavior.AddBehavior(() => rounder7.Direction = 140, 1000);
                rounder8.Behavior.AddBehavior(() => rounder8.Direction = 160, 1000);
                rounder9.Behavior.AddBehavior(() => rounder9.Direction = 180, 1000);
                
                // All ten are launched in one event with no spacing, so they start together from
                // one point and differ only in the heading they take at the 1000 entry.
                EnemyGenerator.LaunchEnemy(rounder0);
                EnemyGenerator.LaunchEnemy(rounder1);
                EnemyGenerator.LaunchEnemy(rounder2);
                EnemyGenerator.LaunchEnemy(rounder3);
                EnemyGenerator.LaunchEnemy(rounder4);
                EnemyGenerator.LaunchEnemy(rounder5);
                EnemyGenerator.LaunchEnemy(rounder6);
                EnemyGenerator.LaunchEnemy(rounder7);
                EnemyGenerator.LaunchEnemy(rounder8);
                EnemyGenerator.LaunchEnemy(rounder9);

            }), 116000));

            // 117000: the same fan shifted right to x 1235.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                int shift = 300;
                Rounder rounder0 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder1 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder2 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder3 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder4 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder5 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder6 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder7 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder8 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder9 = new Rounder(Game, new Point(935 + shift, 1200));

                rounder0.Direction = 90;
                rounder1.Direction = 90;
                rounder2.Direction = 90;
                rounder3.Direction = 90;
                rounder4.Direction = 90;
                rounder5.Direction = 90;
                rounder6.Direction = 90;
                rounder7.Direction = 90;
                rounder8.Direction = 90;
                rounder9.Direction = 90;

                rounder0.Behavior.AddBehavior(() => rounder0.Direction = 0, 1000);
                rounder1.Behavior.AddBehavior(() => rounder1.Direction = 20, 1000);
                rounder2.Behavior.AddBehavior(() => rounder2.Direction = 40, 1000);
                rounder3.Behavior.AddBehavior(() => rounder3.Direction = 60, 1000);
                rounder4.Behavior.AddBehavior(() => rounder4.Direction = 80, 1000);
                rounder5.Behavior.AddBehavior(() => rounder5.Direction = 100, 1000);
                rounder6.Behavior.AddBehavior(() => rounder6.Direction = 120, 1000);
                rounder7.Behavior.AddBehavior(() => rounder7.Direction = 140, 1000);
                rounder8.Behavior.AddBehavior(() => rounder8.Direction = 160, 1000);
                rounder9.Behavior.AddBehavior(() => rounder9.Direction = 180, 1000);

                EnemyGenerator.LaunchEnemy(rounder0);
                EnemyGenerator.LaunchEnemy(rounder1);
                EnemyGenerator.LaunchEnemy(rounder2);
                EnemyGenerator.LaunchEnemy(rounder3);
                EnemyGenerator.LaunchEnemy(rounder4);
                EnemyGenerator.LaunchEnemy(rounder5);
                EnemyGenerator.LaunchEnemy(rounder6);
                EnemyGenerator.LaunchEnemy(rounder7);
                EnemyGenerator.LaunchEnemy(rounder8);
                EnemyGenerator.LaunchEnemy(rounder9);

            }), 117000));

            // 118000: the same fan shifted left to x 635.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                int shift = -300;
                Rounder rounder0 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder1 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder2 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder3 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder4 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder5 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder6 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder7 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder8 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder9 = new Rounder(Game, new Point(935 + shift, 1200));

                rounder0.Direction = 90;
                rounder1.Direction = 90;
                rounder2.Direction = 90;
                rounder3.Direction = 90;
                rounder4.Direction = 90;
                rounder5.Direction = 90;
                rounder6.Direction = 90;
                rounder7.Direction = 90;
                rounder8.Direction = 90;
                rounder9.Direction = 90;

                rounder0.Behavior.AddBehavior(() => rounder0.Direction = 0, 1000);
                rounder1.Behavior.AddBehavior(() => rounder1.Direction = 20, 1000);
                rounder2.Behavior.AddBehavior(() => rounder2.Direction = 40, 1000);
                rounder3.Behavior.AddBehavior(() => rounder3.Direction = 60, 1000);
                rounder4.Behavior.AddBehavior(() => rounder4.Direction = 80, 1000);
                rounder5.Behavior.AddBehavior(() => rounder5.Direction = 100, 1000);
                rounder6.Behavior.AddBehavior(() => rounder6.Direction = 120, 1000);
                rounder7.Behavior.AddBehavior(() => rounder7.Direction = 140, 1000);
                rounder8.Behavior.AddBehavior(() => rounder8.Direction = 160, 1000);
                rounder9.Behavior.AddBehavior(() => rounder9.Direction = 180, 1000);

                EnemyGenerator.LaunchEnemy(rounder0);
                EnemyGenerator.LaunchEnemy(rounder1);
                EnemyGenerator.LaunchEnemy(rounder2);
                EnemyGenerator.LaunchEnemy(rounder3);
                EnemyGenerator.LaunchEnemy(rounder4);
                EnemyGenerator.LaunchEnemy(rounder5);
                EnemyGenerator.LaunchEnemy(rounder6);
                EnemyGenerator.LaunchEnemy(rounder7);
                EnemyGenerator.LaunchEnemy(rounder8);
                EnemyGenerator.LaunchEnemy(rounder9);

            }), 118000));

            // 121000: the second round begins, again centre, right and left, 1000 apart.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                int shift = 0;
                Rounder rounder0 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder1 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder2 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder3 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder4 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder5 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder6 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder7 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder8 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder9 = new Rounder(Game, new Point(935 + shift, 1200));

                rounder0.Direction = 90;
                rounder1.Direction = 90;
                rounder2.Direction = 90;
                rounder3.Direction = 90;
                rounder4.Direction = 90;
                rounder5.Direction = 90;
                rounder6.Direction = 90;
                rounder7.Direction = 90;
                rounder8.Direction = 90;
                rounder9.Direction = 90;

                rounder0.Behavior.AddBehavior(() => rounder0.Direction = 0, 1000);
                rounder1.Behavior.AddBehavior(() => rounder1.Direction = 20, 1000);
                rounder2.Behavior.AddBehavior(() => rounder2.Direction = 40, 1000);
                rounder3.Behavior.AddBehavior(() => rounder3.Direction = 60, 1000);
                rounder4.Behavior.AddBehavior(() => rounder4.Direction = 80, 1000);
                rounder5.Behavior.AddBehavior(() => rounder5.Direction = 100, 1000);
                rounder6.Behavior.AddBehavior(() => rounder6.Direction = 120, 1000);
                rounder7.Behavior.AddBehavior(() => rounder7.Direction = 140, 1000);
                rounder8.Behavior.AddBehavior(() => rounder8.Direction = 160, 1000);
                rounder9.Behavior.AddBehavior(() => rounder9.Direction = 180, 1000);

                EnemyGenerator.LaunchEnemy(rounder0);
                EnemyGenerator.LaunchEnemy(rounder1);
                EnemyGenerator.LaunchEnemy(rounder2);
                EnemyGenerator.LaunchEnemy(rounder3);
                EnemyGenerator.LaunchEnemy(rounder4);
                EnemyGenerator.LaunchEnemy(rounder5);
                EnemyGenerator.LaunchEnemy(rounder6);
                EnemyGenerator.LaunchEnemy(rounder7);
                EnemyGenerator.LaunchEnemy(rounder8);
                EnemyGenerator.LaunchEnemy(rounder9);

            }), 121000));

            // 122000: second-round right fan at x 1235.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                int shift = 300;
                Rounder rounder0 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder1 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder2 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder3 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder4 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder5 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder6 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder7 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder8 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder9 = new Rounder(Game, new Point(935 + shift, 1200));

                rounder0.Direction = 90;
                rounder1.Direction = 90;
                rounder2.Direction = 90;
                rounder3.Direction = 90;
                rounder4.Direction = 90;
                rounder5.Direction = 90;
                rounder6.Direction = 90;
                rounder7.Direction = 90;
                rounder8.Direction = 90;
                rounder9.Direction = 90;

                rounder0.Behavior.AddBehavior(() => rounder0.Direction = 0, 1000);
                rounder1.Behavior.AddBehavior(() => rounder1.Direction = 20, 1000);
                rounder2.Behavior.AddBehavior(() => rounder2.Direction = 40, 1000);
                rounder3.Behavior.AddBehavior(() => rounder3.Direction = 60, 1000);
                rounder4.Behavior.AddBehavior(() => rounder4.Direction = 80, 1000);
                rounder5.Behavior.AddBehavior(() => rounder5.Direction = 100, 1000);
                rounder6.Behavior.AddBehavior(() => rounder6.Direction = 120, 1000);
                rounder7.Behavior.AddBehavior(() => rounder7.Direction = 140, 1000);
                rounder8.Behavior.AddBehavior(() => rounder8.Direction = 160, 1000);
                rounder9.Behavior.AddBehavior(() => rounder9.Direction = 180, 1000);

                EnemyGenerator.LaunchEnemy(rounder0);
                EnemyGenerator.LaunchEnemy(rounder1);
                EnemyGenerator.LaunchEnemy(rounder2);
                EnemyGenerator.LaunchEnemy(rounder3);
                EnemyGenerator.LaunchEnemy(rounder4);
                EnemyGenerator.LaunchEnemy(rounder5);
                EnemyGenerator.LaunchEnemy(rounder6);
                EnemyGenerator.LaunchEnemy(rounder7);
                EnemyGenerator.LaunchEnemy(rounder8);
                EnemyGenerator.LaunchEnemy(rounder9);

            }), 122000));

            // 123000: second-round left fan at x 635.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                int shift = -300;
                Rounder rounder0 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder1 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder2 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder3 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder4 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder5 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder6 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder7 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder8 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder9 = new Rounder(Game, new Point(935 + shift, 1200));

                rounder0.Direction = 90;
                rounder1.Direction = 90;
                rounder2.Direction = 90;
                rounder3.Direction = 90;
                rounder4.Direction = 90;
                rounder5.Direction = 90;
                rounder6.Direction = 90;
                rounder7.Direction = 90;
                rounder8.Direction = 90;
                rounder9.Direction = 90;

                rounder0.Behavior.AddBehavior(() => rounder0.Direction = 0, 1000);
                rounder1.Behavior.AddBehavior(() => rounder1.Direction = 20, 1000);
                rounder2.Behavior.AddBehavior(() => rounder2.Direction = 40, 1000);
                rounder3.Behavior.AddBehavior(() => rounder3.Direction = 60, 1000);
                rounder4.Behavior.AddBehavior(() => rounder4.Direction = 80, 1000);
                rounder5.Behavior.AddBehavior(() => rounder5.Direction = 100, 1000);
                rounder6.Behavior.AddBehavior(() => rounder6.Direction = 120, 1000);
                rounder7.Behavior.AddBehavior(() => rounder7.Direction = 140, 1000);
                rounder8.Behavior.AddBehavior(() => rounder8.Direction = 160, 1000);
                rounder9.Behavior.AddBehavior(() => rounder9.Direction = 180, 1000);

                EnemyGenerator.LaunchEnemy(rounder0);
                EnemyGenerator.LaunchEnemy(rounder1);
                EnemyGenerator.LaunchEnemy(rounder2);
                EnemyGenerator.LaunchEnemy(rounder3);
                EnemyGenerator.LaunchEnemy(rounder4);
                EnemyGenerator.LaunchEnemy(rounder5);
                EnemyGenerator.LaunchEnemy(rounder6);
                EnemyGenerator.LaunchEnemy(rounder7);
                EnemyGenerator.LaunchEnemy(rounder8);
                EnemyGenerator.LaunchEnemy(rounder9);

            }), 123000));

            // 126000: the third round begins with the centre fan at x 935, 5000 after the second
            // round began.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                int shift = 0;
                Rounder rounder0 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder1 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder2 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder3 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder4 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder5 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder6 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder7 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder8 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder9 = new Rounder(Game, new Point(935 + shift, 1200));

                rounder0.Direction = 90;
                rounder1.Direction = 90;
                rounder2.Direction = 90;
                rounder3.Direction = 90;
                rounder4.Direction = 90;
                rounder5.Direction = 90;
                rounder6.Direction = 90;
                rounder7.Direction = 90;
                rounder8.Direction = 90;
                rounder9.Direction = 90;

                rounder0.Behavior.AddBehavior(() => rounder0.Direction = 0, 1000);
                rounder1.Behavior.AddBehavior(() => rounder1.Direction = 20, 1000);
                rounder2.Behavior.AddBehavior(() => rounder2.Direction = 40, 1000);
                rounder3.Behavior.AddBehavior(() => rounder3.Direction = 60, 1000);
                rounder4.Behavior.AddBehavior(() => rounder4.Direction = 80, 1000);
                rounder5.Behavior.AddBehavior(() => rounder5.Direction = 100, 1000);
                rounder6.Behavior.AddBehavior(() => rounder6.Direction = 120, 1000);
                rounder7.Behavior.AddBehavior(() => rounder7.Direction = 140, 1000);
                rounder8.Behavior.AddBehavior(() => rounder8.Direction = 160, 1000);
                rounder9.Behavior.AddBehavior(() => rounder9.Direction = 180, 1000);

                EnemyGenerator.LaunchEnemy(rounder0);
                EnemyGenerator.LaunchEnemy(rounder1);
                EnemyGenerator.LaunchEnemy(rounder2);
                EnemyGenerator.LaunchEnemy(rounder3);
                EnemyGenerator.LaunchEnemy(rounder4);
                EnemyGenerator.LaunchEnemy(rounder5);
                EnemyGenerator.LaunchEnemy(rounder6);
                EnemyGenerator.LaunchEnemy(rounder7);
                EnemyGenerator.LaunchEnemy(rounder8);
                EnemyGenerator.LaunchEnemy(rounder9);

            }), 126000));

            // 127000: third-round right fan at x 1235.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                int shift = 300;
                Rounder rounder0 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder1 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder2 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder3 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder4 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder5 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder6 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder7 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder8 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder9 = new Rounder(Game, new Point(935 + shift, 1200));

                rounder0.Direction = 90;
                rounder1.Direction = 90;
                rounder2.Direction = 90;
                rounder3.Direction = 90;
                rounder4.Direction = 90;
                rounder5.Direction = 90;
                rounder6.Direction = 90;
                rounder7.Direction = 90;
                rounder8.Direction = 90;
                rounder9.Direction = 90;

                rounder0.Behavior.AddBehavior(() => rounder0.Direction = 0, 1000);
                rounder1.Behavior.AddBehavior(() => rounder1.Direction = 20, 1000);
                rounder2.Behavior.AddBehavior(() => rounder2.Direction = 40, 1000);
                rounder3.Behavior.AddBehavior(() => rounder3.Direction = 60, 1000);
                rounder4.Behavior.AddBehavior(() => rounder4.Direction = 80, 1000);
                rounder5.Behavior.AddBehavior(() => rounder5.Direction = 100, 1000);
                rounder6.Behavior.AddBehavior(() => rounder6.Direction = 120, 1000);
                rounder7.Behavior.AddBehavior(() => rounder7.Direction = 140, 1000);
                rounder8.Behavior.AddBehavior(() => rounder8.Direction = 160, 1000);
                rounder9.Behavior.AddBehavior(() => rounder9.Direction = 180, 1000);

                EnemyGenerator.LaunchEnemy(rounder0);
                EnemyGenerator.LaunchEnemy(rounder1);
                EnemyGenerator.LaunchEnemy(rounder2);
                EnemyGenerator.LaunchEnemy(rounder3);
                EnemyGenerator.LaunchEnemy(rounder4);
                EnemyGenerator.LaunchEnemy(rounder5);
                EnemyGenerator.LaunchEnemy(rounder6);
                EnemyGenerator.LaunchEnemy(rounder7);
                EnemyGenerator.LaunchEnemy(rounder8);
                EnemyGenerator.LaunchEnemy(rounder9);

            }), 127000));

            // 128000: third-round left fan at x 635, the last fan volley.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                int shift = -300;
                Rounder rounder0 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder1 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder2 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder3 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder4 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder5 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder6 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder7 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder8 = new Rounder(Game, new Point(935 + shift, 1200));
                Rounder rounder9 = new Rounder(Game, new Point(935 + shift, 1200));

                rounder0.Direction = 90;
                rounder1.Direction = 90;
                rounder2.Direction = 90;
                rounder3.Direction = 90;
                rounder4.Direction = 90;
                rounder5.Direction = 90;
                rounder6.Direction = 90;
                rounder7.Direction = 90;
                rounder8.Direction = 90;
                rounder9.Direction = 90;

                rounder0.Behavior.AddBehavior(() => rounder0.Direction = 0, 1000);
                rounder1.Behavior.AddBehavior(() => rounder1.Direction = 20, 1000);
                rounder2.Behavior.AddBehavior(() => rounder2.Direction = 40, 1000);
                rounder3.Behavior.AddBehavior(() => rounder3.Direction = 60, 1000);
                rounder4.Behavior.AddBehavior(() => rounder4.Direction = 80, 1000);
                rounder5.Behavior.AddBehavior(() => rounder5.Direction = 100, 1000);
                rounder6.Behavior.AddBehavior(() => rounder6.Direction = 120, 1000);
                rounder7.Behavior.AddBehavior(() => rounder7.Direction = 140, 1000);
                rounder8.Behavior.AddBehavior(() => rounder8.Direction = 160, 1000);
                rounder9.Behavior.AddBehavior(() => rounder9.Direction = 180, 1000);

                EnemyGenerator.LaunchEnemy(rounder0);
                EnemyGenerator.LaunchEnemy(rounder1);
                EnemyGenerator.LaunchEnemy(rounder2);
                EnemyGenerator.LaunchEnemy(rounder3);
                EnemyGenerator.LaunchEnemy(rounder4);
                EnemyGenerator.LaunchEnemy(rounder5);
                EnemyGenerator.LaunchEnemy(rounder6);
                EnemyGenerator.LaunchEnemy(rounder7);
                EnemyGenerator.LaunchEnemy(rounder8);
                EnemyGenerator.LaunchEnemy(rounder9);

            }), 128000));

            // 16000 + 112000 = 128000, the same time as the last left fan: a DarkRunner at x 827,
            // y -250, with Speed left at whatever DarkRunner sets itself.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                DarkRunner darkrunner = new DarkRunner(Game, new Point(827, -250));
                EnemyGenerator.LaunchEnemy(darkrunner);
            }), 16000 + 112000));

            // 32000 + 112000 = 144000: the same runner as at 128000, while the corner turret
            // volleys are still running.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                DarkRunner darkrunner = new DarkRunner(Game, new Point(827, -250));
                EnemyGenerator.LaunchEnemy(darkrunner);
            }), 32000 + 112000));

            // Five drone rows at 153000 + i * 4000, from 153000 to 169000.
            for( int i = 0; i < 5; i++ )
            { 
                eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
                {
                    // Three drones at x 530, 930 and 1330, 400 apart and centred on 930, all set
                    // to Speed 2f like the blocks.
                    Drone drone = new Drone(Game, new Point(530, -150), Game.contentHandler.DarkDrone, DroneType.Dark);
                    Drone drone2 = new Drone(Game, new Point(1330, -150), Game.contentHandler.DarkDrone, DroneType.Dark);
                    Drone drone3 = new Drone(Game, new Point(930, -150), Game.contentHandler.DarkDrone, DroneType.Dark);
                    drone.Speed = 2f;
                    drone2.Speed = 2f;
                    drone3.Speed = 2f;
                    EnemyGenerator.LaunchEnemy(drone);
                    EnemyGenerator.LaunchEnemy(drone2);
                    EnemyGenerator.LaunchEnemy(drone3);
                }), 153000 + ( i * 4000 )));
            }

            // 180000: a 13-block row at x 0 to 1800 plus one TriBot at x 960. Here i == 6 is
            // tested first, then even i gives DarkBlock and odd i gives DarkTurret, the reverse of
            // the 2000 row, where odd i gives DarkBlock.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                Block[] blocks = new Block[13];
                TriBot tribot2 = new TriBot(Game, new Point(960, -50));

                for (int i = 0; i < 13; i++)
                {
                    if (i == 6)
                        blocks[i] = new RedBlock(Game, new Point(i * 150, -150));
                    else
                    {
                        if( i % 2 == 0 )
                            blocks[i] = new DarkBlock(Game, new Point(i * 150, -150));
                        else
                            blocks[i] = new DarkTurret(Game, new Point(i * 150, -150));
                    }

                    // Set on the array element before the sequence is launched, so every block in
                    // the row carries Speed 2f and size 150.
                    blocks[i].Speed = 2f;
                    blocks[i].Size = new Size(150, 150);

                }

                // Launched as a sequence with spacing 1000 instead of all at once as at 2000; the
                // TriBot is launched directly in the same event.
                EnemyGenerator.LaunchEnemySequence(blocks, 1000);
                EnemyGenerator.LaunchEnemy(tribot2);
            }), 180000));

            // 196000: the row runs the other way, with x = 1770 - i * 150, so i = 0 is at 1770 and
            // i = 12 is at 1770 - 1800 = -30. These columns sit 30 to the left of the 0, 150, ...
            // grid used by the other rows.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                Block[] blocks = new Block[13];

                for (int i = 0; i < 13; i++)
                {
                    // 1770 - 6 * 150 = 870, so the RedBlock sits near the middle here as well.
                    if (i == 6)
                        blocks[i] = new RedBlock(Game, new Point(1770 - (i * 150), -150));
                    else
                    {
                        if (i % 2 == 0)
                            blocks[i] = new DarkBlock(Game, new Point(1770 - i * 150, -150));
                        else
                            blocks[i] = new DarkTurret(Game, new Point(1770 - i * 150, -150));
                    }

                    blocks[i].Speed = 2f;
                    blocks[i].Size = new Size(150, 150);

                }

                EnemyGenerator.LaunchEnemySequence(blocks, 1000);

                // Three TriBots at x -50, 960 and 1920: the left edge, the centre and the right
                // edge.
                TriBot tribot1 = new TriBot(Game, new Point(-50, -50));
                TriBot tribot2 = new TriBot(Game, new Point(960, -50));
                TriBot tribot3 = new TriBot(Game, new Point(1920, -50));

                EnemyGenerator.LaunchEnemy(tribot1);
                EnemyGenerator.LaunchEnemy(tribot2);
                EnemyGenerator.LaunchEnemy(tribot3);
            }), 196000));

            // 8000 + 204000 = 212000: the 180000 row layout again, this time with three TriBots,
            // and the last enemy wave before the boss sequence.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                Block[] blocks = new Block[13];

                for (int i = 0; i < 13; i++)
                {
                    if (i == 6)
                        blocks[i] = new RedBlock(Game, new Point(i * 150, -150));
                    else
                    {
                        if (i % 2 == 0)
                            blocks[i] = new DarkBlock(Game, new Point(i * 150, -150));
                        else
                            blocks[i] = new DarkTurret(Game, new Point(i * 150, -150));
                    }

                    blocks[i].Speed = 2f;
                    blocks[i].Size = new Size(150, 150);

                }

                EnemyGenerator.LaunchEnemySequence(blocks, 1000);

                TriBot tribot1 = new TriBot(Game, new Point(-50, -50));
                TriBot tribot2 = new TriBot(Game, new Point(960, -50));
                TriBot tribot3 = new TriBot(Game, new Point(1920, -50));

                EnemyGenerator.LaunchEnemy(tribot1);
                EnemyGenerator.LaunchEnemy(tribot2);
                EnemyGenerator.LaunchEnemy(tribot3);
                // Ends the Fire asteroid field started at the top of this method; after this the
                // script launches no enemy except the boss.
                asteroidField.Stop();
            }), 8000 + 204000));

            // 240000: start of the boss sequence.
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                // Set before the stop because Update only starts cues for Normal or Boss, so once
                // the stopped cue reports it is not playing, no new track starts.
                musicType = MusicType.None;
                // Immediate cuts the track at once instead of letting it play out as authored.
                Game.SoundHandler.cue.Stop(AudioStopOptions.Immediate);
                // Both warning flags are set together here, and nothing in this class clears them.
                warningActive = true;
                warningVisible = true;
                // Passes 10000 to Game.DamageAllEnemies, which acts on whatever enemies are still
                // alive from the earlier waves.
                Game.DamageAllEnemies(10000);
                
                // Each ship is sent back to its own StartingPosition. ship2 to ship4 are moved
                // only when that many players take part; for example, with NumPlayers = 3 the
                // checks > 1 and > 2 pass, so ship, ship2 and ship3 move and ship4 is left alone.
                Game.ship.MoveToSpot(Game.ship.StartingPosition);

                if(Game.NumPlayers > 1)
                    Game.ship2.MoveToSpot(Game.ship2.StartingPosition);

                if (Game.NumPlayers > 2)
                    Game.ship3.MoveToSpot(Game.ship3.StartingPosition);

                if (Game.NumPlayers > 3)
                    Game.ship4.MoveToSpot(Game.ship4.StartingPosition);
            }), 240000));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                // 241000: the announcement goes through soundBank, not musicSoundBank, and PlayCue
                // returns no Cue, so it never replaces Game.SoundHandler.cue or affects Update's
                // music check.
                Game.SoundHandler.soundBank.PlayCue("battle_formation_engaged");
            }), 241000));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                // 247000: launches the instance built in the constructor, 7000 after the warning
                // began.
                EnemyGenerator.LaunchEnemy(boss);
            }), 247000));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                // 248000: the boss intro is played directly, and musicType becomes Boss right
                // after, so when this cue ends Update's Boss branch starts "boss1-2".
                Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-1");
                Game.SoundHandler.cue.Play();
                musicType = MusicType.Boss;
            }), 248000));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                // 253000, the latest time in the schedule: for every ship in Game.AllShips,
                // MakeInvincible(false) is called and CanMove is set to true, 5000 after the boss
                // was launched.
                foreach(Ship ship in Game.AllShips)
                {
                    ship.MakeInvincible(false);
                    ship.CanMove = true;
                }
            }), 253000));

            

        }
    }
}
