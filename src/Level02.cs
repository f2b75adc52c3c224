/*
 * Scripts one game level as a timeline: the constructor builds the boss, three slow background
 * galaxy projectiles and the opening music cue. InitLevelEvents then fills eventList with
 * LevelEvent entries, each pairing a delegate with a number that rises through the list, and
 * Update keeps the music going by swapping in a follow-up cue whenever the stored one stops. The
 * delegates share the objects made in the constructor: the galaxies are added to BackSceneryList
 * at three points, the boss is launched near the end, and musicType, rewritten by late events,
 * decides which cue Update picks next. Every enemy wave goes through EnemyGenerator, either as an
 * array handed to LaunchEnemySequence with a spacing argument or one enemy at a time through
 * LaunchEnemy, which is how the all-at-once formations keep their shape.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace StarField
{
    /// <summary>
    /// eventList, BackSceneryList, asteroidField, musicType, LevelName, warningActive and
    /// warningVisible are not declared in this class, so they are members it inherits; this class
    /// only fills them with its own content and reads Game for audio, content and ships.
    /// </summary>
    public class Level02 : Level
    {
        /// <summary>
        /// Passes game and numPlayers to Level, then prepares the objects the event delegates will
        /// use later. The boss and the galaxies are created here, but they only enter play when
        /// their events launch or add them. The music cue is started last, so Game.SoundHandler.cue
        /// already holds a cue by the time Update first reads IsPlaying on it.
        /// </summary>
        public Level02(StarFieldGame game, int numPlayers)
            : base(game, numPlayers)
        {
            // Built once and kept in the boss field; the event with value 256000 launches this
            // same instance rather than a new one.
            boss = new BossZeta(Game);
            LevelName = "LEVEL 2";
            // Each galaxy starts at a negative y, set back further for each one (-500, -700,
            // -900), with angle -90. They stay out of BackSceneryList until the events at 2000,
            // 50000 and 107000 add them one by one.
            galaxy01 = new Projectile(Game, Game.Content.Load<Texture2D>("Images\\galaxy04"), new Point(200, -500), -90);
            galaxy02 = new Projectile(Game, Game.Content.Load<Texture2D>("Images\\galaxy05"), new Point(1050, -700), -90);
            galaxy03 = new Projectile(Game, Game.Content.Load<Texture2D>("Images\\galaxy06"), new Point(660, -900), -90);
            // All three galaxies share a speed of 0.5, far below the 2 to 12 given to enemies
            // later in the level.
            galaxy01.Speed = 0.5f;
            galaxy02.Speed = 0.5f;
            galaxy03.Speed = 0.5f;
            // Normal is what makes Update follow this opening cue with Level1-2 once it ends.
            musicType = MusicType.Normal;
            // The cue is kept in SoundHandler.cue rather than played through PlayCue because
            // Update polls this stored cue to know when to chain the next one.
            Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("Level1-1");
            Game.SoundHandler.cue.Play();
        }

        /// <summary>
        /// Created in the constructor so the boss exists for the whole level; only the late event
        /// launches it.
        /// </summary>
        private BossZeta boss;

        /// <summary>
        /// The three galaxies are held as fields because the constructor loads them and separate
        /// event delegates add them to the background later.
        /// </summary>
        private Projectile galaxy01;
        private Projectile galaxy02;
        private Projectile galaxy03;

        /// <summary>
        /// Runs the music chain before the base update. When the stored cue has stopped, a fresh
        /// cue is fetched by name and stored, so the follow-up repeats: each time Level1-2 ends,
        /// another Level1-2 cue replaces it. An XNA Cue that has stopped can't be played again,
        /// which is why each pass calls GetCue for a new one.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            // Polled every update, so the follow-up starts on the first update after the current
            // cue ends.
            if (!Game.SoundHandler.cue.IsPlaying)
            {
                // Normal covers the part of the level before the boss; it is set in the
                // constructor and stays until the 249000 event.
                if (musicType == MusicType.Normal)
                {
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("Level1-2");
                    Game.SoundHandler.cue.Play();
                }
                else if (musicType == MusicType.Boss)
                {
                    // Set up by the 257000 event, which plays boss1-1 and switches musicType to
                    // Boss, so boss1-2 follows and then repeats. With MusicType.None neither
                    // branch runs, which keeps the music silent between the 249000 and 257000
                    // events.
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-2");
                    Game.SoundHandler.cue.Play();
                }
            }
            // Called after the music check so Level's own per-frame work runs on every update,
            // whether or not a cue was swapped.
            base.Update(gameTime);
        }

        /// <summary>
        /// Builds the whole timeline by appending LevelEvent objects to eventList in rising order
        /// of their second argument; some entries share a value (2000, 20000, 36000, 90000). Each
        /// delegate allocates its enemies only when it runs, so setup creates just the closures.
        /// The base call comes first so Level's own setup happens before these entries are
        /// appended.
        /// </summary>
        public override void InitLevelEvents()
        {
            base.InitLevelEvents();
            // Started with 1 and 55 and left running until the 243000 event calls Stop, so it
            // spans almost all of the pre-boss waves.
            asteroidField.Start(1, 55);
            // Five green drones in a row at x = 250 + i * 100, giving 250, 350, 450, 550 and 650,
            // all at y -50, handed over with a spacing of 100.
            eventList.Add(new LevelEvent(delegate
            {
                Drone[] greenDrones = new Drone[5];
                for (int i = 0; i < greenDrones.Length; i++)
                {
                    greenDrones[i] = new Drone(Game, new Point(250 + i * 100, -50), Game.contentHandler.DroneGreen, DroneType.Green);
                }
                EnemyGenerator.LaunchEnemySequence(greenDrones, 100);
                // Adds the galaxy01 instance built in the constructor; the same object is used, so
                // its speed and angle are the ones set there.
                BackSceneryList.Add(galaxy01);
            }, 2000));
            // Mirror of the previous wave about x 1920: i = 0 gives 1920 - 250 = 1670 and i = 4
            // gives 1920 - 650 = 1270. Both waves carry 2000.
            eventList.Add(new LevelEvent(delegate
            {
                Drone[] greenDrones = new Drone[5];
                for (int i = 0; i < greenDrones.Length; i++)
                {
                    greenDrones[i] = new Drone(Game, new Point(1920 - (250 + i * 100), -50), Game.contentHandler.DroneGreen, DroneType.Green);
                }
                EnemyGenerator.LaunchEnemySequence(greenDrones, 100);
            }, 2000));
            // Ten rounders queued at x 1010, 50 right of 960, with spacing 250. The next wave uses
            // x 910, 50 left of 960, and the opposite turn, so the two streams start side by side.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] enemies = new Rounder[10];
                for (int i = 0; i < enemies.Length; i++)
                {
                    // RedRounder only at the ends: i = 0 and i = enemies.Length - 1 = 9, so the
                    // stream is red, eight plain, red.
                    if (i == 0 || i == enemies.Length - 1)
                    {
                        enemies[i] = new RedRounder(Game, new Point(1010, -50));
                    }
                    else
                    {
                        enemies[i] = new Rounder(Game, new Point(1010, -50));
                    }

                    // The lambda below captures this local instead of enemies[i]. In C# the for
                    // loop's i is one variable shared by all iterations, so a lambda reading
                    // enemies[i] would see i as 10 when it ran and throw on the out-of-range
                    // index; a new local per iteration pins each closure to its own rounder.
                    Rounder currentRounder = enemies[i];

                    // The behavior sets Direction to 45 with the argument 3000; its partner wave
                    // below turns to 135, which is 90 away.
                    enemies[i].Behavior.AddBehavior(() => currentRounder.Direction = 45, 3000);
                }
                EnemyGenerator.LaunchEnemySequence(enemies, 250);
            }, 3000));
            // Same build as the 3000 wave but at x 910 with a turn to 135; it carries 5000, so it
            // comes after the first stream.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] enemies = new Rounder[10];
                for (int i = 0; i < enemies.Length; i++)
                {
                    if (i == 0 || i == enemies.Length - 1)
                    {
                        enemies[i] = new RedRounder(Game, new Point(910, -50));
                    }
                    else
                    {
                        enemies[i] = new Rounder(Game, new Point(910, -50));
                    }

                    Rounder currentRounder = enemies[i];

                    enemies[i].Behavior.AddBehavior(() => currentRounder.Direction = 135, 3000);
                }
                EnemyGenerator.LaunchEnemySequence(enemies, 250);
            }, 5000));
            // Two TriBots given to LaunchEnemy at once, at 400 and its mirror 1520 (1920 - 400).
            eventList.Add(new LevelEvent(delegate
            {
                TriBot bot1 = new TriBot(Game, new Point(400, -50));
                TriBot bot2 = new TriBot(Game, new Point(1520, -50));
                EnemyGenerator.LaunchEnemy(bot1);
                EnemyGenerator.LaunchEnemy(bot2);
            }, 8000));
            // Twelve weaving rounders all queued at x 350 with spacing 220; Weave is set on each
            // before the array is handed over.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] enemies = new Rounder[12];
                for (int i = 0; i < enemies.Length; i++)
                {
                    enemies[i] = new Rounder(Game, new Point(350, -50));
                    enemies[i].Weave = true;
                }
                EnemyGenerator.LaunchEnemySequence(enemies, 220);
            }, 14000));
            // Mirror of the 14000 wave at 1920 - 350 = 1570, carrying 2000 more.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] enemies = new Rounder[12];
                for (int i = 0; i < enemies.Length; i++)
                {
                    enemies[i] = new Rounder(Game, new Point(1920 - 350, -50));
                    enemies[i].Weave = true;
                }
                EnemyGenerator.LaunchEnemySequence(enemies, 220);
            }, 16000));
            // Two columns of five blue drones at 860 and 1060, 100 either side of 960, with the
            // wide spacing of 1000; both sequences are handed over in the same delegate.
            eventList.Add(new LevelEvent(delegate
            {
                Drone[] blueDronesLeft = new Drone[5];
                Drone[] blueDronesRight = new Drone[5];
                for (int i = 0; i < blueDronesLeft.Length; i++)
                {
                    blueDronesLeft[i] = new Drone(Game, new Point(860, -50), Game.contentHandler.DroneBlue, DroneType.Blue);
                    blueDronesRight[i] = new Drone(Game, new Point(1060, -50), Game.contentHandler.DroneBlue, DroneType.Blue);
                }
                EnemyGenerator.LaunchEnemySequence(blueDronesLeft, 1000);
                EnemyGenerator.LaunchEnemySequence(blueDronesRight, 1000);
            }, 20000));
            // Shares 20000 with the blue drones: two red drones at 960, midway between the blue
            // columns, with spacing 2000.
            eventList.Add(new LevelEvent(delegate
            {
                Drone[] redDrones = new Drone[2];
                for (int i = 0; i < redDrones.Length; i++)
                {
                    redDrones[i] = new Drone(Game, new Point(960, -50), Game.contentHandler.DroneRed, DroneType.Red);
                }
                EnemyGenerator.LaunchEnemySequence(redDrones, 2000);
            }, 20000));
            // Four groups of ten rounders, one per edge. The start points pair up as mirrors about
            // 1920: left (-50, 150) with right (1970, 1050), and top (1770, -50) with bottom (150,
            // 1200).
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] leftRounders = new Rounder[10];
                Rounder[] topRounders = new Rounder[10];
                Rounder[] rightRounders = new Rounder[10];
                Rounder[] bottomRounders = new Rounder[10];
                for (int i = 0; i < leftRounders.Length; i++)
                {
                    leftRounders[i] = new Rounder(Game, new Point(-50, 150));
                    topRounders[i] = new Rounder(Game, new Point(1770, -50));
                    rightRounders[i] = new Rounder(Game, new Point(1970, 1050));
                    bottomRounders[i] = new Rounder(Game, new Point(150, 1200));

                    // Each group's start angle differs from the one before by 90 (0, -90, 180, 90
                    // in group order), so the four streams come in from different sides.
                    leftRounders[i].Direction = 0;
                    topRounders[i].Direction = -90;
                    rightRounders[i].Direction = 180;
                    bottomRounders[i].Direction = 90;

                    // One local per group per iteration, so each of the four closures below refers
                    // to the rounder made on that pass and not to the shared loop index.
                    Rounder currentRounder1 = leftRounders[i];
                    Rounder currentRounder2 = topRounders[i];
                    Rounder currentRounder3 = rightRounders[i];
                    Rounder currentRounder4 = bottomRounders[i];

                    // Every group turns by 225 from its start angle, taken modulo 360: 0 to 225,
                    // -90 to 135, 180 to 405 which is 45, and 90 to 315 which is -45.
                    leftRounders[i].Behavior.AddBehavior(() =>
                    {
                        currentRounder1.Direction = 225;
                    }, 4000);

                    topRounders[i].Behavior.AddBehavior(() =>
                    {
                        currentRounder2.Direction = 135;
                    }, 4000);

                    rightRounders[i].Behavior.AddBehavior(() =>
                    {
                        currentRounder3.Direction = 45;
                    }, 4000);

                    bottomRounders[i].Behavior.AddBehavior(() =>
                    {
                        currentRounder4.Direction = -45;
                    }, 4000);
                }

                // All four arrays use the same spacing of 500, and they are handed over one after
                // another in the same delegate.
                EnemyGenerator.LaunchEnemySequence(leftRounders, 500);
                EnemyGenerator.LaunchEnemySequence(topRounders, 500);
                EnemyGenerator.LaunchEnemySequence(rightRounders, 500);
                EnemyGenerator.LaunchEnemySequence(bottomRounders, 500);
            }, 28000));
            // Three grey robots at x = 200 + i * 75, giving 200, 275 and 350, each with Speed 2,
            // spacing 1000.
            eventList.Add(new LevelEvent(delegate
            {
                RobotGray[] robots = new RobotGray[3];
                for (int i = 0; i < robots.Length; i++)
                {
                    // The third constructor argument, -90, is the same angle given to the galaxies
                    // and to the single robot at 218000.
                    robots[i] = new RobotGray(Game, new Point(200 + i * 75, -50), -90);
                    robots[i].Speed = 2f;
                }
                EnemyGenerator.LaunchEnemySequence(robots, 1000);
            }, 36000));
            // Mirror of the previous robot wave: 1920 - 200 = 1720, 1645 and 1570; both carry
            // 36000.
            eventList.Add(new LevelEvent(delegate
            {
                RobotGray[] robots = new RobotGray[3];
                for (int i = 0; i < robots.Length; i++)
                {
                    robots[i] = new RobotGray(Game, new Point(1920 - (200 + i * 75), -50), -90);
                    robots[i].Speed = 2f;
                }
                EnemyGenerator.LaunchEnemySequence(robots, 1000);
            }, 36000));
            // Two sets of eight spiralling rounders from x 960, sharing size, spiral speed, angle
            // -90 and speed 2.5.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] leftSpiralers = new Rounder[8];
                Rounder[] rightSpiralers = new Rounder[8];
                for (int i = 0; i < leftSpiralers.Length; i++)
                {
                    leftSpiralers[i] = new Rounder(Game, new Point(960, -50));
                    leftSpiralers[i].SpiralSize = 5;
                    leftSpiralers[i].SpiralSpeed = 5;
                    leftSpiralers[i].Direction = -90;
                    leftSpiralers[i].Speed = 2.5f;
                    // The right set starts at y -75 instead of -50 and sets SpiralReverse, so the
                    // two sets differ only in start y and spiral reversal.
                    rightSpiralers[i] = new Rounder(Game, new Point(960, -75));
                    rightSpiralers[i].SpiralSize = 5;
                    rightSpiralers[i].SpiralSpeed = 5;
                    rightSpiralers[i].Direction = -90;
                    rightSpiralers[i].SpiralReverse = true;
                    rightSpiralers[i].Speed = 2.5f;
                }
                // Both sequences use a spacing of 500 and are handed over one after the other.
                EnemyGenerator.LaunchEnemySequence(leftSpiralers, 500);
                EnemyGenerator.LaunchEnemySequence(rightSpiralers, 500);
            }, 42000));
            // Groups of three RedRounders alternate between x 250 and 1670 (1920 - 250) over the
            // events from 50000 to 53000, each with spacing 400.
            eventList.Add(new LevelEvent(delegate
            {
                RedRounder[] redRounders = new RedRounder[3];
                for (int i = 0; i < redRounders.Length; i++)
                {
                    redRounders[i] = new RedRounder(Game, new Point(250, -50));
                }
                EnemyGenerator.LaunchEnemySequence(redRounders, 400);
                // galaxy02 joins the background with the first red group; it keeps the -700 start
                // y and 0.5 speed from the constructor.
                BackSceneryList.Add(galaxy02);
            }, 50000));
            // Right-hand group at 1920 - 250 = 1670, one thousand after the left group.
            eventList.Add(new LevelEvent(delegate
            {
                RedRounder[] redRounders = new RedRounder[3];
                for (int i = 0; i < redRounders.Length; i++)
                {
                    redRounders[i] = new RedRounder(Game, new Point(1920 - 250, -50));
                }
                EnemyGenerator.LaunchEnemySequence(redRounders, 400);
            }, 51000));
            // Left again at 250; the left/right alternation repeats once more before the
            // streamers.
            eventList.Add(new LevelEvent(delegate
            {
                RedRounder[] redRounders = new RedRounder[3];
                for (int i = 0; i < redRounders.Length; i++)
                {
                    redRounders[i] = new RedRounder(Game, new Point(250, -50));
                }
                EnemyGenerator.LaunchEnemySequence(redRounders, 400);
            }, 52000));
            // Last group of this run, back on the right at 1670.
            eventList.Add(new LevelEvent(delegate
            {
                RedRounder[] redRounders = new RedRounder[3];
                for (int i = 0; i < redRounders.Length; i++)
                {
                    redRounders[i] = new RedRounder(Game, new Point(1920 - 250, -50));
                }
                EnemyGenerator.LaunchEnemySequence(redRounders, 400);
            }, 53000));
            // Eighteen fast rounders (speed 12) from x -50 at y 500 with angle 0 and spacing 100.
            // The events from 56000 to 61000 alternate sides and rows: left at y 500, right at y
            // 700, left at 400, right at 800.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] topStreamers = new Rounder[18];
                for (int i = 0; i < topStreamers.Length; i++)
                {
                    topStreamers[i] = new Rounder(Game, new Point(-50, 500));
                    topStreamers[i].Direction = 0;
                    topStreamers[i].Speed = 12f;
                }
                EnemyGenerator.LaunchEnemySequence(topStreamers, 100);
            }, 56000));
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] bottomStreamers = new Rounder[18];
                for (int i = 0; i < bottomStreamers.Length; i++)
                {
                    // The right stream starts at 1970, the mirror of -50 about 1920, with angle
                    // 180, opposite to the left stream's 0.
                    bottomStreamers[i] = new Rounder(Game, new Point(1970, 700));
                    bottomStreamers[i].Direction = 180;
                    bottomStreamers[i].Speed = 12f;
                }
                EnemyGenerator.LaunchEnemySequence(bottomStreamers, 100);
            }, 57000));
            // Left stream again, moved to y 400, so it is 100 off the earlier y 500 row.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] topStreamers = new Rounder[18];
                for (int i = 0; i < topStreamers.Length; i++)
                {
                    topStreamers[i] = new Rounder(Game, new Point(-50, 400));
                    topStreamers[i].Direction = 0;
                    topStreamers[i].Speed = 12f;
                }
                EnemyGenerator.LaunchEnemySequence(topStreamers, 100);
            }, 59000));
            // Right stream at y 800, 100 off its earlier y 700 row; the four rows are 400, 500,
            // 700 and 800.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] bottomStreamers = new Rounder[18];
                for (int i = 0; i < bottomStreamers.Length; i++)
                {
                    bottomStreamers[i] = new Rounder(Game, new Point(1970, 800));
                    bottomStreamers[i].Direction = 180;
                    bottomStreamers[i].Speed = 12f;
                }
                EnemyGenerator.LaunchEnemySequence(bottomStreamers, 100);
            }, 61000));
            // Ten green drones on each side of x 960: left at 960 - (25 + i * 50), from 935 down
            // to 485, right at 960 + (25 + i * 50), from 985 up to 1435. The rows stay 50 apart,
            // with a 50 gap at 960.
            eventList.Add(new LevelEvent(delegate
            {
                Drone[] leftGreenDrones = new Drone[10];
                Drone[] rightGreenDrones = new Drone[10];
                for (int i = 0; i < leftGreenDrones.Length; i++)
                {
                    leftGreenDrones[i] = new Drone(Game, new Point(960 - (25 + i * 50), -50), Game.contentHandler.DroneGreen, DroneType.Green);
                    rightGreenDrones[i] = new Drone(Game, new Point(960 + (25 + i * 50), -50), Game.contentHandler.DroneGreen, DroneType.Green);
                }
                EnemyGenerator.LaunchEnemySequence(leftGreenDrones, 300);
                EnemyGenerator.LaunchEnemySequence(rightGreenDrones, 300);
            }, 63000));
            // Two streams of twelve from x 910 and 1010, each enemy with two timed turns.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] leftRounders = new Rounder[12];
                Rounder[] rightRounders = new Rounder[12];
                for (int i = 0; i < leftRounders.Length; i++)
                {
                    // i % 6 is 0 for i = 0 and i = 6, so those two slots in each array are
                    // RedRounders and the other ten are plain Rounders.
                    if (i % 6 != 0)
                    {
                        leftRounders[i] = new Rounder(Game, new Point(910, -50));
                        rightRounders[i] = new Rounder(Game, new Point(1010, -50));
                    }
                    else
                    {
                        leftRounders[i] = new RedRounder(Game, new Point(910, -50));
                        rightRounders[i] = new RedRounder(Game, new Point(1010, -50));
                    }

                    // Separate locals pin each closure to this iteration's pair; see the capture
                    // note on the 3000 wave.
                    Rounder currentRounder1 = leftRounders[i];
                    Rounder currentRounder2 = rightRounders[i];

                    // At 2000 the streams turn in opposite directions, 180 for the one from 910
                    // and 0 for the one from 1010.
                    leftRounders[i].Behavior.AddBehavior(() => currentRounder1.Direction = 180, 2000);
                    rightRounders[i].Behavior.AddBehavior(() => currentRounder2.Direction = 0, 2000);

                    // Each enemy's second behavior, at 4000, turns the left stream to 45 and the
                    // right to 135. AddBehavior is called twice on the same Behavior, and the
                    // later call is given the larger number.
                    leftRounders[i].Behavior.AddBehavior(() => currentRounder1.Direction = 45, 4000);
                    rightRounders[i].Behavior.AddBehavior(() => currentRounder2.Direction = 135, 4000);
                }

                EnemyGenerator.LaunchEnemySequence(leftRounders, 500);
                EnemyGenerator.LaunchEnemySequence(rightRounders, 500);
            }, 66000));
            // Two TriBots at 460 and 1460, mirrors about 1920, closer to 960 than the 400/1520
            // pair at 8000.
            eventList.Add(new LevelEvent(delegate
            {
                TriBot bot1 = new TriBot(Game, new Point(460, -50));
                TriBot bot2 = new TriBot(Game, new Point(1460, -50));
                EnemyGenerator.LaunchEnemy(bot1);
                EnemyGenerator.LaunchEnemy(bot2);
            }, 77000));
            // From 83000 to 90000 the streamer pattern of 56000 to 61000 plays twice in a row, one
            // entry per 1000: left 500, right 700, left 400, right 800, then the same again.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] topStreamers = new Rounder[18];
                for (int i = 0; i < topStreamers.Length; i++)
                {
                    topStreamers[i] = new Rounder(Game, new Point(-50, 500));
                    topStreamers[i].Direction = 0;
                    topStreamers[i].Speed = 12f;
                }
                EnemyGenerator.LaunchEnemySequence(topStreamers, 100);
            }, 83000));
            // Right stream at y 700, same build as the 57000 event.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] bottomStreamers = new Rounder[18];
                for (int i = 0; i < bottomStreamers.Length; i++)
                {
                    bottomStreamers[i] = new Rounder(Game, new Point(1970, 700));
                    bottomStreamers[i].Direction = 180;
                    bottomStreamers[i].Speed = 12f;
                }
                EnemyGenerator.LaunchEnemySequence(bottomStreamers, 100);
            }, 84000));
            // Left stream at y 400, same build as the 59000 event.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] topStreamers = new Rounder[18];
                for (int i = 0; i < topStreamers.Length; i++)
                {
                    topStreamers[i] = new Rounder(Game, new Point(-50, 400));
                    topStreamers[i].Direction = 0;
                    topStreamers[i].Speed = 12f;
                }
                EnemyGenerator.LaunchEnemySequence(topStreamers, 100);
            }, 85000));
            // Right stream at y 800, same build as the 61000 event.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] bottomStreamers = new Rounder[18];
                for (int i = 0; i < bottomStreamers.Length; i++)
                {
                    bottomStreamers[i] = new Rounder(Game, new Point(1970, 800));
                    bottomStreamers[i].Direction = 180;
                    bottomStreamers[i].Speed = 12f;
                }
                EnemyGenerator.LaunchEnemySequence(bottomStreamers, 100);
            }, 86000));
            // Second pass of the pattern starts here, left at y 500.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] topStreamers = new Rounder[18];
                for (int i = 0; i < topStreamers.Length; i++)
                {
                    topStreamers[i] = new Rounder(Game, new Point(-50, 500));
                    topStreamers[i].Direction = 0;
                    topStreamers[i].Speed = 12f;
                }
                EnemyGenerator.LaunchEnemySequence(topStreamers, 100);
            }, 87000));
            // Right stream at y 700 in the second pass.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] bottomStreamers = new Rounder[18];
                for (int i = 0; i < bottomStreamers.Length; i++)
                {
                    bottomStreamers[i] = new Rounder(Game, new Point(1970, 700));
                    bottomStreamers[i].Direction = 180;
                    bottomStreamers[i].Speed = 12f;
                }
                EnemyGenerator.LaunchEnemySequence(bottomStreamers, 100);
            }, 88000));
            // Left stream at y 400 in the second pass.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] topStreamers = new Rounder[18];
                for (int i = 0; i < topStreamers.Length; i++)
                {
                    topStreamers[i] = new Rounder(Game, new Point(-50, 400));
                    topStreamers[i].Direction = 0;
                    topStreamers[i].Speed = 12f;
                }
                EnemyGenerator.LaunchEnemySequence(topStreamers, 100);
            }, 89000));
            // Last streamer of the block; the corner RedRounders below carry the same value,
            // 90000.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] bottomStreamers = new Rounder[18];
                for (int i = 0; i < bottomStreamers.Length; i++)
                {
                    bottomStreamers[i] = new Rounder(Game, new Point(1970, 800));
                    bottomStreamers[i].Direction = 180;
                    bottomStreamers[i].Speed = 12f;
                }
                EnemyGenerator.LaunchEnemySequence(bottomStreamers, 100);
            }, 90000));
            // One RedRounder from each corner point, (-50, -50), (1970, -50), (1970, 1200) and
            // (-50, 1200), each launched singly.
            eventList.Add(new LevelEvent(delegate
            {
                RedRounder r1 = new RedRounder(Game, new Point(-50, -50));
                RedRounder r2 = new RedRounder(Game, new Point(1970, -50));
                RedRounder r3 = new RedRounder(Game, new Point(1970, 1200));
                RedRounder r4 = new RedRounder(Game, new Point(-50, 1200));

                // Going around the corners, the angles -45, 225, 135 and 45 step by 90, with 225
                // the same as -135.
                r1.Direction = -45;
                r2.Direction = 225;
                r3.Direction = 135;
                r4.Direction = 45;

                EnemyGenerator.LaunchEnemy(r1);
                EnemyGenerator.LaunchEnemy(r2);
                EnemyGenerator.LaunchEnemy(r3);
                EnemyGenerator.LaunchEnemy(r4);
            }, 90000));
            // Three robots at 910, 960 and 1010, each launched inside the loop right after it is
            // built, so no spacing applies between them.
            eventList.Add(new LevelEvent(delegate
            {
                RobotGray[] robots = new RobotGray[3];
                for (int i = 0; i < robots.Length; i++)
                {
                    robots[i] = new RobotGray(Game, new Point(910 + i * 50, -50), -90);
                    robots[i].Speed = 2f;
                    EnemyGenerator.LaunchEnemy(robots[i]);
                }
            }, 92000));
            // Five drones at x = 360 - i * 40, giving 360, 320, 280, 240 and 200; the first four
            // are blue and only the last, i = 4, is red.
            eventList.Add(new LevelEvent(delegate
            {
                Drone[] dronesLeft = new Drone[5];
                for (int i = 0; i < dronesLeft.Length; i++)
                {
                    // i < Length - 1 is true for i = 0 to 3, so the red drone is always the final
                    // entry and is handed over last.
                    if (i < dronesLeft.Length - 1)
                    {
                        dronesLeft[i] = new Drone(Game, new Point(360 - i * 40, -50), Game.contentHandler.DroneBlue, DroneType.Blue);
                    }
                    else
                    {
                        dronesLeft[i] = new Drone(Game, new Point(360 - i * 40, -50), Game.contentHandler.DroneRed, DroneType.Red);
                    }
                }
                EnemyGenerator.LaunchEnemySequence(dronesLeft, 200);
            }, 96000));
            // Same build on the right at x = 1520 + i * 40, giving 1520 to 1680, again red only
            // for the last drone.
            eventList.Add(new LevelEvent(delegate
            {
                Drone[] dronesRight = new Drone[5];
                for (int i = 0; i < dronesRight.Length; i++)
                {
                    if (i < dronesRight.Length - 1)
                    {
                        dronesRight[i] = new Drone(Game, new Point(1520 + i * 40, -50), Game.contentHandler.DroneBlue, DroneType.Blue);
                    }
                    else
                    {
                        dronesRight[i] = new Drone(Game, new Point(1520 + i * 40, -50), Game.contentHandler.DroneRed, DroneType.Red);
                    }
                }
                EnemyGenerator.LaunchEnemySequence(dronesRight, 200);
            }, 98000));
            // Two robots at 860 and 1060; Speed is not set here, unlike the other RobotGray groups
            // that set it to 2.
            eventList.Add(new LevelEvent(delegate
            {
                RobotGray robot1 = new RobotGray(Game, new Point(860, -50), -90);
                RobotGray robot2 = new RobotGray(Game, new Point(1060, -50), -90);
                EnemyGenerator.LaunchEnemy(robot1);
                EnemyGenerator.LaunchEnemy(robot2);
            }, 100000));
            // A single TriBot at 960.
            eventList.Add(new LevelEvent(delegate
            {
                TriBot bot = new TriBot(Game, new Point(960, -50));
                EnemyGenerator.LaunchEnemy(bot);
            }, 102000));
            // A column of four from x 560 in the order RedRounder, red drone, red drone,
            // RedRounder, with spacing 400. The events from 107000 to 131000 repeat it, moving 100
            // right each time: 560, 660 and on up to 1360, one event every 3000.
            eventList.Add(new LevelEvent(delegate
            {
                RedRounder round1 = new RedRounder(Game, new Point(560, -50));
                RedRounder round2 = new RedRounder(Game, new Point(560, -50));
                Drone drone1 = new Drone(Game, new Point(560, -50), Game.contentHandler.DroneRed, DroneType.Red);
                Drone drone2 = new Drone(Game, new Point(560, -50), Game.contentHandler.DroneRed, DroneType.Red);
                // The chained assignment gives all four the same speed of 3, assigned right to
                // left.
                round1.Speed = round2.Speed = drone1.Speed = drone2.Speed = 3f;
                // The array is typed Enemy[] so RedRounders and Drones can share one sequence;
                // both must convert to Enemy for this to compile.
                EnemyGenerator.LaunchEnemySequence(new Enemy[]{ round1, drone1, drone2, round2 }, 400);
                // galaxy03, the last galaxy, joins the background with the first column.
                BackSceneryList.Add(galaxy03);
            }, 107000));
            // Column at 660.
            eventList.Add(new LevelEvent(delegate
            {
                RedRounder round1 = new RedRounder(Game, new Point(660, -50));
                RedRounder round2 = new RedRounder(Game, new Point(660, -50));
                Drone drone1 = new Drone(Game, new Point(660, -50), Game.contentHandler.DroneRed, DroneType.Red);
                Drone drone2 = new Drone(Game, new Point(660, -50), Game.contentHandler.DroneRed, DroneType.Red);
                round1.Speed = round2.Speed = drone1.Speed = drone2.Speed = 3f;
                EnemyGenerator.LaunchEnemySequence(new Enemy[] { round1, drone1, drone2, round2 }, 400);
            }, 110000));
            // Column at 760.
            eventList.Add(new LevelEvent(delegate
            {
                RedRounder round1 = new RedRounder(Game, new Point(760, -50));
                RedRounder round2 = new RedRounder(Game, new Point(760, -50));
                Drone drone1 = new Drone(Game, new Point(760, -50), Game.contentHandler.DroneRed, DroneType.Red);
                Drone drone2 = new Drone(Game, new Point(760, -50), Game.contentHandler.DroneRed, DroneType.Red);
                round1.Speed = round2.Speed = drone1.Speed = drone2.Speed = 3f;
                EnemyGenerator.LaunchEnemySequence(new Enemy[] { round1, drone1, drone2, round2 }, 400);
            }, 113000));
            // Column at 860.
            eventList.Add(new LevelEvent(delegate
            {
                RedRounder round1 = new RedRounder(Game, new Point(860, -50));
                RedRounder round2 = new RedRounder(Game, new Point(860, -50));
                Drone drone1 = new Drone(Game, new Point(860, -50), Game.contentHandler.DroneRed, DroneType.Red);
                Drone drone2 = new Drone(Game, new Point(860, -50), Game.contentHandler.DroneRed, DroneType.Red);
                round1.Speed = round2.Speed = drone1.Speed = drone2.Speed = 3f;
                EnemyGenerator.LaunchEnemySequence(new Enemy[] { round1, drone1, drone2, round2 }, 400);
            }, 116000));
            // Column at 960, the middle of the run.
            eventList.Add(new LevelEvent(delegate
            {
                RedRounder round1 = new RedRounder(Game, new Point(960, -50));
                RedRounder round2 = new RedRounder(Game, new Point(960, -50));
                Drone drone1 = new Drone(Game, new Point(960, -50), Game.contentHandler.DroneRed, DroneType.Red);
                Drone drone2 = new Drone(Game, new Point(960, -50), Game.contentHandler.DroneRed, DroneType.Red);
                round1.Speed = round2.Speed = drone1.Speed = drone2.Speed = 3f;
                EnemyGenerator.LaunchEnemySequence(new Enemy[] { round1, drone1, drone2, round2 }, 400);
            }, 119000));
            // Column at 1060.
            eventList.Add(new LevelEvent(delegate
            {
                RedRounder round1 = new RedRounder(Game, new Point(1060, -50));
                RedRounder round2 = new RedRounder(Game, new Point(1060, -50));
                Drone drone1 = new Drone(Game, new Point(1060, -50), Game.contentHandler.DroneRed, DroneType.Red);
                Drone drone2 = new Drone(Game, new Point(1060, -50), Game.contentHandler.DroneRed, DroneType.Red);
                round1.Speed = round2.Speed = drone1.Speed = drone2.Speed = 3f;
                EnemyGenerator.LaunchEnemySequence(new Enemy[] { round1, drone1, drone2, round2 }, 400);
            }, 122000));
            // Column at 1160.
            eventList.Add(new LevelEvent(delegate
            {
                RedRounder round1 = new RedRounder(Game, new Point(1160, -50));
                RedRounder round2 = new RedRounder(Game, new Point(1160, -50));
                Drone drone1 = new Drone(Game, new Point(1160, -50), Game.contentHandler.DroneRed, DroneType.Red);
                Drone drone2 = new Drone(Game, new Point(1160, -50), Game.contentHandler.DroneRed, DroneType.Red);
                round1.Speed = round2.Speed = drone1.Speed = drone2.Speed = 3f;
                EnemyGenerator.LaunchEnemySequence(new Enemy[] { round1, drone1, drone2, round2 }, 400);
            }, 125000));
            // Column at 1260.
            eventList.Add(new LevelEvent(delegate
            {
                RedRounder round1 = new RedRounder(Game, new Point(1260, -50));
                RedRounder round2 = new RedRounder(Game, new Point(1260, -50));
                Drone drone1 = new Drone(Game, new Point(1260, -50), Game.contentHandler.DroneRed, DroneType.Red);
                Drone drone2 = new Drone(Game, new Point(1260, -50), Game.contentHandler.DroneRed, DroneType.Red);
                round1.Speed = round2.Speed = drone1.Speed = drone2.Speed = 3f;
                EnemyGenerator.LaunchEnemySequence(new Enemy[] { round1, drone1, drone2, round2 }, 400);
            }, 128000));
            // Column at 1360, the last of the nine.
            eventList.Add(new LevelEvent(delegate
            {
                RedRounder round1 = new RedRounder(Game, new Point(1360, -50));
                RedRounder round2 = new RedRounder(Game, new Point(1360, -50));
                Drone drone1 = new Drone(Game, new Point(1360, -50), Game.contentHandler.DroneRed, DroneType.Red);
                Drone drone2 = new Drone(Game, new Point(1360, -50), Game.contentHandler.DroneRed, DroneType.Red);
                round1.Speed = round2.Speed = drone1.Speed = drone2.Speed = 3f;
                EnemyGenerator.LaunchEnemySequence(new Enemy[] { round1, drone1, drone2, round2 }, 400);
            }, 131000));
            // Twelve weaving rounders at x 360 with one RedRounder at index 6, the seventh
            // released. The same wave repeats at 960 and at 1560 (960 + 600), 3000 apart, so the
            // lanes are 600 apart.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] leftRounders = new Rounder[12];
                for (int i = 0; i < leftRounders.Length; i++)
                {
                    if (i != 6)
                    {
                        leftRounders[i] = new Rounder(Game, new Point(360, -50));
                    }
                    else
                    {
                        leftRounders[i] = new RedRounder(Game, new Point(360, -50));
                    }
                    // Weave is set after the if/else, so it applies to the RedRounder slot too.
                    leftRounders[i].Weave = true;
                }
                EnemyGenerator.LaunchEnemySequence(leftRounders, 220);
            }, 136000));
            // Centre lane at 960, same build.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] centerRounders = new Rounder[12];
                for (int i = 0; i < centerRounders.Length; i++)
                {
                    if (i != 6)
                    {
                        centerRounders[i] = new Rounder(Game, new Point(960, -50));
                    }
                    else
                    {
                        centerRounders[i] = new RedRounder(Game, new Point(960, -50));
                    }
                    centerRounders[i].Weave = true;
                }
                EnemyGenerator.LaunchEnemySequence(centerRounders, 220);
            }, 139000));
            // Right lane at 960 + 600 = 1560.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] rightRounders = new Rounder[12];
                for (int i = 0; i < rightRounders.Length; i++)
                {
                    if (i != 6)
                    {
                        rightRounders[i] = new Rounder(Game, new Point(960 + 600, -50));
                    }
                    else
                    {
                        rightRounders[i] = new RedRounder(Game, new Point(960 + 600, -50));
                    }
                    rightRounders[i].Weave = true;
                }
                EnemyGenerator.LaunchEnemySequence(rightRounders, 220);
            }, 142000));
            // Two rows of ten from opposite sides, left from (-50, 200) with angle 0 and right
            // from (1970, 1000) with angle 180. This wave repeats unchanged at 152000 and 156000.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] leftRounders = new Rounder[10];
                Rounder[] rightRounders = new Rounder[10];
                for (int i = 0; i < leftRounders.Length; i++)
                {
                    // Only the left array gets a RedRounder, at index 5; both branches build a
                    // plain Rounder for the right array.
                    if (i != 5)
                    {
                        leftRounders[i] = new Rounder(Game, new Point(-50, 200));
                        rightRounders[i] = new Rounder(Game, new Point(1970, 1000));
                    }
                    else
                    {
                        leftRounders[i] = new RedRounder(Game, new Point(-50, 200));
                        rightRounders[i] = new Rounder(Game, new Point(1970, 1000));
                    }

                    leftRounders[i].Direction = 0;
                    rightRounders[i].Direction = 180;

                    // Per-iteration locals so each closure turns its own rounder; see the capture
                    // note on the 3000 wave.
                    Rounder currentRounder1 = leftRounders[i];
                    Rounder currentRounder2 = rightRounders[i];

                    // Both rows turn by 225 at 3000, as in the four-sided wave: 0 to 225 and 180
                    // to 405, which is 45.
                    leftRounders[i].Behavior.AddBehavior(() => currentRounder1.Direction = 225, 3000);
                    rightRounders[i].Behavior.AddBehavior(() => currentRounder2.Direction = 45, 3000);
                }

                EnemyGenerator.LaunchEnemySequence(leftRounders, 250);
                EnemyGenerator.LaunchEnemySequence(rightRounders, 250);
            }, 148000));
            // Repeat of the 148000 wave.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] leftRounders = new Rounder[10];
                Rounder[] rightRounders = new Rounder[10];
                for (int i = 0; i < leftRounders.Length; i++)
                {
                    if (i != 5)
                    {
                        leftRounders[i] = new Rounder(Game, new Point(-50, 200));
                        rightRounders[i] = new Rounder(Game, new Point(1970, 1000));
                    }
                    else
                    {
                        leftRounders[i] = new RedRounder(Game, new Point(-50, 200));
                        rightRounders[i] = new Rounder(Game, new Point(1970, 1000));
                    }

                    leftRounders[i].Direction = 0;
                    rightRounders[i].Direction = 180;

                    Rounder currentRounder1 = leftRounders[i];
                    Rounder currentRounder2 = rightRounders[i];

                    leftRounders[i].Behavior.AddBehavior(() => currentRounder1.Direction = 225, 3000);
                    rightRounders[i].Behavior.AddBehavior(() => currentRounder2.Direction = 45, 3000);
                }

                EnemyGenerator.LaunchEnemySequence(leftRounders, 250);
                EnemyGenerator.LaunchEnemySequence(rightRounders, 250);
            }, 152000));
            // Third and last repeat of the crossing rows.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] leftRounders = new Rounder[10];
                Rounder[] rightRounders = new Rounder[10];
                for (int i = 0; i < leftRounders.Length; i++)
                {
                    if (i != 5)
                    {
                        leftRounders[i] = new Rounder(Game, new Point(-50, 200));
                        rightRounders[i] = new Rounder(Game, new Point(1970, 1000));
                    }
                    else
                    {
                        leftRounders[i] = new RedRounder(Game, new Point(-50, 200));
                        rightRounders[i] = new Rounder(Game, new Point(1970, 1000));
                    }

                    leftRounders[i].Direction = 0;
                    rightRounders[i].Direction = 180;

                    Rounder currentRounder1 = leftRounders[i];
                    Rounder currentRounder2 = rightRounders[i];

                    leftRounders[i].Behavior.AddBehavior(() => currentRounder1.Direction = 225, 3000);
                    rightRounders[i].Behavior.AddBehavior(() => currentRounder2.Direction = 45, 3000);
                }

                EnemyGenerator.LaunchEnemySequence(leftRounders, 250);
                EnemyGenerator.LaunchEnemySequence(rightRounders, 250);
            }, 156000));
            // Same fan as the green drones at 63000, from 935 down to 485 and from 985 up to 1435,
            // but blue.
            eventList.Add(new LevelEvent(delegate
            {
                Drone[] leftBlueDrones = new Drone[10];
                Drone[] rightBlueDrones = new Drone[10];
                for (int i = 0; i < leftBlueDrones.Length; i++)
                {
                    leftBlueDrones[i] = new Drone(Game, new Point(960 - (25 + i * 50), -50), Game.contentHandler.DroneBlue, DroneType.Blue);
                    rightBlueDrones[i] = new Drone(Game, new Point(960 + (25 + i * 50), -50), Game.contentHandler.DroneBlue, DroneType.Blue);
                }
                EnemyGenerator.LaunchEnemySequence(leftBlueDrones, 300);
                EnemyGenerator.LaunchEnemySequence(rightBlueDrones, 300);
            }, 160000));
            // From 166000 to 169000 the red rounder alternation of 50000 to 53000 plays again,
            // this time with no scenery added.
            eventList.Add(new LevelEvent(delegate
            {
                RedRounder[] leftRedRounders = new RedRounder[3];
                for (int i = 0; i < leftRedRounders.Length; i++)
                {
                    leftRedRounders[i] = new RedRounder(Game, new Point(250, -50));
                }
                EnemyGenerator.LaunchEnemySequence(leftRedRounders, 400);
            }, 166000));
            // Right group at 1670.
            eventList.Add(new LevelEvent(delegate
            {
                RedRounder[] rightRedRounders = new RedRounder[3];
                for (int i = 0; i < rightRedRounders.Length; i++)
                {
                    rightRedRounders[i] = new RedRounder(Game, new Point(1920 - 250, -50));
                }
                EnemyGenerator.LaunchEnemySequence(rightRedRounders, 400);
            }, 167000));
            // Left group at 250.
            eventList.Add(new LevelEvent(delegate
            {
                RedRounder[] leftRedRounders = new RedRounder[3];
                for (int i = 0; i < leftRedRounders.Length; i++)
                {
                    leftRedRounders[i] = new RedRounder(Game, new Point(250, -50));
                }
                EnemyGenerator.LaunchEnemySequence(leftRedRounders, 400);
            }, 168000));
            // Right group at 1670, ending the run.
            eventList.Add(new LevelEvent(delegate
            {
                RedRounder[] rightRedRounders = new RedRounder[3];
                for (int i = 0; i < rightRedRounders.Length; i++)
                {
                    rightRedRounders[i] = new RedRounder(Game, new Point(1920 - 250, -50));
                }
                EnemyGenerator.LaunchEnemySequence(rightRedRounders, 400);
            }, 169000));
            // The four-sided wave of 28000 again, with eleven per group, index 5 (the sixth
            // released) a RedRounder in every group, and spacing 300 instead of 500.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] leftRounders = new Rounder[11];
                Rounder[] topRounders = new Rounder[11];
                Rounder[] rightRounders = new Rounder[11];
                Rounder[] bottomRounders = new Rounder[11];
                for (int i = 0; i < leftRounders.Length; i++)
                {
                    if (i == 5)
                    {
                        leftRounders[i] = new RedRounder(Game, new Point(-50, 150));
                        topRounders[i] = new RedRounder(Game, new Point(1770, -50));
                        rightRounders[i] = new RedRounder(Game, new Point(1970, 1050));
                        bottomRounders[i] = new RedRounder(Game, new Point(150, 1200));
                    }
                    else
                    {
                        leftRounders[i] = new Rounder(Game, new Point(-50, 150));
                        topRounders[i] = new Rounder(Game, new Point(1770, -50));
                        rightRounders[i] = new Rounder(Game, new Point(1970, 1050));
                        bottomRounders[i] = new Rounder(Game, new Point(150, 1200));
                    }

                    leftRounders[i].Direction = 0;
                    topRounders[i].Direction = -90;
                    rightRounders[i].Direction = 180;
                    bottomRounders[i].Direction = 90;

                    // Locals pin each closure to its own rounder, as in the earlier four-sided
                    // wave.
                    Rounder currentRounder1 = leftRounders[i];
                    Rounder currentRounder2 = topRounders[i];
                    Rounder currentRounder3 = rightRounders[i];
                    Rounder currentRounder4 = bottomRounders[i];

                    // Same turns as before: each group turns by 225, modulo 360, from its start
                    // angle.
                    leftRounders[i].Behavior.AddBehavior(() =>
                    {
                        currentRounder1.Direction = 225;
                    }, 4000);

                    topRounders[i].Behavior.AddBehavior(() =>
                    {
                        currentRounder2.Direction = 135;
                    }, 4000);

                    rightRounders[i].Behavior.AddBehavior(() =>
                    {
                        currentRounder3.Direction = 45;
                    }, 4000);

                    bottomRounders[i].Behavior.AddBehavior(() =>
                    {
                        currentRounder4.Direction = -45;
                    }, 4000);
                }

                // Spacing 300 against the earlier 500, so each group comes out in tighter order.
                EnemyGenerator.LaunchEnemySequence(leftRounders, 300);
                EnemyGenerator.LaunchEnemySequence(topRounders, 300);
                EnemyGenerator.LaunchEnemySequence(rightRounders, 300);
                EnemyGenerator.LaunchEnemySequence(bottomRounders, 300);
            }, 173000));
            // A twelve-rounder formation built from fixed offsets and launched all at once, so its
            // shape comes from the start points rather than from a spacing. Rows at y -200, -150,
            // -100 and -50 hold 2, 4, 4 and 2 rounders, x from startingPosition to
            // startingPosition + 150, the four middle ones red.
            eventList.Add(new LevelEvent(delegate
            {
                // The base x; the following events add 300 each, giving 250, 550, 850, 1150 and
                // 1450, one every 2000.
                int startingPosition = 250;
                Rounder[] rounders = new Rounder[12];
                rounders[0] = new Rounder(Game, new Point(startingPosition + 50, -200));
                rounders[1] = new Rounder(Game, new Point(startingPosition + 100, -200));
                rounders[2] = new Rounder(Game, new Point(startingPosition, -150));
                // Slots 3, 4, 7 and 8 are the RedRounders, the inner pair in each of the two
                // four-wide rows.
                rounders[3] = new RedRounder(Game, new Point(startingPosition + 50, -150));
                rounders[4] = new RedRounder(Game, new Point(startingPosition + 100, -150));
                rounders[5] = new Rounder(Game, new Point(startingPosition + 150, -150));
                rounders[6] = new Rounder(Game, new Point(startingPosition, -100));
                rounders[7] = new RedRounder(Game, new Point(startingPosition + 50, -100));
                rounders[8] = new RedRounder(Game, new Point(startingPosition + 100, -100));
                rounders[9] = new Rounder(Game, new Point(startingPosition + 150, -100));
                rounders[10] = new Rounder(Game, new Point(startingPosition + 50, -50));
                rounders[11] = new Rounder(Game, new Point(startingPosition + 100, -50));
                // Each rounder goes through LaunchEnemy in turn with no spacing, which keeps the
                // offsets above intact.
                for (int i = 0; i < rounders.Length; i++)
                {
                    EnemyGenerator.LaunchEnemy(rounders[i]);
                }
            }, 185000));
            // Same formation at base x 550.
            eventList.Add(new LevelEvent(delegate
            {
                int startingPosition = 250 + 300;
                Rounder[] rounders = new Rounder[12];
                rounders[0] = new Rounder(Game, new Point(startingPosition + 50, -200));
                rounders[1] = new Rounder(Game, new Point(startingPosition + 100, -200));
                rounders[2] = new Rounder(Game, new Point(startingPosition, -150));
                rounders[3] = new RedRounder(Game, new Point(startingPosition + 50, -150));
                rounders[4] = new RedRounder(Game, new Point(startingPosition + 100, -150));
                rounders[5] = new Rounder(Game, new Point(startingPosition + 150, -150));
                rounders[6] = new Rounder(Game, new Point(startingPosition, -100));
                rounders[7] = new RedRounder(Game, new Point(startingPosition + 50, -100));
                rounders[8] = new RedRounder(Game, new Point(startingPosition + 100, -100));
                rounders[9] = new Rounder(Game, new Point(startingPosition + 150, -100));
                rounders[10] = new Rounder(Game, new Point(startingPosition + 50, -50));
                rounders[11] = new Rounder(Game, new Point(startingPosition + 100, -50));
                for (int i = 0; i < rounders.Length; i++)
                {
                    EnemyGenerator.LaunchEnemy(rounders[i]);
                }
            }, 187000));
            // Same formation at base x 850.
            eventList.Add(new LevelEvent(delegate
            {
                int startingPosition = 250 + 600;
                Rounder[] rounders = new Rounder[12];
                rounders[0] = new Rounder(Game, new Point(startingPosition + 50, -200));
                rounders[1] = new Rounder(Game, new Point(startingPosition + 100, -200));
                rounders[2] = new Rounder(Game, new Point(startingPosition, -150));
                rounders[3] = new RedRounder(Game, new Point(startingPosition + 50, -150));
                rounders[4] = new RedRounder(Game, new Point(startingPosition + 100, -150));
                rounders[5] = new Rounder(Game, new Point(startingPosition + 150, -150));
                rounders[6] = new Rounder(Game, new Point(startingPosition, -100));
                rounders[7] = new RedRounder(Game, new Point(startingPosition + 50, -100));
                rounders[8] = new RedRounder(Game, new Point(startingPosition + 100, -100));
                rounders[9] = new Rounder(Game, new Point(startingPosition + 150, -100));
                rounders[10] = new Rounder(Game, new Point(startingPosition + 50, -50));
                rounders[11] = new Rounder(Game, new Point(startingPosition + 100, -50));
                for (int i = 0; i < rounders.Length; i++)
                {
                    EnemyGenerator.LaunchEnemy(rounders[i]);
                }
            }, 189000));
            // Same formation at base x 1150.
            eventList.Add(new LevelEvent(delegate
            {
                int startingPosition = 250 + 900;
                Rounder[] rounders = new Rounder[12];
                rounders[0] = new Rounder(Game, new Point(startingPosition + 50, -200));
                rounders[1] = new Rounder(Game, new Point(startingPosition + 100, -200));
                rounders[2] = new Rounder(Game, new Point(startingPosition, -150));
                rounders[3] = new RedRounder(Game, new Point(startingPosition + 50, -150));
                rounders[4] = new RedRounder(Game, new Point(startingPosition + 100, -150));
                rounders[5] = new Rounder(Game, new Point(startingPosition + 150, -150));
                rounders[6] = new Rounder(Game, new Point(startingPosition, -100));
                rounders[7] = new RedRounder(Game, new Point(startingPosition + 50, -100));
                rounders[8] = new RedRounder(Game, new Point(startingPosition + 100, -100));
                rounders[9] = new Rounder(Game, new Point(startingPosition + 150, -100));
                rounders[10] = new Rounder(Game, new Point(startingPosition + 50, -50));
                rounders[11] = new Rounder(Game, new Point(startingPosition + 100, -50));
                for (int i = 0; i < rounders.Length; i++)
                {
                    EnemyGenerator.LaunchEnemy(rounders[i]);
                }
            }, 191000));
            // Same formation at base x 1450, the last of five.
            eventList.Add(new LevelEvent(delegate
            {
                int startingPosition = 250 + 1200;
                Rounder[] rounders = new Rounder[12];
                rounders[0] = new Rounder(Game, new Point(startingPosition + 50, -200));
                rounders[1] = new Rounder(Game, new Point(startingPosition + 100, -200));
                rounders[2] = new Rounder(Game, new Point(startingPosition, -150));
                rounders[3] = new RedRounder(Game, new Point(startingPosition + 50, -150));
                rounders[4] = new RedRounder(Game, new Point(startingPosition + 100, -150));
                rounders[5] = new Rounder(Game, new Point(startingPosition + 150, -150));
                rounders[6] = new Rounder(Game, new Point(startingPosition, -100));
                rounders[7] = new RedRounder(Game, new Point(startingPosition + 50, -100));
                rounders[8] = new RedRounder(Game, new Point(startingPosition + 100, -100));
                rounders[9] = new Rounder(Game, new Point(startingPosition + 150, -100));
                rounders[10] = new Rounder(Game, new Point(startingPosition + 50, -50));
                rounders[11] = new Rounder(Game, new Point(startingPosition + 100, -50));
                for (int i = 0; i < rounders.Length; i++)
                {
                    EnemyGenerator.LaunchEnemy(rounders[i]);
                }
            }, 193000));
            // Two TriBots from the sides at y 600, (-50, 600) and (1970, 600), with speed 3.
            eventList.Add(new LevelEvent(delegate
            {
                TriBot bot1 = new TriBot(Game, new Point(-50, 600));
                TriBot bot2 = new TriBot(Game, new Point(1970, 600));
                // The integer 3 is taken where earlier code writes floats such as 2f and 3f.
                bot1.Speed = 3;
                bot2.Speed = 3;

                EnemyGenerator.LaunchEnemy(bot1);
                EnemyGenerator.LaunchEnemy(bot2);
            }, 197000));
            // A seven-drone formation launched all at once around base x = 1920 -
            // startingPosition. Rows run yellow at +0 and +180 (y -200), blue at +30 and +150 (y
            // -150), green at +60 and +120 (y -100), and one red at +90 (y -50), narrowing 30 per
            // side to the red drone at the centre line.
            eventList.Add(new LevelEvent(delegate
            {
                // With 400 the base is 1520, so the red drone sits at 1610. The later events add
                // 250 each time, giving bases 1270, 1020, 770, 520 and 270, so the formation moves
                // 250 left every 2000.
                int startingPosition = 400;
                Drone[] drones = new Drone[7];
                drones[0] = new Drone(Game, new Point(1920 - startingPosition, -200), Game.contentHandler.DroneYellow, DroneType.Yellow);
                drones[1] = new Drone(Game, new Point(180 + (1920 - startingPosition), -200), Game.contentHandler.DroneYellow, DroneType.Yellow);
                drones[2] = new Drone(Game, new Point(30 + (1920 - startingPosition), -150), Game.contentHandler.DroneBlue, DroneType.Blue);
                drones[3] = new Drone(Game, new Point(150 + (1920 - startingPosition), -150), Game.contentHandler.DroneBlue, DroneType.Blue);
                drones[4] = new Drone(Game, new Point(60 + (1920 - startingPosition), -100), Game.contentHandler.DroneGreen, DroneType.Green);
                drones[5] = new Drone(Game, new Point(120 + (1920 - startingPosition), -100), Game.contentHandler.DroneGreen, DroneType.Green);
                drones[6] = new Drone(Game, new Point(90 + (1920 - startingPosition), -50), Game.contentHandler.DroneRed, DroneType.Red);

                // Launched one by one with no spacing, so the formation keeps the offsets above.
                for (int i = 0; i < drones.Length; i++)
                {
                    EnemyGenerator.LaunchEnemy(drones[i]);
                }
            }, 202000));
            // Base x 1920 - 650 = 1270.
            eventList.Add(new LevelEvent(delegate
            {
                int startingPosition = 400 + 250;
                Drone[] drones = new Drone[7];
                drones[0] = new Drone(Game, new Point(1920 - startingPosition, -200), Game.contentHandler.DroneYellow, DroneType.Yellow);
                drones[1] = new Drone(Game, new Point(180 + (1920 - startingPosition), -200), Game.contentHandler.DroneYellow, DroneType.Yellow);
                drones[2] = new Drone(Game, new Point(30 + (1920 - startingPosition), -150), Game.contentHandler.DroneBlue, DroneType.Blue);
                drones[3] = new Drone(Game, new Point(150 + (1920 - startingPosition), -150), Game.contentHandler.DroneBlue, DroneType.Blue);
                drones[4] = new Drone(Game, new Point(60 + (1920 - startingPosition), -100), Game.contentHandler.DroneGreen, DroneType.Green);
                drones[5] = new Drone(Game, new Point(120 + (1920 - startingPosition), -100), Game.contentHandler.DroneGreen, DroneType.Green);
                drones[6] = new Drone(Game, new Point(90 + (1920 - startingPosition), -50), Game.contentHandler.DroneRed, DroneType.Red);

                for (int i = 0; i < drones.Length; i++)
                {
                    EnemyGenerator.LaunchEnemy(drones[i]);
                }
            }, 204000));
            // Base x 1920 - 900 = 1020.
            eventList.Add(new LevelEvent(delegate
            {
                int startingPosition = 400 + 500;
                Drone[] drones = new Drone[7];
                drones[0] = new Drone(Game, new Point(1920 - startingPosition, -200), Game.contentHandler.DroneYellow, DroneType.Yellow);
                drones[1] = new Drone(Game, new Point(180 + (1920 - startingPosition), -200), Game.contentHandler.DroneYellow, DroneType.Yellow);
                drones[2] = new Drone(Game, new Point(30 + (1920 - startingPosition), -150), Game.contentHandler.DroneBlue, DroneType.Blue);
                drones[3] = new Drone(Game, new Point(150 + (1920 - startingPosition), -150), Game.contentHandler.DroneBlue, DroneType.Blue);
                drones[4] = new Drone(Game, new Point(60 + (1920 - startingPosition), -100), Game.contentHandler.DroneGreen, DroneType.Green);
                drones[5] = new Drone(Game, new Point(120 + (1920 - startingPosition), -100), Game.contentHandler.DroneGreen, DroneType.Green);
                drones[6] = new Drone(Game, new Point(90 + (1920 - startingPosition), -50), Game.contentHandler.DroneRed, DroneType.Red);

                for (int i = 0; i < drones.Length; i++)
                {
                    EnemyGenerator.LaunchEnemy(drones[i]);
                }
            }, 206000));
            // Base x 1920 - 1150 = 770.
            eventList.Add(new LevelEvent(delegate
            {
                int startingPosition = 400 + 750;
                Drone[] drones = new Drone[7];
                drones[0] = new Drone(Game, new Point(1920 - startingPosition, -200), Game.contentHandler.DroneYellow, DroneType.Yellow);
                drones[1] = new Drone(Game, new Point(180 + (1920 - startingPosition), -200), Game.contentHandler.DroneYellow, DroneType.Yellow);
                drones[2] = new Drone(Game, new Point(30 + (1920 - startingPosition), -150), Game.contentHandler.DroneBlue, DroneType.Blue);
                drones[3] = new Drone(Game, new Point(150 + (1920 - startingPosition), -150), Game.contentHandler.DroneBlue, DroneType.Blue);
                drones[4] = new Drone(Game, new Point(60 + (1920 - startingPosition), -100), Game.contentHandler.DroneGreen, DroneType.Green);
                drones[5] = new Drone(Game, new Point(120 + (1920 - startingPosition), -100), Game.contentHandler.DroneGreen, DroneType.Green);
                drones[6] = new Drone(Game, new Point(90 + (1920 - startingPosition), -50), Game.contentHandler.DroneRed, DroneType.Red);

                for (int i = 0; i < drones.Length; i++)
                {
                    EnemyGenerator.LaunchEnemy(drones[i]);
                }
            }, 208000));
            // Base x 1920 - 1400 = 520.
            eventList.Add(new LevelEvent(delegate
            {
                int startingPosition = 400 + 1000;
                Drone[] drones = new Drone[7];
                drones[0] = new Drone(Game, new Point(1920 - startingPosition, -200), Game.contentHandler.DroneYellow, DroneType.Yellow);
                drones[1] = new Drone(Game, new Point(180 + (1920 - startingPosition), -200), Game.contentHandler.DroneYellow, DroneType.Yellow);
                drones[2] = new Drone(Game, new Point(30 + (1920 - startingPosition), -150), Game.contentHandler.DroneBlue, DroneType.Blue);
                drones[3] = new Drone(Game, new Point(150 + (1920 - startingPosition), -150), Game.contentHandler.DroneBlue, DroneType.Blue);
                drones[4] = new Drone(Game, new Point(60 + (1920 - startingPosition), -100), Game.contentHandler.DroneGreen, DroneType.Green);
                drones[5] = new Drone(Game, new Point(120 + (1920 - startingPosition), -100), Game.contentHandler.DroneGreen, DroneType.Green);
                drones[6] = new Drone(Game, new Point(90 + (1920 - startingPosition), -50), Game.contentHandler.DroneRed, DroneType.Red);

                for (int i = 0; i < drones.Length; i++)
                {
                    EnemyGenerator.LaunchEnemy(drones[i]);
                }
            }, 210000));
            // Base x 1920 - 1650 = 270, the last of six.
            eventList.Add(new LevelEvent(delegate
            {
                int startingPosition = 400 + 1250;
                Drone[] drones = new Drone[7];
                drones[0] = new Drone(Game, new Point(1920 - startingPosition, -200), Game.contentHandler.DroneYellow, DroneType.Yellow);
                drones[1] = new Drone(Game, new Point(180 + (1920 - startingPosition), -200), Game.contentHandler.DroneYellow, DroneType.Yellow);
                drones[2] = new Drone(Game, new Point(30 + (1920 - startingPosition), -150), Game.contentHandler.DroneBlue, DroneType.Blue);
                drones[3] = new Drone(Game, new Point(150 + (1920 - startingPosition), -150), Game.contentHandler.DroneBlue, DroneType.Blue);
                drones[4] = new Drone(Game, new Point(60 + (1920 - startingPosition), -100), Game.contentHandler.DroneGreen, DroneType.Green);
                drones[5] = new Drone(Game, new Point(120 + (1920 - startingPosition), -100), Game.contentHandler.DroneGreen, DroneType.Green);
                drones[6] = new Drone(Game, new Point(90 + (1920 - startingPosition), -50), Game.contentHandler.DroneRed, DroneType.Red);

                for (int i = 0; i < drones.Length; i++)
                {
                    EnemyGenerator.LaunchEnemy(drones[i]);
                }
            }, 212000));
            // A single robot at 960 with Speed 2; Direction is set to -90, the same value passed
            // to the constructor.
            eventList.Add(new LevelEvent(delegate
            {
                RobotGray robot = new RobotGray(Game, new Point(960, -50), -90);
                robot.Speed = 2f;
                robot.Direction = -90;
                EnemyGenerator.LaunchEnemy(robot);
            }, 218000));
            // A line of 11 grey robots, 150 apart, from x 200 to 1700. All are launched at once
            // with a changed currentFireInterval.
            eventList.Add(new LevelEvent(delegate
            {
                RobotGray[] robots = new RobotGray[11];
                for (int i = 0; i < robots.Length; i++)
                {
                    int startingPosition = i * 150 + 200;
                    robots[i] = new RobotGray(Game, new Point(startingPosition, -50), -90);
                    robots[i].Speed = 2f;
                    // Each robot's currentFireInterval is written before it is launched; the
                    // earlier RobotGray groups leave it as it is.
                    robots[i].currentFireInterval = 85;
                    EnemyGenerator.LaunchEnemy(robots[i]);
                }
            }, 220000));
            // Two walls of eighteen rounders, left from x -50 with angle 0 and right from x 1970
            // with angle 180, both at speed 6 with spacing 100.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] leftStreamers = new Rounder[18];
                Rounder[] rightStreamers = new Rounder[18];
                for (int i = 0; i < leftStreamers.Length; i++)
                {
                    // Rows are y = 50 * i + 150, so i = 0 gives 150 and i = 17 gives 1000; stored
                    // in index order, the y 150 rounder is the first in each sequence.
                    leftStreamers[i] = new Rounder(Game, new Point(-50, 50 * i + 150));
                    leftStreamers[i].Direction = 0;
                    leftStreamers[i].Speed = 6f;
                    rightStreamers[i] = new Rounder(Game, new Point(1970, 50 * i + 150));
                    rightStreamers[i].Direction = 180;
                    rightStreamers[i].Speed = 6f;
                }
                EnemyGenerator.LaunchEnemySequence(leftStreamers, 100);
                EnemyGenerator.LaunchEnemySequence(rightStreamers, 100);
            }, 228000));
            // Same walls with the array order reversed, so each sequence starts at y 1000 and ends
            // at y 150.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] leftStreamers = new Rounder[18];
                Rounder[] rightStreamers = new Rounder[18];
                for (int i = 0; i < leftStreamers.Length; i++)
                {
                    // Index 18 - i - 1 puts i = 0 (y 150) in slot 17 and i = 17 (y 1000) in slot
                    // 0, reversing the release order while keeping the same positions.
                    leftStreamers[18 - i - 1] = new Rounder(Game, new Point(-50, 50 * i + 150));
                    leftStreamers[18 - i - 1].Direction = 0;
                    leftStreamers[18 - i - 1].Speed = 6f;
                    rightStreamers[18 - i - 1] = new Rounder(Game, new Point(1970, 50 * i + 150));
                    rightStreamers[18 - i - 1].Direction = 180;
                    rightStreamers[18 - i - 1].Speed = 6f;
                }
                EnemyGenerator.LaunchEnemySequence(leftStreamers, 100);
                EnemyGenerator.LaunchEnemySequence(rightStreamers, 100);
            }, 233000));
            // Two rows of sixteen with reversed array order: top from y -50 with angle -90, bottom
            // from y 1200 with angle 90, both at speed 6 with spacing 100.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] topStreamers = new Rounder[16];
                Rounder[] bottomStreamers = new Rounder[16];
                for (int i = 0; i < topStreamers.Length; i++)
                {
                    // Top x is 125 * i + 200, from 200 to 2075, and bottom x is 125 * i + 150,
                    // from 150 to 2025, so the two rows are offset by 50. Storing at 16 - i - 1
                    // makes each sequence start at its largest x.
                    topStreamers[16 - i - 1] = new Rounder(Game, new Point(125 * i + 200, -50));
                    topStreamers[16 - i - 1].Direction = -90;
                    topStreamers[16 - i - 1].Speed = 6f;
                    bottomStreamers[16 - i - 1] = new Rounder(Game, new Point(125 * i + 150, 1200));
                    bottomStreamers[16 - i - 1].Direction = 90;
                    bottomStreamers[16 - i - 1].Speed = 6f;
                }
                EnemyGenerator.LaunchEnemySequence(topStreamers, 100);
                EnemyGenerator.LaunchEnemySequence(bottomStreamers, 100);
            }, 238000));
            // Same rows in forward order, so each sequence starts at its smallest x, 200 on top
            // and 150 at the bottom.
            eventList.Add(new LevelEvent(delegate
            {
                Rounder[] topStreamers = new Rounder[16];
                Rounder[] bottomStreamers = new Rounder[16];
                for (int i = 0; i < topStreamers.Length; i++)
                {
                    topStreamers[i] = new Rounder(Game, new Point(125 * i + 200, -50));
                    topStreamers[i].Direction = -90;
                    topStreamers[i].Speed = 6f;
                    bottomStreamers[i] = new Rounder(Game, new Point(125 * i + 150, 1200));
                    bottomStreamers[i].Direction = 90;
                    bottomStreamers[i].Speed = 6f;
                }
                EnemyGenerator.LaunchEnemySequence(topStreamers, 100);
                EnemyGenerator.LaunchEnemySequence(bottomStreamers, 100);
                // Ends the asteroid field started at the top of InitLevelEvents, in the same
                // delegate as the last regular wave.
                asteroidField.Stop();
            }, 243000));
            // Clears the way for the boss: stops the level music, raises both warning flags, hits
            // every enemy with 10000 damage and sends each active ship back to its starting
            // position.
            eventList.Add(new LevelEvent(delegate
            {
                // musicType goes to None in the same delegate as the stop; otherwise the next
                // Update would find the cue stopped and start Level1-2.
                musicType = MusicType.None;
                Game.SoundHandler.cue.Stop(AudioStopOptions.Immediate);
                warningActive = true;
                warningVisible = true;
                // The 10000 passed to DamageAllEnemies is far above anything else in this level.
                Game.DamageAllEnemies(10000);
                // Ship one is always moved; the checks below add ship2 to ship4 by player count.
                Game.ship.MoveToSpot(Game.ship.StartingPosition);
                // The checks are cumulative: with NumPlayers = 3, the first two pass and the last
                // fails, so ship, ship2 and ship3 move and ship4 does not.
                if (Game.NumPlayers > 1)
                {
                    Game.ship2.MoveToSpot(Game.ship2.StartingPosition);
                }
                if (Game.NumPlayers > 2)
                {
                    Game.ship3.MoveToSpot(Game.ship3.StartingPosition);
                }
                if (Game.NumPlayers > 3)
                {
                    Game.ship4.MoveToSpot(Game.ship4.StartingPosition);
                }
            }, 249000));
            // Played from soundBank with PlayCue rather than through SoundHandler.cue, so Update's
            // IsPlaying check doesn't track it and it doesn't end the music silence.
            eventList.Add(new LevelEvent(delegate
            {
                Game.SoundHandler.soundBank.PlayCue("battle_formation_engaged");
            }, 250000));
            // Launches the boss instance made in the constructor, through the same LaunchEnemy
            // used for ordinary enemies.
            eventList.Add(new LevelEvent(delegate
            {
                EnemyGenerator.LaunchEnemy(boss);
            }, 256000));
            // Starts the boss music and sets musicType to Boss in the same delegate, so when
            // boss1-1 ends Update chains boss1-2 and then repeats it.
            eventList.Add(new LevelEvent(delegate
            {
                Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-1");
                Game.SoundHandler.cue.Play();
                musicType = MusicType.Boss;
            }, 257000));
            // Calls MakeInvincible with false and sets CanMove to true for every ship in
            // Game.AllShips, including any beyond the player count checks of the 249000 event.
            eventList.Add(new LevelEvent(delegate
            {
                foreach (Ship ship in Game.AllShips)
                {
                    ship.MakeInvincible(false);
                    ship.CanMove = true;
                }
            }, 262000));
        }
    }
}
