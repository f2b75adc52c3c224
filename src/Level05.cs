/*
 * Defines the fifth stage of the game, a subclass of the shared Level base class. The constructor
 * sets the stage's name, its dark green background, a full-screen gas layer and the boss instance.
 * Update keeps a music cue playing, and the cue it picks depends on musicType. InitLevelEvents
 * fills eventList with LevelEvent entries. Each entry pairs a delegate that builds and launches
 * enemies through EnemyGenerator with a trigger value; the values run from 2000 to 260000. The
 * last entries stop the music, damage every enemy, reset ship positions, launch the boss and
 * switch musicType to Boss, which Update then reads.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace StarField
{
    /// <summary>
    /// Enemies are built inside the event delegates, so each one is allocated only when its event
    /// fires. Spawn coordinates treat 1920 as the right edge and 1200 as the bottom edge. Values
    /// such as -50, -150 or 1970 place an enemy just off screen.
    /// </summary>
    public class Level05 : Level
    {
        /// <summary>
        /// Built once in the constructor and kept until the event at 254000 passes this same
        /// instance to EnemyGenerator.LaunchEnemy.
        /// </summary>
        BossGeardon boss;
        /// <summary>
        /// Background layer that the constructor creates and adds to BackSceneryList. No later code
        /// in this class touches it.
        /// </summary>
        Projectile gas;
        public Level05(StarFieldGame game, int numPlayers)
            : base(game, numPlayers)
        {
            // Display name that the base class can show for this stage.
            LevelName = "LEVEL 5";

            // The byte casts select the byte-channel overload of the Color constructor, giving a
            // dark green of red 0, green 75, blue 0.
            BackColor = new Color((byte)0, (byte)75, (byte)0);
            // Asset name relative to the content root. The asset loads once here, when the level
            // is constructed.
            Texture2D gasImage = Game.Content.Load<Texture2D>("Images\\gas");
            // Starts at the top-left origin with direction -90, the same direction used below for
            // enemies that enter from the top edge.
            gas = new Projectile(Game, gasImage, Point.Zero, -90);
            // 1920 by 1200 matches the right and bottom edges used for spawn positions, so the
            // layer covers the whole playfield.
            gas.Size = new Size(1920, 1200);
            BackSceneryList.Add(gas);

            // Created here rather than inside its event, so the boss exists before any event runs
            // and the event at 254000 only launches it.
            boss = new BossGeardon(Game);

            // Normal makes the first Update start the stage music, as long as the current cue is
            // not playing.
            this.musicType = MusicType.Normal;
        }

        /// <summary>
        /// Acts as a music loop. Whenever the shared cue has stopped, a fresh cue is fetched and
        /// played, chosen by musicType. When musicType is None, neither branch runs and the music
        /// stays silent. SoundHandler.cue must already hold a cue before the first call, because
        /// its IsPlaying is read without a null check.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            // Checked every frame, so a cue that finishes is replaced on the next Update. This is
            // how a track repeats.
            if (!Game.SoundHandler.cue.IsPlaying)
            {
                // The field starts as Normal. The event at 247000 sets it to None and the event at
                // 255000 sets it to Boss.
                if (this.musicType == MusicType.Normal)
                {
                    // A new cue instance is fetched each time, because the finished one is only
                    // replaced, never replayed.
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("Level3");
                    Game.SoundHandler.cue.Play();
                }
                else if (this.musicType == MusicType.Boss)
                {
                    // Trace of the boss phase: the event at 255000 plays "boss1-1" and sets Boss.
                    // While that cue plays, nothing happens here. Once it ends, this branch starts
                    // "boss1-2" and keeps restarting it each time it stops.
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-2");
                    Game.SoundHandler.cue.Play();
                }
            }

            // The base update runs after the music check on every frame.
            base.Update(gameTime);
        }

        /// <summary>
        /// Each LevelEvent takes a parameterless delegate and a trigger value. The entries are
        /// added in nondecreasing order of that value, from 2000 to 260000, and two entries share
        /// 6000. The loops near the end compute their values when the entry is added, not when the
        /// delegate runs.
        /// </summary>
        public override void InitLevelEvents()
        {
            //Gas droneness
            this.eventList.Add(new LevelEvent(delegate()
            {
                // Three drones 300 apart (660, 960, 1260), centred on x 960 and starting just
                // above the top edge.
                Drone yellowDrone1 = new Drone(Game, new Point(660, -50), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone yellowDrone2 = new Drone(Game, new Point(960, -50), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone yellowDrone3 = new Drone(Game, new Point(1260, -50), Game.contentHandler.DroneYellow, DroneType.Gas);
                // The mines start at y -250, further above the screen than the drones, and sit
                // near the left and right sides at x 200 and 1570.
                GasMine mine1 = new GasMine(Game, new Point(200, -250));
                GasMine mine2 = new GasMine(Game, new Point(1570, -250));

                EnemyGenerator.LaunchEnemy(yellowDrone1);
                EnemyGenerator.LaunchEnemy(yellowDrone2);
                EnemyGenerator.LaunchEnemy(yellowDrone3);
                EnemyGenerator.LaunchEnemy(mine1);
                EnemyGenerator.LaunchEnemy(mine2);


            }, 2000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                // Same three-drone pattern as the opening wave, but spaced 400 apart (560, 960,
                // 1360).
                Drone yellowDrone1 = new Drone(Game, new Point(560, -50), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone yellowDrone2 = new Drone(Game, new Point(960, -50), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone yellowDrone3 = new Drone(Game, new Point(1360, -50), Game.contentHandler.DroneYellow, DroneType.Gas);

                EnemyGenerator.LaunchEnemy(yellowDrone1);
                EnemyGenerator.LaunchEnemy(yellowDrone2);
                EnemyGenerator.LaunchEnemy(yellowDrone3);

            }, 4000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                // x 827 is used for single mines throughout this stage, slightly left of the
                // drones' centre column at 960.
                GasMine mine1 = new GasMine(Game, new Point(827, -250));

                EnemyGenerator.LaunchEnemy(mine1);

            }, 6000));


            this.eventList.Add(new LevelEvent(delegate()
            {
                // Shares trigger value 6000 with the mine entry above, so one mine and three
                // drones are queued at the same value.
                Drone yellowDrone1 = new Drone(Game, new Point(560, -50), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone yellowDrone2 = new Drone(Game, new Point(960, -50), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone yellowDrone3 = new Drone(Game, new Point(1360, -50), Game.contentHandler.DroneYellow, DroneType.Gas);

                EnemyGenerator.LaunchEnemy(yellowDrone1);
                EnemyGenerator.LaunchEnemy(yellowDrone2);
                EnemyGenerator.LaunchEnemy(yellowDrone3);

            }, 6000));


            //A chain of mean little lozenges
            this.eventList.Add(new LevelEvent(delegate()
            {
                // Four chains of ten, one per screen corner. Each chain is handed to
                // LaunchEnemySequence as a whole.
                Rounder[] r1 = new Rounder[10];
                Rounder[] r2 = new Rounder[10];
                Rounder[] r3 = new Rounder[10];
                Rounder[] r4 = new Rounder[10];
                for (int i = 0; i < r1.Length; i++)
                {
                    // Indices 4, 5 and 6 (the range is inclusive) become GreenRounder, so three of
                    // the ten enemies in each chain are green and the rest are plain Rounder.
                    if (i >= 4 && i <= 6)
                    {
                        // Corner spawns: top-left (-50,-50), top-right (1920,-50), bottom-right
                        // (1920,1200) and bottom-left (-50,1200).
                        r1[i] = new GreenRounder(Game, new Point(-50, -50));
                        r2[i] = new GreenRounder(Game, new Point(1920, -50));
                        r3[i] = new GreenRounder(Game, new Point(1920, 1200));
                        r4[i] = new GreenRounder(Game, new Point(-50, 1200));
                    }
                    else
                    {
                        r1[i] = new Rounder(Game, new Point(-50, -50));
                        r2[i] = new Rounder(Game, new Point(1920, -50));
                        r3[i] = new Rounder(Game, new Point(1920, 1200));
                        r4[i] = new Rounder(Game, new Point(-50, 1200));
                    }
                    // Each corner gets an angle aimed toward the middle of the screen: -45
                    // top-left, 225 top-right, 135 bottom-right, 45 bottom-left. This matches the
                    // convention used across this stage, where 0 is assigned for left-edge spawns,
                    // 180 for right, 90 for bottom and -90 for top.
                    r1[i].Direction = -45;
                    r2[i].Direction = 225;
                    r3[i].Direction = 135;
                    r4[i].Direction = 45;
                }
                // All four chains get the same second argument, 500, so the four corners stay in
                // step with each other.
                EnemyGenerator.LaunchEnemySequence(r1, 500);
                EnemyGenerator.LaunchEnemySequence(r2, 500);
                EnemyGenerator.LaunchEnemySequence(r3, 500);
                EnemyGenerator.LaunchEnemySequence(r4, 500);
            }, 15000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                // Repeats the 300-spaced drone trio with no mines, then the 400-spaced trio
                // follows at 19000 and again at 21000.
                Drone yellowDrone1 = new Drone(Game, new Point(660, -50), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone yellowDrone2 = new Drone(Game, new Point(960, -50), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone yellowDrone3 = new Drone(Game, new Point(1260, -50), Game.contentHandler.DroneYellow, DroneType.Gas);
                
                EnemyGenerator.LaunchEnemy(yellowDrone1);
                EnemyGenerator.LaunchEnemy(yellowDrone2);
                EnemyGenerator.LaunchEnemy(yellowDrone3);

            }, 17000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                Drone yellowDrone1 = new Drone(Game, new Point(560, -50), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone yellowDrone2 = new Drone(Game, new Point(960, -50), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone yellowDrone3 = new Drone(Game, new Point(1360, -50), Game.contentHandler.DroneYellow, DroneType.Gas);

                EnemyGenerator.LaunchEnemy(yellowDrone1);
                EnemyGenerator.LaunchEnemy(yellowDrone2);
                EnemyGenerator.LaunchEnemy(yellowDrone3);

            }, 19000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                Drone yellowDrone1 = new Drone(Game, new Point(560, -50), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone yellowDrone2 = new Drone(Game, new Point(960, -50), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone yellowDrone3 = new Drone(Game, new Point(1360, -50), Game.contentHandler.DroneYellow, DroneType.Gas);

                EnemyGenerator.LaunchEnemy(yellowDrone1);
                EnemyGenerator.LaunchEnemy(yellowDrone2);
                EnemyGenerator.LaunchEnemy(yellowDrone3);

            }, 21000));





            //Some homing guys
            this.eventList.Add(new LevelEvent(delegate()
            {
                // One TriBot per corner. The bottom corners use y 1150 rather than 1200, so the
                // bottom spawns sit 50 higher than the Rounder corner spawns.
                TriBot triBot1 = new TriBot(Game, new Point(-50, -50));
                TriBot triBot2 = new TriBot(Game, new Point(1920, -50));
                TriBot triBot3 = new TriBot(Game, new Point(1920, 1150));
                TriBot triBot4 = new TriBot(Game, new Point(-50, 1150));

                EnemyGenerator.LaunchEnemy(triBot1);
                EnemyGenerator.LaunchEnemy(triBot2);
                EnemyGenerator.LaunchEnemy(triBot3);
                EnemyGenerator.LaunchEnemy(triBot4);
            }, 25000));









            //Some block lines
            this.eventList.Add(new LevelEvent(delegate()
            {
                // A row of 26 GreenBlocks 75 apart covers x 0 to 1875. Skipping index 13 leaves a
                // single 75-wide gap at x 975, so each row launches 25 blocks.
                for (int i = 0; i < 26; i++)
                {
                    if (i != 13)
                    {
                        GreenBlock greenBlock1 = new GreenBlock(Game, new Point(i * 75, -75));
                        EnemyGenerator.LaunchEnemy(greenBlock1);
                    }
                }
            }, 37000));
            this.eventList.Add(new LevelEvent(delegate()
            {
                for (int i = 0; i < 26; i++)
                {
                    // Gap at index 8, which is x 600. The six rows rotate their gaps through 13,
                    // 8, 18 (x 975, 600, 1350) twice between 37000 and 47000.
                    if (i != 8)
                    {
                        GreenBlock greenBlock1 = new GreenBlock(Game, new Point(i * 75, -75));
                        EnemyGenerator.LaunchEnemy(greenBlock1);
                    }
                }
            }, 39000));
            this.eventList.Add(new LevelEvent(delegate()
            {
                for (int i = 0; i < 26; i++)
                {
                    // Gap at index 18, which is x 1350.
                    if (i != 18)
                    {
                        GreenBlock greenBlock1 = new GreenBlock(Game, new Point(i * 75, -75));
                        EnemyGenerator.LaunchEnemy(greenBlock1);
                    }
                }
            }, 41000));
            this.eventList.Add(new LevelEvent(delegate()
            {
                for (int i = 0; i < 26; i++)
                {
                    if (i != 13)
                    {
                        GreenBlock greenBlock1 = new GreenBlock(Game, new Point(i * 75, -75));
                        EnemyGenerator.LaunchEnemy(greenBlock1);
                    }
                }
            }, 43000));
            this.eventList.Add(new LevelEvent(delegate()
            {
                for (int i = 0; i < 26; i++)
                {
                    if (i != 8)
                    {
                        GreenBlock greenBlock1 = new GreenBlock(Game, new Point(i * 75, -75));
                        EnemyGenerator.LaunchEnemy(greenBlock1);
                    }
                }
            }, 45000));
            this.eventList.Add(new LevelEvent(delegate()
            {
                for (int i = 0; i < 26; i++)
                {
                    if (i != 18)
                    {
                        GreenBlock greenBlock1 = new GreenBlock(Game, new Point(i * 75, -75));
                        EnemyGenerator.LaunchEnemy(greenBlock1);
                    }
                }
            }, 47000));

            //Yellow droneness
            this.eventList.Add(new LevelEvent(delegate()
            {
                // Fourteen drones. The loop counter runs from 5 to 18 to give x positions 375 to
                // 1350 in steps of 75, and i - 5 maps them onto array slots 0 to 13.
                Drone[] d = new Drone[14];
                for (int i = 5; i < 19; i++)
                {
                    d[i - 5] = new Drone(Game, new Point(i * 75, -75), Game.contentHandler.DroneYellow, DroneType.Gas);
                    // Speed is set per drone before launch. This is the only place in the stage
                    // that sets a drone's speed.
                    d[i - 5].Speed = 2f;

                }

                EnemyGenerator.LaunchEnemySequence(d, 500);
            }, 50000));



            //spinning block sets
            this.eventList.Add(new LevelEvent(delegate()
            {
                // Plus-shaped cluster: a plain Rounder at the centre with four GreenRounders 50
                // above, below, left and right. The left arm starts at x -150. Left-side sets
                // alternate between y 200 and 700 across the events from 57000 to 77000.
                int xcoord = -100;
                int ycoord = 200;

                Rounder round1 = new Rounder(Game, new Point(xcoord, ycoord));
                Rounder round2 = new GreenRounder(Game, new Point(xcoord, ycoord - 50));
                Rounder round3 = new GreenRounder(Game, new Point(xcoord - 50, ycoord));
                Rounder round4 = new GreenRounder(Game, new Point(xcoord + 50, ycoord));
                Rounder round5 = new GreenRounder(Game, new Point(xcoord, ycoord + 50));
                // All five share one direction and get no speed of their own, so the cluster keeps
                // its shape as it crosses, heading right.
                round1.Direction = round2.Direction = round3.Direction = round4.Direction = round5.Direction = 0;

                EnemyGenerator.LaunchEnemy(round1);
                EnemyGenerator.LaunchEnemy(round2);
                EnemyGenerator.LaunchEnemy(round3);
                EnemyGenerator.LaunchEnemy(round4);
                EnemyGenerator.LaunchEnemy(round5);

            }, 57000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                // Right-side sets always enter at y 450 with direction 180. Their colours are
                // inverted: a GreenRounder at the centre and plain Rounder arms.
                int xcoord = 1970;
                int ycoord = 450;

                Rounder round1 = new GreenRounder(Game, new Point(xcoord, ycoord));
                Rounder round2 = new Rounder(Game, new Point(xcoord, ycoord - 50));
                Rounder round3 = new Rounder(Game, new Point(xcoord - 50, ycoord));
                Rounder round4 = new Rounder(Game, new Point(xcoord + 50, ycoord));
                Rounder round5 = new Rounder(Game, new Point(xcoord, ycoord + 50));
                round1.Direction = round2.Direction = round3.Direction = round4.Direction = round5.Direction = 180;

                EnemyGenerator.LaunchEnemy(round1);
                EnemyGenerator.LaunchEnemy(round2);
                EnemyGenerator.LaunchEnemy(round3);
                EnemyGenerator.LaunchEnemy(round4);
                EnemyGenerator.LaunchEnemy(round5);


            }, 59000));

            this.eventList.Add(new LevelEvent(delegate()
            {

                int xcoord = -100;
                int ycoord = 700;

                Rounder round1 = new Rounder(Game, new Point(xcoord, ycoord));
                Rounder round2 = new GreenRounder(Game, new Point(xcoord, ycoord - 50));
                Rounder round3 = new GreenRounder(Game, new Point(xcoord - 50, ycoord));
                Rounder round4 = new GreenRounder(Game, new Point(xcoord + 50, ycoord));
                Rounder round5 = new GreenRounder(Game, new Point(xcoord, ycoord + 50));
                round1.Direction = round2.Direction = round3.Direction = round4.Direction = round5.Direction = 0;

                EnemyGenerator.LaunchEnemy(round1);
                EnemyGenerator.LaunchEnemy(round2);
                EnemyGenerator.LaunchEnemy(round3);
                EnemyGenerator.LaunchEnemy(round4);
                EnemyGenerator.LaunchEnemy(round5);

            }, 61000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                int xcoord = 1970;
                int ycoord = 450;

                Rounder round1 = new GreenRounder(Game, new Point(xcoord, ycoord));
                Rounder round2 = new Rounder(Game, new Point(xcoord, ycoord - 50));
                Rounder round3 = new Rounder(Game, new Point(xcoord - 50, ycoord));
                Rounder round4 = new Rounder(Game, new Point(xcoord + 50, ycoord));
                Rounder round5 = new Rounder(Game, new Point(xcoord, ycoord + 50));
                round1.Direction = round2.Direction = round3.Direction = round4.Direction = round5.Direction = 180;

                EnemyGenerator.LaunchEnemy(round1);
                EnemyGenerator.LaunchEnemy(round2);
                EnemyGenerator.LaunchEnemy(round3);
                EnemyGenerator.LaunchEnemy(round4);
                EnemyGenerator.LaunchEnemy(round5);
            }, 63000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                int xcoord = -100;
                int ycoord = 200;

                Rounder round1 = new Rounder(Game, new Point(xcoord, ycoord));
                Rounder round2 = new GreenRounder(Game, new Point(xcoord, ycoord - 50));
                Rounder round3 = new GreenRounder(Game, new Point(xcoord - 50, ycoord));
                Rounder round4 = new GreenRounder(Game, new Point(xcoord + 50, ycoord));
                Rounder round5 = new GreenRounder(Game, new Point(xcoord, ycoord + 50));
                round1.Direction = round2.Direction = round3.Direction = round4.Direction = round5.Direction = 0;

                EnemyGenerator.LaunchEnemy(round1);
                EnemyGenerator.LaunchEnemy(round2);
                EnemyGenerator.LaunchEnemy(round3);
                EnemyGenerator.LaunchEnemy(round4);
                EnemyGenerator.LaunchEnemy(round5);
            }, 65000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                int xcoord = 1970;
                int ycoord = 450;

                Rounder round1 = new GreenRounder(Game, new Point(xcoord, ycoord));
                Rounder round2 = new Rounder(Game, new Point(xcoord, ycoord - 50));
                Rounder round3 = new Rounder(Game, new Point(xcoord - 50, ycoord));
                Rounder round4 = new Rounder(Game, new Point(xcoord + 50, ycoord));
                Rounder round5 = new Rounder(Game, new Point(xcoord, ycoord + 50));
                round1.Direction = round2.Direction = round3.Direction = round4.Direction = round5.Direction = 180;

                EnemyGenerator.LaunchEnemy(round1);
                EnemyGenerator.LaunchEnemy(round2);
                EnemyGenerator.LaunchEnemy(round3);
                EnemyGenerator.LaunchEnemy(round4);
                EnemyGenerator.LaunchEnemy(round5);

            }, 67000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                int xcoord = -100;
                int ycoord = 700;

                Rounder round1 = new Rounder(Game, new Point(xcoord, ycoord));
                Rounder round2 = new GreenRounder(Game, new Point(xcoord, ycoord - 50));
                Rounder round3 = new GreenRounder(Game, new Point(xcoord - 50, ycoord));
                Rounder round4 = new GreenRounder(Game, new Point(xcoord + 50, ycoord));
                Rounder round5 = new GreenRounder(Game, new Point(xcoord, ycoord + 50));
                round1.Direction = round2.Direction = round3.Direction = round4.Direction = round5.Direction = 0;

                EnemyGenerator.LaunchEnemy(round1);
                EnemyGenerator.LaunchEnemy(round2);
                EnemyGenerator.LaunchEnemy(round3);
                EnemyGenerator.LaunchEnemy(round4);
                EnemyGenerator.LaunchEnemy(round5);

            }, 69000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                int xcoord = 1970;
                int ycoord = 450;

                Rounder round1 = new GreenRounder(Game, new Point(xcoord, ycoord));
                Rounder round2 = new Rounder(Game, new Point(xcoord, ycoord - 50));
                Rounder round3 = new Rounder(Game, new Point(xcoord - 50, ycoord));
                Rounder round4 = new Rounder(Game, new Point(xcoord + 50, ycoord));
                Rounder round5 = new Rounder(Game, new Point(xcoord, ycoord + 50));
                round1.Direction = round2.Direction = round3.Direction = round4.Direction = round5.Direction = 180;

                EnemyGenerator.LaunchEnemy(round1);
                EnemyGenerator.LaunchEnemy(round2);
                EnemyGenerator.LaunchEnemy(round3);
                EnemyGenerator.LaunchEnemy(round4);
                EnemyGenerator.LaunchEnemy(round5);
            }, 71000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                int xcoord = -100;
                int ycoord = 200;

                Rounder round1 = new Rounder(Game, new Point(xcoord, ycoord));
                Rounder round2 = new GreenRounder(Game, new Point(xcoord, ycoord - 50));
                Rounder round3 = new GreenRounder(Game, new Point(xcoord - 50, ycoord));
                Rounder round4 = new GreenRounder(Game, new Point(xcoord + 50, ycoord));
                Rounder round5 = new GreenRounder(Game, new Point(xcoord, ycoord + 50));
                round1.Direction = round2.Direction = round3.Direction = round4.Direction = round5.Direction = 0;

                EnemyGenerator.LaunchEnemy(round1);
                EnemyGenerator.LaunchEnemy(round2);
                EnemyGenerator.LaunchEnemy(round3);
                EnemyGenerator.LaunchEnemy(round4);
                EnemyGenerator.LaunchEnemy(round5);
            }, 73000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                int xcoord = 1970;
                int ycoord = 450;

                Rounder round1 = new GreenRounder(Game, new Point(xcoord, ycoord));
                Rounder round2 = new Rounder(Game, new Point(xcoord, ycoord - 50));
                Rounder round3 = new Rounder(Game, new Point(xcoord - 50, ycoord));
                Rounder round4 = new Rounder(Game, new Point(xcoord + 50, ycoord));
                Rounder round5 = new Rounder(Game, new Point(xcoord, ycoord + 50));
                round1.Direction = round2.Direction = round3.Direction = round4.Direction = round5.Direction = 180;

                EnemyGenerator.LaunchEnemy(round1);
                EnemyGenerator.LaunchEnemy(round2);
                EnemyGenerator.LaunchEnemy(round3);
                EnemyGenerator.LaunchEnemy(round4);
                EnemyGenerator.LaunchEnemy(round5);

            }, 75000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                int xcoord = -100;
                int ycoord = 700;

                Rounder round1 = new Rounder(Game, new Point(xcoord, ycoord));
                Rounder round2 = new GreenRounder(Game, new Point(xcoord, ycoord - 50));
                Rounder round3 = new GreenRounder(Game, new Point(xcoord - 50, ycoord));
                Rounder round4 = new GreenRounder(Game, new Point(xcoord + 50, ycoord));
                Rounder round5 = new GreenRounder(Game, new Point(xcoord, ycoord + 50));
                round1.Direction = round2.Direction = round3.Direction = round4.Direction = round5.Direction = 0;

                EnemyGenerator.LaunchEnemy(round1);
                EnemyGenerator.LaunchEnemy(round2);
                EnemyGenerator.LaunchEnemy(round3);
                EnemyGenerator.LaunchEnemy(round4);
                EnemyGenerator.LaunchEnemy(round5);

            }, 77000));






            //the 3 obstacle thing
            this.eventList.Add(new LevelEvent(delegate()
            {
                // Three mines 400 apart (427, 827, 1227), all starting at y -250.
                GasMine mine = new GasMine(Game, new Point(827, -250));
                GasMine mine2 = new GasMine(Game, new Point(427, -250));
                GasMine mine3 = new GasMine(Game, new Point(1227, -250));

                EnemyGenerator.LaunchEnemy(mine);
                EnemyGenerator.LaunchEnemy(mine2);
                EnemyGenerator.LaunchEnemy(mine3);

            }, 80000));

            // Queues 25 entries whose trigger values are computed now: i = 0 gives 91000 and i =
            // 24 gives 91000 + 24 * 800 = 110200. The delegates do not read i, so the shared loop
            // variable does not affect them.
            for (int i = 0; i < 25; i++)
            {
                this.eventList.Add(new LevelEvent(delegate()
                {
                    // Nine 150-wide cells per row at x = 300 + j * 150, running from 300 to 1500,
                    // so the row spans x 300 to 1650.
                    for (int j = 0; j < 9; j++)
                    {
                        // Typed as Block so that one variable can hold either subclass before the
                        // shared Size and launch steps.
                        Block block = null;

                        // Cells 3 and 5 (x 750 and 1050) become GreenTurret. The other seven cells
                        // are GreenBlock.
                        if (j == 3 || j == 5)
                        {
                            block = new GreenTurret(Game, new Point(300 + j * 150, -150));
                        }
                        else
                        {
                            block = new GreenBlock(Game, new Point(300 + j * 150, -150));
                        }

                        // Every cell is resized to 150 by 150, including the turrets, so the cells
                        // butt against each other with no space between them.
                        block.Size = new Size(150, 150);

                        EnemyGenerator.LaunchEnemy(block);
                    }
                }, 91 * 1000 + i * 800));
            }

            this.eventList.Add(new LevelEvent(delegate()
            {
                GasMine mine = new GasMine(Game, new Point(827, -250));
                GasMine mine2 = new GasMine(Game, new Point(427, -250));
                GasMine mine3 = new GasMine(Game, new Point(1227, -250));

                EnemyGenerator.LaunchEnemy(mine);
                EnemyGenerator.LaunchEnemy(mine2);
                EnemyGenerator.LaunchEnemy(mine3);

                // Two columns of 16 rising from the bottom edge at x 200 and x 1670.
                Rounder[] rounders1 = new Rounder[16];
                Rounder[] rounders2 = new Rounder[16];
                for (int i = 0; i < rounders1.Length; i++)
                {
                    // Every fourth index (0, 4, 8, 12) is a GreenRounder, giving four green
                    // enemies per column.
                    if (i % 4 == 0)
                    {
                        rounders1[i] = new GreenRounder(Game, new Point(200, 1200));
                        rounders2[i] = new GreenRounder(Game, new Point(1670, 1200));
                    }
                    else
                    {
                        rounders1[i] = new Rounder(Game, new Point(200, 1200));
                        rounders2[i] = new Rounder(Game, new Point(1670, 1200));
                    }

                    // Both columns start moving with direction 90, the value this stage uses for
                    // bottom-edge spawns.
                    rounders1[i].Direction = rounders2[i].Direction = 90;
                    // Copies into locals declared inside the loop body, so each delegate captures
                    // its own rounder. A delegate that indexed rounders1[i] would read the one
                    // shared loop variable, which equals 16 after the loop, and index past the end
                    // of the array.
                    Rounder currentRounder = rounders1[i];
                    Rounder currentRounder2 = rounders2[i];

                    rounders1[i].Behavior.AddBehavior(delegate()
                    {
                        // Set by the behaviour registered with value 4000. The left column turns
                        // to -45 and the right column to 225, so the two columns move apart toward
                        // opposite sides.
                        currentRounder.Direction = -45;
                    }, 4000);

                    rounders2[i].Behavior.AddBehavior(delegate()
                    {
                        currentRounder2.Direction = 180 + 45;
                    }, 4000);
                }

                EnemyGenerator.LaunchEnemySequence(rounders1, 500);
                EnemyGenerator.LaunchEnemySequence(rounders2, 500);
            }, 115000));
            this.eventList.Add(new LevelEvent(delegate()
            {
                // A contiguous row of three 150-wide turrets at x 735, 885 and 1035, entering from
                // the bottom with direction 90 and speed 6.
                GreenTurret turret1 = new GreenTurret(Game, new Point(885, 1200));
                GreenTurret turret2 = new GreenTurret(Game, new Point(735, 1200));
                GreenTurret turret3 = new GreenTurret(Game, new Point(1035, 1200));
                turret1.Speed = turret2.Speed = turret3.Speed = 6;
                turret1.Direction = turret2.Direction = turret3.Direction = 90;
                // Each turret gets a different value: 25 for the middle one, 30 for the left one
                // and 35 for the right one.
                turret1.FireFrequency = 25;
                turret2.FireFrequency = 30;
                turret3.FireFrequency = 35;
                turret1.Size = turret2.Size = turret3.Size = new Size(150, 150);

                // Each turret is a local of this delegate, so every behaviour captures the turret
                // it belongs to. Value 1750 sets speed to 0 and value 48000 sets it back to 6.
                turret1.Behavior.AddBehavior(delegate()
                {
                    turret1.Speed = 0;
                }, 1750);
                turret2.Behavior.AddBehavior(delegate()
                {
                    turret2.Speed = 0;
                }, 1750);
                turret3.Behavior.AddBehavior(delegate()
                {
                    turret3.Speed = 0;
                }, 1750);

                turret1.Behavior.AddBehavior(delegate()
                {
                    turret1.Speed = 6;
                }, 48000);
                turret2.Behavior.AddBehavior(delegate()
                {
                    turret2.Speed = 6;
                }, 48000);
                turret3.Behavior.AddBehavior(delegate()
                {
                    turret3.Speed = 6;
                }, 48000);


                EnemyGenerator.LaunchEnemy(turret1);
                EnemyGenerator.LaunchEnemy(turret2);
                EnemyGenerator.LaunchEnemy(turret3);
            }, 132000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                // Two streams of 24 at speed 6: r1 enters at the left edge (y 1000), r2 at the
                // right edge (y 950).
                Rounder[] r1 = new Rounder[24];
                Rounder[] r2 = new Rounder[24];
                for (int i = 0; i < r1.Length; i++)
                {
                    // i % 8 == 0 selects indices 0, 8 and 16, so three of the 24 in each stream
                    // are green.
                    if (i % 8 == 0)
                    {
                        r1[i] = new GreenRounder(Game, new Point(-50, 1000));
                        r2[i] = new GreenRounder(Game, new Point(1920, 950));
                    }
                    else
                    {
                        r1[i] = new Rounder(Game, new Point(-50, 1000));
                        r2[i] = new Rounder(Game, new Point(1920, 950));
                    }
                    r1[i].Direction = 0;
                    r2[i].Direction = 180;
                    r1[i].Speed = 6;
                    r2[i].Speed = 6;
                    Rounder current1 = r1[i];
                    Rounder current2 = r2[i];

                    // r1's waypoints trace a rectangle from (1720,1000) up to (1720,150), across
                    // to (150,150) and down to (150,1000).
                    current1.Path.PointList.Add(new Point(1720, 1000));
                    current1.Path.PointList.Add(new Point(1720, 150));
                    current1.Path.PointList.Add(new Point(150, 150));
                    current1.Path.PointList.Add(new Point(150, 1000));

                    // r2's waypoints form a rectangle inset 50 on every side from r1's (200
                    // against 150, 1670 against 1720, 200 against 150, 950 against 1000), so the
                    // two streams run on parallel tracks.
                    current2.Path.PointList.Add(new Point(200, 950));
                    current2.Path.PointList.Add(new Point(200, 200));
                    current2.Path.PointList.Add(new Point(1670, 200));
                    current2.Path.PointList.Add(new Point(1670, 950));


                }

                // Uses 300 instead of the 500 passed for the earlier chains. The same pair of
                // streams is queued again at 160000.
                EnemyGenerator.LaunchEnemySequence(r1, 300);
                EnemyGenerator.LaunchEnemySequence(r2, 300);
            }, 138000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                // Two mines at x 250 and 1405. The same pair repeats at 165000.
                GasMine mine = new GasMine(Game, new Point(250, -250));
                GasMine mine3 = new GasMine(Game, new Point(1405, -250));

                EnemyGenerator.LaunchEnemy(mine);
                EnemyGenerator.LaunchEnemy(mine3);
            }, 145000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                Rounder[] r1 = new Rounder[24];
                Rounder[] r2 = new Rounder[24];
                for (int i = 0; i < r1.Length; i++)
                {
                    if (i % 8 == 0)
                    {
                        r1[i] = new GreenRounder(Game, new Point(-50, 1000));
                        r2[i] = new GreenRounder(Game, new Point(1920, 950));
                    }
                    else
                    {
                        r1[i] = new Rounder(Game, new Point(-50, 1000));
                        r2[i] = new Rounder(Game, new Point(1920, 950));
                    }
                    r1[i].Direction = 0;
                    r2[i].Direction = 180;
                    r1[i].Speed = 6;
                    r2[i].Speed = 6;
                    Rounder current1 = r1[i];
                    Rounder current2 = r2[i];

                    current1.Path.PointList.Add(new Point(1720, 1000));
                    current1.Path.PointList.Add(new Point(1720, 150));
                    current1.Path.PointList.Add(new Point(150, 150));
                    current1.Path.PointList.Add(new Point(150, 1000));

                    current2.Path.PointList.Add(new Point(200, 950));
                    current2.Path.PointList.Add(new Point(200, 200));
                    current2.Path.PointList.Add(new Point(1670, 200));
                    current2.Path.PointList.Add(new Point(1670, 950));


                }

                EnemyGenerator.LaunchEnemySequence(r1, 300);
                EnemyGenerator.LaunchEnemySequence(r2, 300);
             }, 160000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                GasMine mine = new GasMine(Game, new Point(250, -250));
                GasMine mine3 = new GasMine(Game, new Point(1405, -250));

                EnemyGenerator.LaunchEnemy(mine);
                EnemyGenerator.LaunchEnemy(mine3);
            }, 165000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                // Eight rows 150 apart (y 0 to 1050) fill the full 1200 height. Each row gets one
                // 150-square block from each side.
                for (int i = 0; i < 8; i++)
                {
                    GreenBlock block1 = new GreenBlock(Game, new Point(-150, i * 150));
                    GreenBlock block2 = new GreenBlock(Game, new Point(1920, i * 150));
                    block1.Direction = 0;
                    block2.Direction = 180;
                    block1.Speed = 5;
                    block2.Speed = 5;
                    block1.Size = new Size(150, 150);
                    block2.Size = new Size(150, 150);

                    // block1 and block2 are declared inside the loop body, so each row's
                    // behaviours capture that row's own pair.
                    block1.Behavior.AddBehavior(delegate()
                    {
                        // Value 2700 sets speed to 0 so the blocks stop.
                        block1.Speed = 0;
                    }, 2700);
                    block2.Behavior.AddBehavior(delegate()
                    {
                        block2.Speed = 0;
                    }, 2700);

                    block1.Behavior.AddBehavior(delegate()
                    {
                        // Value 58000 sets speed to -5, the same size as the entry speed with the
                        // opposite sign.
                        block1.Speed = -5;
                    }, 58000);
                    block2.Behavior.AddBehavior(delegate()
                    {
                        block2.Speed = -5;
                    }, 58000);

                    EnemyGenerator.LaunchEnemy(block1);
                    EnemyGenerator.LaunchEnemy(block2);
                }
            }, 183000));

            // Ten entries with trigger values 186000 + i * 3000, from 186000 to 213000. i is read
            // only when the value is computed, not inside the delegate.
            for (int i = 0; i < 10; i++)
            {
                this.eventList.Add(new LevelEvent(delegate()
                {
                    // A 3 by 3 grid of GreenRounders at x 885, 935 and 985 and y -50, -100 and
                    // -150, all at speed 6. Direction is left at its default.
                    Rounder r1 = new GreenRounder(Game, new Point(935, -50));
                    Rounder r2 = new GreenRounder(Game, new Point(885, -50));
                    Rounder r3 = new GreenRounder(Game, new Point(985, -50));
                    Rounder r4 = new GreenRounder(Game, new Point(935, -100));
                    Rounder r5 = new GreenRounder(Game, new Point(885, -100));
                    Rounder r6 = new GreenRounder(Game, new Point(985, -100));
                    Rounder r7 = new GreenRounder(Game, new Point(935, -150));
                    Rounder r8 = new GreenRounder(Game, new Point(885, -150));
                    Rounder r9 = new GreenRounder(Game, new Point(985, -150));
                    r1.Speed = 6;
                    r2.Speed = 6;
                    r3.Speed = 6;
                    r5.Speed = 6;
                    r6.Speed = 6;
                    r4.Speed = 6;
                    r8.Speed = 6;
                    r9.Speed = 6;
                    r7.Speed = 6;

                    // All nine are launched in the same delegate run, so the order of these calls
                    // does not separate them by any trigger value.
                    EnemyGenerator.LaunchEnemy(r1);
                    EnemyGenerator.LaunchEnemy(r2);
                    EnemyGenerator.LaunchEnemy(r3);
                    EnemyGenerator.LaunchEnemy(r5);
                    EnemyGenerator.LaunchEnemy(r6);
                    EnemyGenerator.LaunchEnemy(r4);
                    EnemyGenerator.LaunchEnemy(r8);
                    EnemyGenerator.LaunchEnemy(r7);
                    EnemyGenerator.LaunchEnemy(r9);
                }, 186000+i*3000));
            }


            this.eventList.Add(new LevelEvent(delegate()
            {
                // One mine enters from the top. A second mine at the same x enters from the bottom
                // with direction 90. The pair repeats at 215000, 220000 and 225000.
                GasMine mine = new GasMine(Game, new Point(827, -250));

                EnemyGenerator.LaunchEnemy(mine);

                GasMine mine2 = new GasMine(Game, new Point(827, 1200));
                mine2.Direction = 90;
                EnemyGenerator.LaunchEnemy(mine2);

            }, 215000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                GasMine mine = new GasMine(Game, new Point(827, -250));

                EnemyGenerator.LaunchEnemy(mine);

                GasMine mine2 = new GasMine(Game, new Point(827, 1200));
                mine2.Direction = 90;
                EnemyGenerator.LaunchEnemy(mine2);
            }, 220000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                GasMine mine = new GasMine(Game, new Point(827, -250));

                EnemyGenerator.LaunchEnemy(mine);

                GasMine mine2 = new GasMine(Game, new Point(827, 1200));
                mine2.Direction = 90;
                EnemyGenerator.LaunchEnemy(mine2);
            }, 225000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                Rounder[] r1 = new Rounder[5];
                Rounder[] r2 = new Rounder[5];
                for (int i = 0; i < 5; i++)
                {

                    // Two opposing lanes of five GreenRounders at speed 5: r1 moves down from the
                    // top at x 885, r2 moves up from the bottom at x 985.
                    r1[i] = new GreenRounder(Game, new Point(885, -50));
                    r2[i] = new GreenRounder(Game, new Point(985, 1200));
                    r1[i].Direction = -90;
                    r2[i].Direction = +90;
                    r1[i].Speed = r2[i].Speed = 5;
                }

                EnemyGenerator.LaunchEnemySequence(r1, 400);
                EnemyGenerator.LaunchEnemySequence(r2, 400);
            }, 235000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                // Setting None is what stops Update from fetching a new stage cue on the next
                // frame after the Stop call below. With Normal still set, "Level3" would start
                // again right away.
                this.musicType = MusicType.None;
                // The cue stops immediately instead of finishing, so the silence begins when this
                // event runs.
                Game.SoundHandler.cue.Stop(AudioStopOptions.Immediate);

                // Both warning flags belong to the base class and are set together.
                this.warningActive = true;
                this.warningVisible = true;
                // Passes 10000 damage to every enemy the game is tracking.
                Game.DamageAllEnemies(10000);
                // The first ship is always moved. Ships 2 to 4 are moved only when NumPlayers
                // exceeds 1, 2 or 3 respectively, so with two players ship and ship2 move.
                Game.ship.MoveToSpot(Game.ship.StartingPosition);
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
            }, 247000));
            this.eventList.Add(new LevelEvent(delegate()
            {
                // Played from soundBank rather than musicSoundBank, and not stored in
                // SoundHandler.cue, so Update's music check still sees the stopped cue and, with
                // musicType None, does nothing.
                Game.SoundHandler.soundBank.PlayCue("battle_formation_engaged");

            }, 248000));
            this.eventList.Add(new LevelEvent(delegate()
            {
                // Launches the instance created in the constructor.
                this.EnemyGenerator.LaunchEnemy(this.boss);
            }, 254000));
            this.eventList.Add(new LevelEvent(delegate()
            {
                // Replaces the stopped cue with "boss1-1". Because musicType becomes Boss, Update
                // moves on to "boss1-2" once this cue ends.
                Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-1");
                Game.SoundHandler.cue.Play();
                this.musicType = MusicType.Boss;
            }, 255000));
            this.eventList.Add(new LevelEvent(delegate()
            {
                // Covers every ship in AllShips, calling MakeInvincible with false and setting
                // CanMove to true on each.
                foreach (Ship s in Game.AllShips)
                {
                    s.MakeInvincible(false);
                    s.CanMove = true;
                }
            }, 260000));
        }
    }
}
