/*
 * Defines the level named "LEVEL 6" on top of Level. The constructor sets a dark green backdrop
 * with a full-screen gas layer, and Update keeps a music cue going. InitLevelEvents fills
 * eventList with LevelEvent entries; each pairs a delegate that builds enemies and hands them to
 * EnemyGenerator with a number from 2000 to 260000. Coordinates assume a 1920 by 1200 space, the
 * size given to the gas layer, and most enemies start on or beyond its edges. The final events
 * clear the field, return the ships to their starting positions and launch the boss made in the
 * constructor. The musicType field links the script to Update: events switch it between Normal,
 * None and Boss, and Update reads it whenever the current cue has stopped.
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
    /// Adds no public members of its own; its behaviour comes from the constructor and the Update
    /// and InitLevelEvents overrides.
    /// </summary>
    public class Level06: Level
    {
        /// <summary>
        /// Built once in the constructor and launched only by the 254000 event, so the fight uses
        /// that same instance and does not build a new one.
        /// </summary>
        private BossVentilator boss;
        /// <summary>
        /// Full-screen gas layer. It is put into BackSceneryList rather than handed to
        /// EnemyGenerator, so it is never launched as an enemy.
        /// </summary>
        private Projectile gas;
        
        /// <summary>
        /// numPlayers goes only to the Level constructor; the boss setup event later reads
        /// Game.NumPlayers instead.
        /// </summary>
        public Level06(StarFieldGame game, int numPlayers)
            : base(game, numPlayers)
        {
            // Shown as the level's name through the LevelName property of the base class.
            LevelName = "LEVEL 6";

            // Dark green backdrop: red 0, green 75, blue 0.
            BackColor = new Color(0, 75, 0);
            // Loaded through the game's ContentManager; the @ verbatim string keeps the backslash
            // in the asset path literal.
            Texture2D gasTexture = Game.Content.Load<Texture2D>(@"Images\gas");
            // Starts at Point.Zero with Direction -90, the same value given below to every enemy
            // entering from the top edge.
            gas = new Projectile(Game, gasTexture, Point.Zero, -90);
            // 1920 by 1200 matches the extent every spawn coordinate in this file is measured
            // against, so the layer covers the whole play area.
            gas.Size = new Size(1920, 1200);
            BackSceneryList.Add(gas);
            // The boss exists from here on but stays off the field until the 254000 event passes
            // it to EnemyGenerator.
            boss = new BossVentilator(Game);

            // Normal makes the first Update that finds no cue playing start the Level3 cue.
            musicType = MusicType.Normal;
          
        }

        /// <summary>
        /// Restarts music whenever the current cue has stopped: Normal plays Level3, Boss plays
        /// boss1-2, and None matches neither branch, so nothing plays. None holds from the 247000
        /// event to the 255000 event. The base update runs last on every call, whether or not a cue
        /// was started.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            // Each started cue is stored back into SoundHandler.cue, so the next check looks at
            // the cue just started. A stopped cue is replaced by a fresh one from the music bank
            // rather than played again.
            if (!Game.SoundHandler.cue.IsPlaying)
            {
                if (musicType == MusicType.Normal)
                {
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("Level3");
                    Game.SoundHandler.cue.Play();
                }
                else if (musicType == MusicType.Boss)
                {
                    // Reached only after the 255000 event sets Boss. The boss1-1 cue started there
                    // plays first, and this cue is fetched again each time the previous one stops.
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-2");
                    Game.SoundHandler.cue.Play();


                }
            }
            base.Update(gameTime);
        }
        /// <summary>
        /// Fills eventList with every event of the level. The number passed with each delegate is
        /// computed when the event is created, while the delegate body runs later, so its enemies
        /// are built only when it runs. The list is not filled in numeric order: the 125000 event
        /// is added after the 202000 one, and the 220000 mines after the 220000 to 240000 TriBots.
        /// </summary>
        public override void InitLevelEvents()
        {
            //GAS MINES
            
            //left
            eventList.Add(new LevelEvent(delegate
            {
                // Three mines start 200 left of the field at y 767, 467 and 167, 300 apart.
                // Direction 0 is the value used throughout for entries from the left edge.
                GasMine gasLeft1 = new GasMine(Game, new Point(0 - 200, 767));
                GasMine gasLeft2 = new GasMine(Game, new Point(0 - 200, 467));
                GasMine gasLeft3 = new GasMine(Game, new Point(0 - 200, 167));
                gasLeft1.Direction = 0;
                gasLeft2.Direction = 0;
                gasLeft3.Direction = 0;
                // Speed 3 is the fastest given to any mine here; the mixed event at 116000 uses 2,
                // and later mines keep their default.
                gasLeft1.Speed = 3f;
                gasLeft2.Speed = 3f;
                gasLeft3.Speed = 3f;
                this.EnemyGenerator.LaunchEnemy(gasLeft1);
                this.EnemyGenerator.LaunchEnemy(gasLeft2);
                this.EnemyGenerator.LaunchEnemy(gasLeft3);
            }, 2000));
            //right
            eventList.Add(new LevelEvent(delegate
            {
                // Mirror of the left group, starting at x 1870 (1920 - 50) with Direction 180, the
                // value used for right-edge entries. Rows and speed are the same.
                GasMine gasRight1 = new GasMine(Game, new Point(1920 - 50, 767));
                GasMine gasRight2 = new GasMine(Game, new Point(1920 - 50, 467));
                GasMine gasRight3 = new GasMine(Game, new Point(1920 - 50, 167));
                gasRight1.Direction = 180;
                gasRight2.Direction = 180;
                gasRight3.Direction = 180;
                gasRight1.Speed = 3f;
                gasRight2.Speed = 3f;
                gasRight3.Speed = 3f;
                this.EnemyGenerator.LaunchEnemy(gasRight1);
                this.EnemyGenerator.LaunchEnemy(gasRight2);
                this.EnemyGenerator.LaunchEnemy(gasRight3);
            }, 4000));
            //top
            eventList.Add(new LevelEvent(delegate
            {
                // Top group at x 527, 827 and 1127, again 300 apart, starting 250 above the field
                // with Direction -90.
                GasMine gasTop1 = new GasMine(Game, new Point(827, -250));
                GasMine gasTop2 = new GasMine(Game, new Point(527, -250));
                GasMine gasTop3 = new GasMine(Game, new Point(1127, -250));
                gasTop1.Direction = -90;
                gasTop2.Direction = -90;
                gasTop3.Direction = -90;
                gasTop1.Speed = 3f;
                gasTop2.Speed = 3f;
                gasTop3.Speed = 3f;
                this.EnemyGenerator.LaunchEnemy(gasTop1);
                this.EnemyGenerator.LaunchEnemy(gasTop2);
                this.EnemyGenerator.LaunchEnemy(gasTop3);
            }, 10000));
            //bottom
            eventList.Add(new LevelEvent(delegate
            {
                // Bottom group at the same three columns, starting on the y 1200 edge with
                // Direction 90. Its value, 12000, is 2000 above the top group's.
                GasMine gasBot1 = new GasMine(Game, new Point(527, 1200));
                GasMine gasBot2 = new GasMine(Game, new Point(1127, 1200));
                GasMine gasBot3 = new GasMine(Game, new Point(827, 1200));
                gasBot1.Direction = 90;
                gasBot2.Direction = 90;
                gasBot3.Direction = 90;
                gasBot1.Speed = 3f;
                gasBot2.Speed = 3f;
                gasBot3.Speed = 3f;
                this.EnemyGenerator.LaunchEnemy(gasBot1);
                this.EnemyGenerator.LaunchEnemy(gasBot2);
                this.EnemyGenerator.LaunchEnemy(gasBot3);
            }, 12000));

            //GREEN TURRETS
            eventList.Add(new LevelEvent(delegate
            {
                // Eight turrets fill a column 150 left of the field, one per 150-high row from y 0
                // to 1050, matching their 150 by 150 size. 8 x 150 = 1200 covers the full height;
                // L7 and L8 are the rows at y 0 and 1050.
                GreenTurret greenTurrL1 = new GreenTurret(Game, new Point(0 - 150, 150));
                GreenTurret greenTurrL2 = new GreenTurret(Game, new Point(0 - 150, 300));
                GreenTurret greenTurrL3 = new GreenTurret(Game, new Point(0 - 150, 450));
                GreenTurret greenTurrL4 = new GreenTurret(Game, new Point(0 - 150, 600));
                GreenTurret greenTurrL5 = new GreenTurret(Game, new Point(0 - 150, 750));
                GreenTurret greenTurrL6 = new GreenTurret(Game, new Point(0 - 150, 900));
                GreenTurret greenTurrL7 = new GreenTurret(Game, new Point(0 - 150, 0));
                GreenTurret greenTurrL8 = new GreenTurret(Game, new Point(0 - 150, 1050));
                greenTurrL1.Direction = 0;
                greenTurrL2.Direction = 0;
                greenTurrL3.Direction = 0;
                greenTurrL4.Direction = 0;
                greenTurrL5.Direction = 0;
                greenTurrL6.Direction = 0;
                greenTurrL7.Direction = 0;
                greenTurrL8.Direction = 0;
                // Speeds rise toward the middle rows: y 0 and 1050 get 0.8, 150 and 900 get 1, 300
                // and 750 get 1.2, and 450 and 600 get 1.4. With one shared Direction, the middle
                // turrets pull ahead of the outer ones.
                greenTurrL1.Speed = 1f;
                greenTurrL2.Speed = 1.2f;
                greenTurrL3.Speed = 1.4f;
                greenTurrL4.Speed = 1.4f;
                greenTurrL5.Speed = 1.2f;
                greenTurrL6.Speed = 1f;
                greenTurrL7.Speed = .8f;
                greenTurrL8.Speed = .8f;
                greenTurrL1.Size = new Size(150, 150);
                greenTurrL2.Size = new Size(150, 150);
                greenTurrL3.Size = new Size(150, 150);
                greenTurrL4.Size = new Size(150, 150);
                greenTurrL5.Size = new Size(150, 150);
                greenTurrL6.Size = new Size(150, 150);
                greenTurrL7.Size = new Size(150, 150);
                greenTurrL8.Size = new Size(150, 150);
                this.EnemyGenerator.LaunchEnemy(greenTurrL1);
                this.EnemyGenerator.LaunchEnemy(greenTurrL2);
                this.EnemyGenerator.LaunchEnemy(greenTurrL3);
                this.EnemyGenerator.LaunchEnemy(greenTurrL4);
                this.EnemyGenerator.LaunchEnemy(greenTurrL5);
                this.EnemyGenerator.LaunchEnemy(greenTurrL6);
                this.EnemyGenerator.LaunchEnemy(greenTurrL7);
                this.EnemyGenerator.LaunchEnemy(greenTurrL8);
            }, 17000));

            

            //Rounders
            eventList.Add(new LevelEvent(delegate
            {
                // Thirty rounders share one start at (1920, 0). The modulo test makes every eighth
                // one, i = 0, 8, 16 and 24, a GreenRounder, so four of thirty are green.
                Rounder[] roundN = new Rounder[30];
                for (int i = 0; i < roundN.Length; i++)
                {
                    if (i % 8 == 0) roundN[i] = new GreenRounder(Game, new Point(1920, 0));
                    else roundN[i] = new Rounder(Game, new Point(1920, 0));


                    // Path corners sit 150 in from each edge: (150, 1050), (150, 150), (1770,
                    // 1050), (1770, 150). The leg from the second point to the third crosses the
                    // field diagonally, and the same four points are added twice, so each list
                    // holds the circuit two times.
                    roundN[i].Path.PointList.Add(new Point(0 + 150, 1200 - 150));
                    roundN[i].Path.PointList.Add(new Point(0 + 150, 0 + 150));
                    roundN[i].Path.PointList.Add(new Point(1920 - 150, 1200 - 150));
                    roundN[i].Path.PointList.Add(new Point(1920 - 150, 0 + 150));

                    roundN[i].Path.PointList.Add(new Point(0 + 150, 1200 - 150));
                    roundN[i].Path.PointList.Add(new Point(0 + 150, 0 + 150));
                    roundN[i].Path.PointList.Add(new Point(1920 - 150, 1200 - 150));
                    roundN[i].Path.PointList.Add(new Point(1920 - 150, 0 + 150));

                }


                // All thirty go to EnemyGenerator as one sequence with 200 as the second argument,
                // unlike the mines above, which are launched one call each.
                this.EnemyGenerator.LaunchEnemySequence(roundN, 200);
            }, 19000));



            //TRIBOTS
            eventList.Add(new LevelEvent(delegate
            {
                // Six TriBots start 50 above the field in two groups of three, 100 apart: x 660,
                // 760, 860 and 1060, 1160, 1260. This leaves a 200-wide gap around the centre at
                // 960.
                TriBot triBotL1 = new TriBot(Game, new Point(1920 - 1260, 0 - 50));
                TriBot triBotL2 = new TriBot(Game, new Point(1920 - 1160, 0 - 50));
                TriBot triBotL3 = new TriBot(Game, new Point(1920 - 1060, 0 - 50));

                TriBot triBotR1 = new TriBot(Game, new Point(1920 - 860, 0 - 50));
                TriBot triBotR2 = new TriBot(Game, new Point(1920 - 760, 0 - 50));
                TriBot triBotR3 = new TriBot(Game, new Point(1920 - 660, 0 - 50));

                // The sequence takes the left group first, left to right, then the right group,
                // with 2000 as its argument.
                this.EnemyGenerator.LaunchEnemySequence(new Enemy[] {
                    triBotL1,
                    triBotL2,
                    triBotL3,
                    triBotR1,
                    triBotR2,
                    triBotR3
                }, 2000);

            }, 45000));

            // Same contents and the same 45000 value as the previous event. Each builds its own
            // six TriBots, so twelve are made if both run.
            eventList.Add(new LevelEvent(delegate
            {
                TriBot triBotL1 = new TriBot(Game, new Point(1920 - 1260, 0 - 50));
                TriBot triBotL2 = new TriBot(Game, new Point(1920 - 1160, 0 - 50));
                TriBot triBotL3 = new TriBot(Game, new Point(1920 - 1060, 0 - 50));

                TriBot triBotR1 = new TriBot(Game, new Point(1920 - 860, 0 - 50));
                TriBot triBotR2 = new TriBot(Game, new Point(1920 - 760, 0 - 50));
                TriBot triBotR3 = new TriBot(Game, new Point(1920 - 660, 0 - 50));

                this.EnemyGenerator.LaunchEnemySequence(new Enemy[] {
                    triBotL1,
                    triBotL2,
                    triBotL3,
                    triBotR1,
                    triBotR2,
                    triBotR3
                }, 2000);

            }, 45000));

            // Ten waves with values 60000, 64000, up to 96000. i appears only in the value, which
            // is computed here, so every delegate body is the same and none reads the loop
            // variable later.
            for (int i = 0; i < 10; i++)
            {
                eventList.Add(new LevelEvent(delegate
                {
                    // Of j 0 to 19, only 1 to 16 pass the test. That gives 16 rounders 75 above
                    // the field at x 200 to 1700 in steps of 100.
                    for (int j = 0; j < 20; j++)
                    {
                        if (j > 0 && j < 17)
                        {
                            Rounder roundTop = new Rounder(Game, new Point(100 + j * 100, -75));
                            // Speed 1.0 is set explicitly here; the other rounder events leave
                            // Speed at its default.
                            roundTop.Speed = 1.0f;
                            this.EnemyGenerator.LaunchEnemy(roundTop);
                        }
                    }
                }, 60000 + i * 4000));
            }

            // First of nine walls rising from the bottom edge. Blocks sit at x = i * 150 for i 0
            // to 12, covering 0 to 1800; 13 x 150 = 1950 spans the 1920 width. The block at index
            // gap is left out, so gap 2 opens x 300 to 450.
            eventList.Add(new LevelEvent(delegate
            {
                int gap = 2;
                for (int i = 0; i < 13; i++)
                {
                    if (i != gap)
                    {
                        // Start y is 0 + 1050 + 150 = 1200, the bottom edge. Direction 90 is the
                        // value the bottom-entry mines also use.
                        Block greenBlock = new GreenBlock(Game, new Point(i * 150, 0 + 1050 + 150));
                        greenBlock.Direction = 90;
                        greenBlock.Size = new Size(150, 150);
                        // Every wall block shares Size 150 by 150 and Speed 1.5, so only the
                        // opening changes from wall to wall.
                        greenBlock.Speed = 1.5f;
                        this.EnemyGenerator.LaunchEnemy(greenBlock);
                    }
                }
            }, 62000));

            // Same wall with the opening at index 8, x 1200 to 1350. Only gap and the value change
            // across these nine events: gaps 2, 8, 10, 4, 7, 11, 6, 8 and 2, at values from 62000
            // to 101000.
            eventList.Add(new LevelEvent(delegate
            {
                int gap = 8;
                for (int i = 0; i < 13; i++)
                {
                    if (i != gap)
                    {
                        Block greenBlock = new GreenBlock(Game, new Point(i * 150, 0 + 1050 + 150));
                        greenBlock.Direction = 90;
                        greenBlock.Size = new Size(150, 150);
                        greenBlock.Speed = 1.5f;
                        this.EnemyGenerator.LaunchEnemy(greenBlock);
                    }

                }
            }, 67000));

            // Gap 10 opens x 1500 to 1650.
            eventList.Add(new LevelEvent(delegate
            {
                int gap = 10;
                for (int i = 0; i < 13; i++)
                {
                    if (i != gap)
                    {
                        Block greenBlock = new GreenBlock(Game, new Point(i * 150, 0 + 1050 + 150));
                        greenBlock.Direction = 90;
                        greenBlock.Size = new Size(150, 150);
                        greenBlock.Speed = 1.5f;
                        this.EnemyGenerator.LaunchEnemy(greenBlock);
                    }

                }
            }, 72000));

            // Gap 4 opens x 600 to 750.
            eventList.Add(new LevelEvent(delegate
            {
                int gap = 4;
                for (int i = 0; i < 13; i++)
                {
                    if (i != gap)
                    {
                        Block greenBlock = new GreenBlock(Game, new Point(i * 150, 0 + 1050 + 150));
                        greenBlock.Direction = 90;
                        greenBlock.Size = new Size(150, 150);
                        greenBlock.Speed = 1.5f;
                        this.EnemyGenerator.LaunchEnemy(greenBlock);
                    }
                }
            }, 77000));

            // Gap 7 opens x 1050 to 1200.
            eventList.Add(new LevelEvent(delegate
            {
                int gap = 7;
                for (int i = 0; i < 13; i++)
                {
                    if (i != gap)
                    {
                        Block greenBlock = new GreenBlock(Game, new Point(i * 150, 0 + 1050 + 150));
                        greenBlock.Direction = 90;
                        greenBlock.Size = new Size(150, 150);
                        greenBlock.Speed = 1.5f;
                        this.EnemyGenerator.LaunchEnemy(greenBlock);
                    }
                }
            }, 82000));

            // Gap 11 opens x 1650 to 1800, the opening nearest the right edge.
            eventList.Add(new LevelEvent(delegate
            {
                int gap = 11;
                for (int i = 0; i < 13; i++)
                {
                    if (i != gap)
                    {
                        Block greenBlock = new GreenBlock(Game, new Point(i * 150, 0 + 1050 + 150));
                        greenBlock.Direction = 90;
                        greenBlock.Size = new Size(150, 150);
                        greenBlock.Speed = 1.5f;
                        this.EnemyGenerator.LaunchEnemy(greenBlock);
                    }

                }
            }, 87000));


            // Gap 6 opens x 900 to 1050, next to the centre at 960.
            eventList.Add(new LevelEvent(delegate
            {
                int gap = 6;
                for (int i = 0; i < 13; i++)
                {
                    if (i != gap)
                    {
                        Block greenBlock = new GreenBlock(Game, new Point(i * 150, 0 + 1050 + 150));
                        greenBlock.Direction = 90;
                        greenBlock.Size = new Size(150, 150);
                        greenBlock.Speed = 1.5f;
                        this.EnemyGenerator.LaunchEnemy(greenBlock);
                    }

                }
            }, 91000));

            // Gap 8 repeats the 67000 wall, x 1200 to 1350.
            eventList.Add(new LevelEvent(delegate
            {
                int gap = 8;
                for (int i = 0; i < 13; i++)
                {
                    if (i != gap)
                    {
                        Block greenBlock = new GreenBlock(Game, new Point(i * 150, 0 + 1050 + 150));
                        greenBlock.Direction = 90;
                        greenBlock.Size = new Size(150, 150);
                        greenBlock.Speed = 1.5f;
                        this.EnemyGenerator.LaunchEnemy(greenBlock);
                    }

                }
            }, 96000));

            // Gap 2 repeats the first wall, x 300 to 450. The walls from 62000 to 96000 share
            // their values' range with the rounder waves from 60000 to 96000.
            eventList.Add(new LevelEvent(delegate
            {
                int gap = 2;
                for (int i = 0; i < 13; i++)
                {
                    if (i != gap)
                    {
                        Block greenBlock = new GreenBlock(Game, new Point(i * 150, 0 + 1050 + 150));
                        greenBlock.Direction = 90;
                        greenBlock.Size = new Size(150, 150);
                        greenBlock.Speed = 1.5f;
                        this.EnemyGenerator.LaunchEnemy(greenBlock);
                    }
                }
            }, 101000));


            // Mixed event: one mine per edge on the centre lines of the earlier groups, at the
            // lower Speed 2, plus four TriBots at the corners.
            eventList.Add(new LevelEvent(delegate
            {
                GasMine gasTop1 = new GasMine(Game, new Point(827, -250));
                GasMine gasBot1 = new GasMine(Game, new Point(827, 1200));
                gasTop1.Speed = 2f;
                gasBot1.Speed = 2f;
                gasTop1.Direction = -90;
                gasBot1.Direction = 90;

                GasMine gasLeft1 = new GasMine(Game, new Point(0 - 200, 467));
                // This right mine starts at x 1920, not the 1870 of the first right group.
                GasMine gasRight1 = new GasMine(Game, new Point(1920, 467));
                gasLeft1.Speed = 2f;
                gasRight1.Speed = 2f;
                gasLeft1.Direction = 0;
                gasRight1.Direction = 180;
              


                // Corners are (-50, -50), (1920, 1200), (1920, -50) and (-50, 1200), all just
                // outside the field.
                TriBot triBotUpLeft = new TriBot(Game, new Point(0 - 50, -50));
                TriBot triBotLowRight = new TriBot(Game, new Point(1920, 1200));
                TriBot triBotUpRight = new TriBot(Game, new Point(1920, -50));
                TriBot triBotLowLeft = new TriBot(Game, new Point(0 - 50, 1200));


                // The TriBots are launched one call each, while the mines go through one sequence
                // with 5000 as its argument, in the order top, bottom, left, right.
                this.EnemyGenerator.LaunchEnemy(triBotUpLeft);
                this.EnemyGenerator.LaunchEnemy(triBotLowRight);
                this.EnemyGenerator.LaunchEnemy(triBotUpRight);
                this.EnemyGenerator.LaunchEnemy(triBotLowLeft);
                this.EnemyGenerator.LaunchEnemySequence(new Enemy[] { gasTop1, gasBot1, gasLeft1, gasRight1 }, 5000);
            }, 116000));



            // BANKED GREEN ROUNDERS top-down left screen

            eventList.Add(new LevelEvent(delegate
            {
                // Two streams of 24 rounders. The test is true when i mod 8 is 3, 4 or 5, so i = 3
                // to 5, 11 to 13 and 19 to 21 are GreenRounders: nine per array, in three runs of
                // three.
                Rounder[] roundDownRight = new Rounder[24];
                Rounder[] roundDownLeft = new Rounder[24];
                for (int i = 0; i < roundDownRight.Length; i++)
                {
                    if ((i + 3) % 8 == 0 || (i + 4) % 8 == 0 || (i + 5) % 8 == 0  )
                    {
                        // The right stream starts at the bottom-right corner (1920, 1200), the
                        // left stream at (-50, 1200).
                        roundDownRight[i] = new GreenRounder(Game, new Point(1920, 1200));
                        roundDownLeft[i] = new GreenRounder(Game, new Point(0 - 50, 1200));
                    }
                    else
                    {
                        roundDownRight[i] = new Rounder(Game, new Point(1920, 1200));
                        roundDownLeft[i] = new Rounder(Game, new Point(0 - 50, 1200));
                    }
                    // Directions 135 and 45 lie 45 either side of the 90 used for bottom-edge
                    // entries, one for each corner. Unlike the other rounder events, no Path
                    // points are added here.
                    roundDownRight[i].Direction = 90 + 45;
                    roundDownLeft[i].Direction = 90 - 45;

                    

                }

                // Both sequences are started from the same event, each with 300 as its argument.
                this.EnemyGenerator.LaunchEnemySequence(roundDownRight, 300);
                this.EnemyGenerator.LaunchEnemySequence(roundDownLeft, 300);

            }, 145000));

            // GREEN TURRETS left - riGHT screen

            eventList.Add(new LevelEvent(delegate
            {
                // Eight turrets at rows y 0 to 1050. Rows i = 3 and 4 (y 450 and 600) start at the
                // right edge, x 1920; the other six start 150 left of the field.
                for (int i = 0; i < 8; i++)
                {
                    // Both branches assign greenTurret, so the null start value never reaches
                    // LaunchEnemy.
                    Block greenTurret = null;
                    if (i != 4 && i != 3) 
                    {
                        greenTurret = new GreenTurret(Game, new Point(0 - 150, i * 150));
                        greenTurret.Direction = 0;
                        // Speed 5 is the highest value set anywhere in this level.
                        greenTurret.Speed = 5f;
                        greenTurret.Size = new Size(150, 150);
                        // Each path point takes its Y from the turret's Position, so all six
                        // points lie on the turret's own row. The x values alternate 1920 and 0,
                        // three times each, with the far edge first.
                        greenTurret.Path.PointList.Add(new Point(1920, greenTurret.Position.Y));
                        greenTurret.Path.PointList.Add(new Point(0, greenTurret.Position.Y));
                        greenTurret.Path.PointList.Add(new Point(1920, greenTurret.Position.Y));
                        greenTurret.Path.PointList.Add(new Point(0, greenTurret.Position.Y));
                        greenTurret.Path.PointList.Add(new Point(1920, greenTurret.Position.Y));
                        greenTurret.Path.PointList.Add(new Point(0, greenTurret.Position.Y));
                    }
                    else 
                    {
                        // Direction is 0 here as in the left branch. Only the start point and the
                        // order of the path's x values differ: 0 comes first.
                        greenTurret = new GreenTurret(Game, new Point(1920, i * 150));
                        greenTurret.Direction = 0;
                        greenTurret.Speed = 5f;
                        greenTurret.Size = new Size(150, 150);
                        greenTurret.Path.PointList.Add(new Point(0, greenTurret.Position.Y));
                        greenTurret.Path.PointList.Add(new Point(1920, greenTurret.Position.Y));
                        greenTurret.Path.PointList.Add(new Point(0, greenTurret.Position.Y));
                        greenTurret.Path.PointList.Add(new Point(1920, greenTurret.Position.Y));
                        greenTurret.Path.PointList.Add(new Point(0, greenTurret.Position.Y));
                        greenTurret.Path.PointList.Add(new Point(1920, greenTurret.Position.Y));
                    }
                    this.EnemyGenerator.LaunchEnemy(greenTurret);
                }



            }, 153000));

            //GAS MINES

            eventList.Add(new LevelEvent(delegate
            {
                // Both mines start at the same point, (477, -250). Direction and Speed are not
                // set, so they keep whatever values GasMine gives them.
                GasMine gasTop1 = new GasMine(Game, new Point(477, 0 - 250));
                GasMine gasTop2 = new GasMine(Game, new Point(477, 0 - 250));
                
                

                this.EnemyGenerator.LaunchEnemy(gasTop1);
                this.EnemyGenerator.LaunchEnemy(gasTop2);
               
            }, 163000));

            // Repeat of the 163000 pair, at the same point and with nothing set beyond the start.
            eventList.Add(new LevelEvent(delegate
            {
                GasMine gasTop1 = new GasMine(Game, new Point(477, 0 - 250));
                GasMine gasTop2 = new GasMine(Game, new Point(477, 0 - 250));



                this.EnemyGenerator.LaunchEnemy(gasTop1);
                this.EnemyGenerator.LaunchEnemy(gasTop2);

            }, 178000));
            //GRUNTS ON SCREEN - move one way
            eventList.Add(new LevelEvent(delegate
            {
                // A 2x2 cluster of yellow gas drones, 75 apart, at y -150 and -75 above the field.
                // clusterX is the cluster's left column.
                int clusterX = 200;
                Drone drone1 = new Drone(Game, new Point(clusterX, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone4 = new Drone(Game, new Point(clusterX + 75, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone7 = new Drone(Game, new Point(clusterX, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone8 = new Drone(Game, new Point(clusterX + 75, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);

                // All four drones are launched together. No Direction or Speed is set here, so
                // their movement comes from Drone and DroneType.Gas.
                this.EnemyGenerator.LaunchEnemy(drone1);
                this.EnemyGenerator.LaunchEnemy(drone4);
                this.EnemyGenerator.LaunchEnemy(drone7);
                this.EnemyGenerator.LaunchEnemy(drone8);

            }, 190000));

            eventList.Add(new LevelEvent(delegate
            {
                // Each following cluster moves clusterX 100 further right, one per 1000 from 190000
                // to 199000. At 200000 it starts again at 200.
                int clusterX = 300;
                Drone drone1 = new Drone(Game, new Point(clusterX, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone4 = new Drone(Game, new Point(clusterX + 75, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone7 = new Drone(Game, new Point(clusterX, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone8 = new Drone(Game, new Point(clusterX + 75, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);

                this.EnemyGenerator.LaunchEnemy(drone1);
                this.EnemyGenerator.LaunchEnemy(drone4);
                this.EnemyGenerator.LaunchEnemy(drone7);
                this.EnemyGenerator.LaunchEnemy(drone8);

            }, 191000));
            // aNOTHER
            eventList.Add(new LevelEvent(delegate
            {
                // clusterX 400 puts the right column at 475.
                int clusterX = 400;
                Drone drone1 = new Drone(Game, new Point(clusterX, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone4 = new Drone(Game, new Point(clusterX + 75, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone7 = new Drone(Game, new Point(clusterX, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone8 = new Drone(Game, new Point(clusterX + 75, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);

                this.EnemyGenerator.LaunchEnemy(drone1);
                this.EnemyGenerator.LaunchEnemy(drone4);
                this.EnemyGenerator.LaunchEnemy(drone7);
                this.EnemyGenerator.LaunchEnemy(drone8);

            }, 192000));
            // aNOTHER
            eventList.Add(new LevelEvent(delegate
            {
                int clusterX = 500;
                Drone drone1 = new Drone(Game, new Point(clusterX, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone4 = new Drone(Game, new Point(clusterX + 75, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone7 = new Drone(Game, new Point(clusterX, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone8 = new Drone(Game, new Point(clusterX + 75, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);

                this.EnemyGenerator.LaunchEnemy(drone1);
                this.EnemyGenerator.LaunchEnemy(drone4);
                this.EnemyGenerator.LaunchEnemy(drone7);
                this.EnemyGenerator.LaunchEnemy(drone8);

            }, 193000));
            // aNOTHER
            eventList.Add(new LevelEvent(delegate
            {
                int clusterX = 600;
                Drone drone1 = new Drone(Game, new Point(clusterX, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone4 = new Drone(Game, new Point(clusterX + 75, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone7 = new Drone(Game, new Point(clusterX, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone8 = new Drone(Game, new Point(clusterX + 75, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);

                this.EnemyGenerator.LaunchEnemy(drone1);
                this.EnemyGenerator.LaunchEnemy(drone4);
                this.EnemyGenerator.LaunchEnemy(drone7);
                this.EnemyGenerator.LaunchEnemy(drone8);

            }, 194000));
            // aNOTHER
            eventList.Add(new LevelEvent(delegate
            {
                int clusterX = 700;
                Drone drone1 = new Drone(Game, new Point(clusterX, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone4 = new Drone(Game, new Point(clusterX + 75, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone7 = new Drone(Game, new Point(clusterX, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone8 = new Drone(Game, new Point(clusterX + 75, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);

                this.EnemyGenerator.LaunchEnemy(drone1);
                this.EnemyGenerator.LaunchEnemy(drone4);
                this.EnemyGenerator.LaunchEnemy(drone7);
                this.EnemyGenerator.LaunchEnemy(drone8);

            }, 195000));

            // clusterX 800 puts the right column at 875, just left of the centre at 960.
            eventList.Add(new LevelEvent(delegate
            {

                int clusterX = 800;

                Drone drone1 = new Drone(Game, new Point(clusterX, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone4 = new Drone(Game, new Point(clusterX + 75, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone7 = new Drone(Game, new Point(clusterX, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone8 = new Drone(Game, new Point(clusterX + 75, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);

                this.EnemyGenerator.LaunchEnemy(drone1);
                this.EnemyGenerator.LaunchEnemy(drone4);
                
                this.EnemyGenerator.LaunchEnemy(drone7);
                this.EnemyGenerator.LaunchEnemy(drone8);

            }, 196000));

            eventList.Add(new LevelEvent(delegate
            {
                int clusterX = 900;
                Drone drone1 = new Drone(Game, new Point(clusterX, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone4 = new Drone(Game, new Point(clusterX + 75, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone7 = new Drone(Game, new Point(clusterX, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone8 = new Drone(Game, new Point(clusterX + 75, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);

                this.EnemyGenerator.LaunchEnemy(drone1);
                this.EnemyGenerator.LaunchEnemy(drone4);
                this.EnemyGenerator.LaunchEnemy(drone7);
                this.EnemyGenerator.LaunchEnemy(drone8);

            }, 197000));

            eventList.Add(new LevelEvent(delegate
            {

                // clusterX 1000 is the first cluster wholly right of the centre at 960.
                int clusterX = 1000;
                Drone drone1 = new Drone(Game, new Point(clusterX, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone4 = new Drone(Game, new Point(clusterX + 75, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone7 = new Drone(Game, new Point(clusterX, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone8 = new Drone(Game, new Point(clusterX + 75, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);

                this.EnemyGenerator.LaunchEnemy(drone1);
                this.EnemyGenerator.LaunchEnemy(drone4);
                this.EnemyGenerator.LaunchEnemy(drone7);
                this.EnemyGenerator.LaunchEnemy(drone8);

            }, 198000));

            eventList.Add(new LevelEvent(delegate
            {

                int clusterX = 1100;
                Drone drone1 = new Drone(Game, new Point(clusterX, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone4 = new Drone(Game, new Point(clusterX + 75, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone7 = new Drone(Game, new Point(clusterX, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone8 = new Drone(Game, new Point(clusterX + 75, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);

                this.EnemyGenerator.LaunchEnemy(drone1);
                this.EnemyGenerator.LaunchEnemy(drone4);
                this.EnemyGenerator.LaunchEnemy(drone7);
                this.EnemyGenerator.LaunchEnemy(drone8);

            }, 199000));

            // No later drone event follows; the next event added is the 202000 rounders.
            eventList.Add(new LevelEvent(delegate
            {
                int clusterX = 200;
                Drone drone1 = new Drone(Game, new Point(clusterX, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone4 = new Drone(Game, new Point(clusterX + 75, 0 - 150), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone7 = new Drone(Game, new Point(clusterX, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);
                Drone drone8 = new Drone(Game, new Point(clusterX + 75, 0 - 75), Game.contentHandler.DroneYellow, DroneType.Gas);

                this.EnemyGenerator.LaunchEnemy(drone1);
                this.EnemyGenerator.LaunchEnemy(drone4);
                this.EnemyGenerator.LaunchEnemy(drone7);
                this.EnemyGenerator.LaunchEnemy(drone8);

            }, 200000));

            // BANKED GREEN ROUNDERS top-bottom
            eventList.Add(new LevelEvent(delegate
            {
                // Two streams of 24 rounders from the bottom corners, (0, 1200) and (1920, 1200).
                // Only i 10 to 13 are GreenRounders, four per array, near the middle of each
                // stream.
                Rounder[] roundDownLeft = new Rounder[24];
                Rounder[] roundDownRight = new Rounder[24];
                for (int i = 0; i < roundDownLeft.Length; i++)
                {
                    if (i >= 10 && i<14)
                    {
                        roundDownLeft[i] = new GreenRounder(Game, new Point(0, 1200));
                        roundDownRight[i] = new GreenRounder(Game, new Point(1920, 1200));
                    }
                    else
                    {
                        roundDownLeft[i] = new Rounder(Game, new Point(0, 1200));
                        roundDownRight[i] = new Rounder(Game, new Point(1920, 1200));

                    }
                    // The left stream's path zigzags up the screen: (1920, 900), (0, 600), (1920,
                    // 300), (0, 0), one full width per 300 of height. The right stream takes the
                    // mirrored x values, so the two paths cross on every leg.
                    roundDownLeft[i].Path.PointList.Add(new Point(1920, 900));
                    roundDownRight[i].Path.PointList.Add(new Point(0, 900));

                    roundDownLeft[i].Path.PointList.Add(new Point(0, 600));
                    roundDownRight[i].Path.PointList.Add(new Point(1920, 600));

                    roundDownLeft[i].Path.PointList.Add(new Point(1920, 300));
                    roundDownRight[i].Path.PointList.Add(new Point(0, 300));

                    roundDownLeft[i].Path.PointList.Add(new Point(0, 0));
                    roundDownRight[i].Path.PointList.Add(new Point(1920, 0));

                }

                // Started together with 300 as the argument, like the 145000 streams.
                this.EnemyGenerator.LaunchEnemySequence(roundDownLeft, 300);
                this.EnemyGenerator.LaunchEnemySequence(roundDownRight, 300);

            }, 202000));
            // two left over

            eventList.Add(new LevelEvent(delegate
            {
                // Half-size copy of the 202000 event: 12 per stream, with i 5 and 6 as
                // GreenRounders, and the same paths. Its value, 125000, is lower than the 202000
                // event's even though it is added after it.
                Rounder[] roundDownLeft = new Rounder[12];
                Rounder[] roundDownRight = new Rounder[12];
                for (int i = 0; i < roundDownLeft.Length; i++)
                {
                    if (i >= 5 && i<7)
                    {
                        roundDownLeft[i] = new GreenRounder(Game, new Point(0, 1200));
                        roundDownRight[i] = new GreenRounder(Game, new Point(1920, 1200));
                    }
                    else
                    {
                        roundDownLeft[i] = new Rounder(Game, new Point(0, 1200));
                        roundDownRight[i] = new Rounder(Game, new Point(1920, 1200));

                    }
                    roundDownLeft[i].Path.PointList.Add(new Point(1920, 900));
                    roundDownRight[i].Path.PointList.Add(new Point(0, 900));

                    roundDownLeft[i].Path.PointList.Add(new Point(0, 600));
                    roundDownRight[i].Path.PointList.Add(new Point(1920, 600));

                    roundDownLeft[i].Path.PointList.Add(new Point(1920, 300));
                    roundDownRight[i].Path.PointList.Add(new Point(0, 300));

                    roundDownLeft[i].Path.PointList.Add(new Point(0, 0));
                    roundDownRight[i].Path.PointList.Add(new Point(1920, 0));

                }

                this.EnemyGenerator.LaunchEnemySequence(roundDownLeft, 300);
                this.EnemyGenerator.LaunchEnemySequence(roundDownRight, 300);

            }, 125000));


            


            // Five pairs with values 220000 to 240000 in steps of 5000. As in the rounder waves, i
            // is used only in the value.
            for (int i = 0; i < 5; i++)
            {
                eventList.Add(new LevelEvent(delegate
                {
                    
                    // x 760 and 1160 lie 200 either side of the centre at 960, and 50 above the
                    // field.
                    TriBot triBotLeft = new TriBot(Game, new Point(760, 0 - 50));


                    TriBot triBotRight = new TriBot(Game, new Point(1160, 0 - 50));

                    this.EnemyGenerator.LaunchEnemy(triBotLeft);
                 

                    this.EnemyGenerator.LaunchEnemy(triBotRight);
           
                }, 220000 + i * 5000));
            }


            //around down

            eventList.Add(new LevelEvent(delegate
            {
                // Two mines rise from the bottom at x 527 and 1127, the outer columns of the first
                // bottom group, with Speed left unset. This 220000 event shares its value with the
                // first TriBot pair.
                GasMine gasBot1 = new GasMine(Game, new Point(527, 1200));
                GasMine gasBot2 = new GasMine(Game, new Point(1127, 1200));
                gasBot1.Direction = 90;
                gasBot2.Direction = 90;

                this.EnemyGenerator.LaunchEnemy(gasBot1);
                this.EnemyGenerator.LaunchEnemy(gasBot2);

            }, 220000));

            // Same pair again at 227000.
            eventList.Add(new LevelEvent(delegate
            {
                GasMine gasBot1 = new GasMine(Game, new Point(527, 1200));
                GasMine gasBot2 = new GasMine(Game, new Point(1127, 1200));
                gasBot1.Direction = 90;
                gasBot2.Direction = 90;

                this.EnemyGenerator.LaunchEnemy(gasBot1);
                this.EnemyGenerator.LaunchEnemy(gasBot2);

            }, 227000));

            // Same pair again at 231000, the last regular spawn before the boss setup.
            eventList.Add(new LevelEvent(delegate
            {
                GasMine gasBot1 = new GasMine(Game, new Point(527, 1200));
                GasMine gasBot2 = new GasMine(Game, new Point(1127, 1200));
                gasBot1.Direction = 90;
                gasBot2.Direction = 90;

                this.EnemyGenerator.LaunchEnemy(gasBot1);
                this.EnemyGenerator.LaunchEnemy(gasBot2);

            }, 231000));
            

            //TURN ON THE BOSS
            eventList.Add(new LevelEvent(delegate
            {
                //setup
                musicType = MusicType.None;

                // musicType was set to None just above, so once this cue stops, Update matches no
                // branch and starts nothing. Left at Normal, the next Update would restart Level3.
                // Immediate stops the cue at once instead of letting it play out its release.
                Game.SoundHandler.cue.Stop(AudioStopOptions.Immediate);

                // Both warning flags come from Level. They are set together here, and nothing in
                // this file clears them.
                warningActive = true;
                warningVisible = true;
                // Every enemy reached through Game takes 10000 damage. The boss is launched only
                // later, at 254000.
                Game.DamageAllEnemies(10000);
                // The first ship is always moved. ship2 to ship4 are touched only when NumPlayers
                // exceeds 1, 2 and 3, so with two players ship3 and ship4 are never read.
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

            eventList.Add(new LevelEvent(delegate
            {
                

                // Played from soundBank with PlayCue, and the result is not stored.
                // SoundHandler.cue stays the stopped music cue, so with musicType None, Update
                // still starts nothing.
                Game.SoundHandler.soundBank.PlayCue("battle_formation_engaged");

            }, 248000));

            eventList.Add(new LevelEvent(delegate
            {
                // Launches the instance built in the constructor; this is its only launch in this
                // file.
                this.EnemyGenerator.LaunchEnemy(boss);

            }, 254000));



            eventList.Add(new LevelEvent(delegate
            {
                // boss1-1 is stored in SoundHandler.cue and musicType becomes Boss, so when this
                // cue stops, Update switches to boss1-2.
                Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-1");
                Game.SoundHandler.cue.Play();
                musicType = MusicType.Boss;

            }, 255000));

            eventList.Add(new LevelEvent(delegate
            {
               
                // Six thousand after the boss launch, each ship in Game.AllShips gets
                // MakeInvincible(false) and has CanMove set to true. These are the ships the
                // 247000 event sent back to their starting positions.
                foreach (Ship s in Game.AllShips)
                {
                    s.MakeInvincible(false);
                    s.CanMove = true;
                }

            }, 260000));






        }
    }
}
