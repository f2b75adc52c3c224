/*
 * Puts enemies into play either at once, by adding each to both the generator's enemyList and the
 * game's MainEntityList, or in timed sequences. In a timed sequence an EnemyTimer holds a queue of
 * enemies and releases one each time its millisecond interval elapses. EnemyGenerator.Update
 * advances every pending timer once per frame and drops timers whose queue is empty. It then
 * destroys enemies that have fallen below the canvas.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace StarField
{
    public class EnemyGenerator : StarFieldGameComponent
    {
        private int timerValue;
        private int timerFrequency;
        private Random rand;
        private List<EnemyTimer> timerList;
        public List<Enemy> enemyList;

        public EnemyGenerator(Game game) : base(game) 
        {
            this.timerValue = 0;
            rand = new Random();
            this.enemyList = new List<Enemy>();
            timerList = new List<EnemyTimer>();
        }

        public override void Initialize()
        {
            base.Initialize();
        }


        /// <summary>
        /// Allows the game component to update itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        public override void Update(GameTime gameTime)
        {
            // timerFrequency starts at 0, so the first Update takes the else branch. After that
            // the counter climbs to a frequency drawn from 30 to 49 and restarts.
            if (timerValue < timerFrequency)
            {
                timerValue++;
            }
            else
            {
                
                timerValue = 0;
                timerFrequency = rand.Next(30, 50);
            }
            
            // Finished timers are removed after the loop, because removing from timerList inside
            // its own foreach would throw InvalidOperationException.
            List<EnemyTimer> toBeRemoved = new List<EnemyTimer>();
            foreach (EnemyTimer eTimer in timerList)
            {
                eTimer.Update(gameTime);
                // A due timer releases only its front enemy and restarts its count, so a sequence
                // comes out one enemy per interval in array order. For example, interval 500 with
                // three enemies launches them at roughly 500, 1000 and 1500 ms.
                if (eTimer.TimeReached && eTimer.EnemyList.Count > 0)
                {
                    LaunchEnemy(eTimer.EnemyList[0]);
                    eTimer.EnemyList.Remove(eTimer.EnemyList[0]);
                    eTimer.Reset();
                }
                // This check comes after the launch, so a timer is dropped in the same frame its
                // last enemy leaves. A timer built from an empty array is dropped without
                // launching anything.
                if (eTimer.EnemyList.Count == 0)
                {
                    toBeRemoved.Add(eTimer);
                }

            }
            foreach (EnemyTimer e in toBeRemoved)
            {
                timerList.Remove(e);
            }

            DestroyOutOfBoundsEnemies();

            base.Update(gameTime);

            
        }

        /// <summary>
        /// Each enemy has a 9-in-10 chance of being one of four drone colours or a RobotGray, all
        /// equally likely, at speed 5 to 9. Otherwise it becomes a RobotGold at speed 15 to 19. All
        /// start at y = -50, and unlike LaunchEnemy this does not set Visible.
        /// </summary>
        protected void LaunchRandomEnemies(int num)
        {
            for (int i = 0; i < num; i++)
            {
                Enemy enemy = null;
                Point enemyStartingLocation = new Point(rand.Next(0, this.Game.Resolution.Width - 30), -50);

                if (rand.Next(0, 10) < 9)
                {
                    int randomEnemy = rand.Next(0, 5);
                    if (randomEnemy == 0)
                    {
                        enemy = new Drone(this.Game, enemyStartingLocation, this.Game.contentHandler.DroneYellow, DroneType.Yellow);
                    }
                    else if (randomEnemy == 1)
                    {
                        enemy = new Drone(this.Game, enemyStartingLocation, this.Game.contentHandler.DroneGreen, DroneType.Green);
                    }
                    else if (randomEnemy == 2)
                    {
                        enemy = new Drone(this.Game, enemyStartingLocation, this.Game.contentHandler.DroneBlue, DroneType.Blue);
                    }
                    else if (randomEnemy == 3)
                    {
                        enemy = new Drone(this.Game, enemyStartingLocation, this.Game.contentHandler.DroneRed, DroneType.Red);
                    }
                    else
                    {
                        enemy = new RobotGray(this.Game, enemyStartingLocation, rand.Next(260, 280));
                    }
                    enemy.Speed = rand.Next(5, 10);
                }
                else
                {
                    enemy = new RobotGold(this.Game, new Point(rand.Next(this.Game.ScreenBoundary.Left, this.Game.ScreenBoundary.Right - 30), -50), rand.Next(260, 280));
                    enemy.Speed = rand.Next(15, 20);
                }
                
                this.enemyList.Add(enemy);
                this.Game.MainEntityList.Add(enemy);
            }

        }

        /// <summary>
        /// The timer copies the array, so later changes to the caller's array do not affect the
        /// sequence. The first enemy waits one full interval.
        /// </summary>
        public void LaunchEnemySequence(Enemy[] enemies, int interval)
        {
            timerList.Add(new EnemyTimer(enemies, interval));
        }

        /// <summary>
        /// Only enemies below the bottom edge are removed. Enemies leaving by the top or sides are
        /// left to CheckBoundaries.
        /// </summary>
        protected void DestroyOutOfBoundsEnemies()
        {
            List<Projectile> toBeRemoved = new List<Projectile>();
            foreach (Projectile proj in this.enemyList)
            {
                if (proj.Rectangle.Y > this.Game.Resolution.Height)
                {
                    toBeRemoved.Add(proj);
                }
            }
            foreach (Projectile p in toBeRemoved)
            {
                this.enemyList.Remove((Enemy)p);
                this.Game.UnregisterSprite(p, true);
            }
        }

        /// <summary>
        /// CheckForCollisions skips entities that are not Visible.
        /// </summary>
        public void LaunchEnemy(Enemy enemy)
        {
            enemy.Visible = true;
            this.enemyList.Add(enemy);
            this.Game.MainEntityList.Add(enemy);
        }

        
    }

    public class EnemyTimer
    {
        public int Interval;
        public double Counter;
        public List<Enemy> EnemyList;
        public bool TimeReached
        {
            get
            {
                return (Counter >= Interval);
            }
        }

        public EnemyTimer(Enemy[] enemies, int interval)
        {
            Counter = 0;
            Interval = interval;
            EnemyList = new List<Enemy>();
            foreach (Enemy e in enemies)
            {
                EnemyList.Add(e);
            }
        }

        /// <summary>
        /// Counter stops once it reaches Interval, and Reset discards any overshoot, so releases
        /// are at least Interval ms apart. An Interval of 0 or less is reached at once, giving one
        /// release per frame.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            if (!TimeReached)
            {
                Counter += gameTime.ElapsedGameTime.TotalMilliseconds;
            }
        }

        public void Reset()
        {
            Counter = 0;
        }


    }
}
