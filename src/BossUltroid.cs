/*
 * Drives the final boss. It fades in from a silhouette, then fires rotating bullet rings, dims and
 * charges at a randomly picked ship, and returns. On Explode it switches to a dying sequence that
 * flashes the screen white, spawns explosions, scrolls the ships upward, plays the win cue and
 * opens the end-level screen. Update counts frames in fadeTimer until the fight starts and then in
 * behaviorCounter, which HandleBossBehavior reads to choose each phase; Draw reads fadeTimer to
 * pick the fade stage. The tint goes from white toward red as health drops.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace StarField
{
    public class BossUltroid : Enemy
    {
        enum BossBehavior
        {
            Normal, Disappearing, Reappearing, WaitingToReturn, ReturningToNormalSpot, LaunchingEnemies, Dying
        }

        private Texture2D silhouette;
        /// <summary>
        /// Frames since construction; Update stops counting at 350 when the fight starts, and Draw
        /// uses the shader fade while it is below 300.
        /// </summary>
        private int fadeTimer;
        /// <summary>
        /// False during the intro fade; while false the boss is not collidable and
        /// HandleBossBehavior is not run.
        /// </summary>
        private bool isFighting;
        /// <summary>
        /// Frames since the fight began or the last phase reset; the Normal cycle wraps it to 0 at
        /// 1300 and Explode sets it to 0 to start the dying timeline.
        /// </summary>
        private int behaviorCounter;
        private BossBehavior bossBehavior;
        /// <summary>
        /// Full-screen overlay sized 1920x1200, the same base size the draw scale matrices divide
        /// by; it joins the front scenery at step 356 of dying.
        /// </summary>
        private Projectile peace;
        /// <summary>
        /// Alpha put into the tint every frame: 50 while the boss charges, 255 otherwise.
        /// </summary>
        private byte alpha;
        /// <summary>
        /// Set on the first fighting frame, so the boss music starts and the ships are released
        /// only once.
        /// </summary>
        private bool moveflag;
        /// <summary>
        /// Ship picked at step 600 of each Normal cycle and chased until step 1100.
        /// </summary>
        private Ship hatedShip;

        /// <summary>
        /// The boss constructor. It sets the boss's default effects and places the default boss's position; in the beginning of the game,
        /// the boss will be shown and get faded to the normal look.
        /// </summary>
        /// <param name="game">Reference to the game. </param>
        public BossUltroid(Game game)
            : base(game, ((StarFieldGame)game).Content.Load<Texture2D>("Images\\boss09"), new Point(673, 300), -90)
        {
            // Health is 6000 per player and halved for three or more players, e.g. 3 players give
            // 18000 / 2 = 9000.
            Health = 6000 * Game.NumPlayers;
            if (Game.NumPlayers > 2)
                Health /= 2;

            DestroysWithPlayerCollision = false;
            silhouette = Game.Content.Load<Texture2D>("Images\\boss09-black");
            fadeTimer = 0;
            // Stays not collidable until Update ends the fade.
            Collidable = false;
            alpha = 255;
            isFighting = false;
            bossBehavior = BossBehavior.Normal;
            Collidable = false;
            // Speed 0 holds the boss still during the fade.
            Speed = 0;

            #region PEACE
            peace = new Projectile(Game, Game.Content.Load<Texture2D>("Images\\peace"), new Point(0, 0), -90);
            peace.Size = new Size(1920, 1200);
            #endregion

            PolygonCollision = true;
            // Shrinks the hit box by 50 pixels from the top left and by 50 in width and height,
            // with the offset kept so the box follows the boss as it moves.
            CollisionRectangle = new Rectangle(Rectangle.X + 50, Rectangle.Y + 50, Rectangle.Width - 50, Rectangle.Height - 50);
            collisionRectangleOffset = new Point(50, 50);

            HasBounds = false;
        }

        /// <summary>
        /// The boss's life percentage, using simple logic.
        /// </summary>
        private double lifePercent
        {
            get
            {
                // Ratio of Health to initHealth, e.g. 1.0 at full and 0.5 at half; it goes below 0
                // when damage overshoots, which Update clamps.
                return (double)Health / initHealth;
            }
        }

        /// <summary>
        /// Applies damage to the boss.
        /// </summary>
        /// <param name="damage">The amount of damage</param>
        public override void TakeDamage(int damage)
        {
            base.TakeDamage(damage);
        }

        /// <summary>
        /// Updates the boss.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        public override void Update(GameTime gameTime)
        {
            // Remaining life sets the green and blue channels while red stays 255, e.g. 60% life
            // gives 153, so the boss reddens as it weakens.
            double tempLife = lifePercent;
            
            // Convert.ToByte throws on a negative value, so life below zero is clamped to 0.
            if (lifePercent < 0) { tempLife = 0; }
            byte newColor = Convert.ToByte(tempLife * 255);
            Tint = new Color((byte)255, newColor, newColor, alpha);
            if (!isFighting)
            {
                // The fight starts after 350 frames, but Draw already switches to the normal
                // sprite at 300, so the boss is visible for 50 frames before it can be hit.
                if (fadeTimer < 350)
                {
                    fadeTimer++;
                }
                else
                {
                    Collidable = true;
                    isFighting = true;
                    Tint = new Color(Tint.R, Tint.G, Tint.B, alpha);
                    isFighting = true;

                }
            }
            else
            {
                // The counter is raised after the behavior runs, so the first fighting frame sees
                // 0.
                HandleBossBehavior(gameTime);
                behaviorCounter++;
            }

            base.Update(gameTime);
        }

        /// <summary>
        /// The boss behavior as a state machine, following state-machine logic.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        private void HandleBossBehavior(GameTime gameTime)
        {
            // First fighting frame only: start the boss music cue, call MakeInvincible(false) on
            // every ship and let the ships move.
            if (!moveflag)
            {
                Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-2");
                Game.SoundHandler.cue.Play();
                foreach (Ship ship in Game.AllShips)
                {
                    ship.MakeInvincible(false);
                    ship.CanMove = true;
                }
                moveflag = true;
            }
            switch (bossBehavior)
            {
                case BossBehavior.Normal:
                    {
                        // Cycle over behaviorCounter: 0-499 sway and fire, 600 dim and pick a
                        // target, 601-1099 charge, 1101-1299 sway at full alpha and collidable,
                        // 1300 restart. At 500-599 and exactly 1100 no branch runs, so the speed
                        // and heading set on the previous frame carry over.
                        if (behaviorCounter < 500)
                        {

                            // Speed swings between -0.5 and 0.5 with game time, so the boss drifts
                            // back and forth along its heading (-90 from the constructor).
                            Speed = (float)Math.Sin(gameTime.TotalGameTime.TotalMilliseconds / 500) / 2;

                            // Every fourth frame, giving 125 volleys per cycle (0, 4, ... 496).
                            if (behaviorCounter % 4 == 0)
                            {
                                #region Generates shots when dividing into four
                                // Above half life two opposite bullets are fired; at half or
                                // below, four at 90-degree steps. The angle follows the frame
                                // count, e.g. frame 100 fires at 100 and 280, so the pattern
                                // rotates.
                                if (lifePercent > 0.5)
                                {
                                    Projectile p1 = new Projectile(Game, Game.contentHandler.EnemyBullet, Center, (behaviorCounter) % 360, new Size(12, 12), 4);
                                    Projectile p2 = new Projectile(Game, Game.contentHandler.EnemyBullet, Center, 180 + (behaviorCounter) % 360, new Size(12, 12), 4);

                                    p1.Speed = 15f;
                                    p2.Speed = 15f;

                                    p1.Shooter = this;
                                    p2.Shooter = this;

                                    Game.entitiesToBeCreated.Add(p1);
                                    Game.entitiesToBeCreated.Add(p2);

                                    Game.SoundHandler.soundBank.PlayCue("LASER2");
                                }
                                else
                                {
                                    Projectile p1 = new Projectile(Game, Game.contentHandler.EnemyBullet, Center, (behaviorCounter) % 360, new Size(12, 12), 4);
                                    Projectile p2 = new Projectile(Game, Game.contentHandler.EnemyBullet, Center, 180 + (behaviorCounter) % 360, new Size(12, 12), 4);
                                    Projectile p3 = new Projectile(Game, Game.contentHandler.EnemyBullet, Center, 90 + (behaviorCounter) % 360, new Size(12, 12), 4);
                                    Projectile p4 = new Projectile(Game, Game.contentHandler.EnemyBullet, Center, 270 + (behaviorCounter) % 360, new Size(12, 12), 4);

                                    p1.Speed = 15f;
                                    p2.Speed = 15f;
                                    p3.Speed = 15f;
                                    p4.Speed = 15f;

                                    p1.Shooter = this;
                                    p2.Shooter = this;
                                    p3.Shooter = this;
                                    p4.Shooter = this;


                                    Game.entitiesToBeCreated.Add(p1);
                                    Game.entitiesToBeCreated.Add(p2);
                                    Game.entitiesToBeCreated.Add(p3);
                                    Game.entitiesToBeCreated.Add(p4);

                                    Game.SoundHandler.soundBank.PlayCue("LASER2");
                                }
                                #endregion
                            }
                        }
                        else if (behaviorCounter == 600)
                        {
                            Speed = (float)Math.Sin(gameTime.TotalGameTime.TotalMilliseconds / 500) / 2;
                            // Dimmed to alpha 50 for the charge that follows; the target is chosen
                            // once here and kept until the next cycle.
                            alpha = 50;
                            hatedShip = Utility.PickRandomShip(Game);
                        }
                        else if (behaviorCounter > 600 && behaviorCounter < 1100)
                        {
                            // Charge speed grows as health falls: 4 at full life, 4 + (int)(3 *
                            // 0.5) = 5 at half, 7 near zero.
                            Speed = 4 + (int)(3 * (1 - lifePercent));
                            // Re-aimed every frame at the target's center, and not collidable
                            // while charging.
                            this.Direction = (int)Utility.GetDegreesFromPoints(Center, hatedShip.Center);
                            Collidable = false;
                        }
                        else if (behaviorCounter > 1100 && behaviorCounter < 1300)
                        {
                            this.Direction = -90;
                            Speed = (float)Math.Sin(gameTime.TotalGameTime.TotalMilliseconds / 500) / 2;
                            alpha = 255;
                            Collidable = true;
                        }
                        else if (behaviorCounter == 1300) //restarts the counting
                        {
                            behaviorCounter = 0;
                        }

                        break;
                    }
                case BossBehavior.Dying:
                    {
                        // Steps 100-356: the white overlay rises one step per frame until 255, and
                        // every tenth frame the music cue is stopped and a double-size explosion
                        // appears at a random spot around the boss.
                        if (behaviorCounter >= 100 && behaviorCounter <= 356)
                        {
                            if (Game.WhiteScreenAlpha < 255)
                            {
                                Game.WhiteScreenAlpha++;
                                if (behaviorCounter % 10 == 0)
                                {
                                    Random r = new Random();
                                    Point p = new Point(r.Next(Rectangle.Left - 50, Rectangle.Right - 100), r.Next(Rectangle.Top - 50, Rectangle.Bottom - 100));
                                    Game.SoundHandler.cue.Stop(AudioStopOptions.Immediate);
                                    Game.SoundHandler.soundBank.PlayCue("explosion");
                                    Explosion e = new Explosion(Game, p);
                                    e.Size = new Size(e.Size.Width * 2, e.Size.Height * 2);
                                    Game.entitiesToBeCreated.Add(e);
                                }
                            }
                        }
                        else if (behaviorCounter >= 100)
                        {
                            Visible = false;
                            if (Game.WhiteScreenAlpha > 0)
                            {
                                Game.WhiteScreenAlpha--;
                            }
                        }
                        // At the end of the white phase the back scenery is cleared and the peace
                        // overlay is put in front.
                        if (behaviorCounter == 356)
                        {
                            Game.CurrentLevel.BackSceneryList.Clear();
                            Game.CurrentLevel.FrontSceneryList.Add(peace);
                        }
                        // From step 650 every ship moves up by its own speed each frame.
                        if (behaviorCounter >= 650)
                        {
                            foreach (Ship s in Game.AllShips)
                            {
                                s.Rectangle = new Rectangle(s.Rectangle.X, (int)(s.Rectangle.Y - s.Speed), s.Rectangle.Width, s.Rectangle.Height);
                            }
                        }
                        if (behaviorCounter == 650)
                        {
                            Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("win");
                            Game.SoundHandler.cue.Play();

                        }
                        // From step 850 every entity except stars is queued for removal, the
                        // end-level screen is initialized and the game state becomes EndLevel.
                        if (behaviorCounter >= 850)
                        {
                            foreach (Entity e in Game.MainEntityList)
                            {
                                if (!(e is Star))
                                    Game.entitiesToBeRemoved.Add(e);
                            }
                            Game.EndLevelScreen.Initialize();
                            Game.GameState = GameState.EndLevel;
                        }
                        break;
                    }
                default:
                    break;
            }
        }
        /// <summary>
        /// The collision test of boss, very simple.
        /// </summary>
        /// <param name="collidesWith">The thing that may collide with boss.</param>
        public override void Collide(Entity collidesWith)
        {
            base.Collide(collidesWith);
        }
        /// <summary>
        /// Draws the boss.
        /// </summary>
        public override void Draw()
        {
            // Below frame 300 HandleFade does the drawing instead of the normal sprite.
            if (fadeTimer < 300)
            {
                HandleFade();
            }
            else
                base.Draw();
        }
        /// <summary>
        /// Effects for boss, flashing a lot of times before being shown.
        /// </summary>
        private void HandleFade()
        {
            // Frames 0-99 draw only the black silhouette through the opacity technique, with a
            // value of fadeTimer / 50 rising from 0 to 1.98.
            if (fadeTimer < 100)
            {
                float fadeVariable = fadeTimer / 50.0f;
                // The shared batch is ended and restarted in Immediate mode so the effect applies
                // to this one draw, then restarted in Deferred mode with the same scale so later
                // draws in the frame go on as before.
                Game.MainSpriteBatch.End();
                Effect fade = Game.Content.Load<Effect>("Effects\\hlsl");
                fade.Parameters[0].SetValue(fadeVariable);
                fade.CurrentTechnique = fade.Techniques["opacity"];

                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState, Matrix.CreateScale(Game.ScreenResolution.Width / 1920.0f, Game.ScreenResolution.Height / 1200.0f, 1f));
                fade.Begin();
                fade.CurrentTechnique.Passes[0].Begin();

                Game.MainSpriteBatch.Draw(silhouette, Rectangle, Tint);

                fade.CurrentTechnique.Passes[0].End();
                fade.End();
                Game.MainSpriteBatch.End();
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState, Matrix.CreateScale(Game.ScreenResolution.Width / 1920.0f, Game.ScreenResolution.Height / 1200.0f, 1f));
            }
            #region SILHOUETTE VS. NORMAL RECT
            else if (fadeTimer >= 100 && fadeTimer < 300)
            {
                // Frames 100-299 draw the silhouette in the open batch, then lay the real texture
                // over it with opacity (fadeTimer - 100) / 200, from 0 at 100 to 0.995 at 299.
                Game.MainSpriteBatch.Draw(silhouette, Rectangle, Tint);
                Game.MainSpriteBatch.End();
                float fadeVariable = (fadeTimer - 100) / 200.0f;
                Effect fade = Game.Content.Load<Effect>("Effects\\hlsl");
                fade.Parameters[0].SetValue(fadeVariable);
                fade.CurrentTechnique = fade.Techniques["opacity"];
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState, Matrix.CreateScale(Game.ScreenResolution.Width / 1920.0f, Game.ScreenResolution.Height / 1200.0f, 1f));
                fade.Begin();
                fade.CurrentTechnique.Passes[0].Begin();

                Game.MainSpriteBatch.Draw(Textures2D[0], Rectangle, Tint);

                fade.CurrentTechnique.Passes[0].End();
                fade.End();
                Game.MainSpriteBatch.End();
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState, Matrix.CreateScale(Game.ScreenResolution.Width / 1920.0f, Game.ScreenResolution.Height / 1200.0f, 1f));
            }
            else
                base.Draw();
            #endregion
        }
        /// <summary>
        /// Starts killing the boss from the inside!
        /// </summary>
        public override void Explode()
        {
            // Resetting behaviorCounter starts the Dying timeline, whose first steps act at 100.
            // The boss stops and is made not collidable, level music is set to None, and each ship
            // gets 2000 points and can no longer move.
            bossBehavior = BossBehavior.Dying;
            behaviorCounter = 0;
            Speed = 0;
            Collidable = false;

            Game.CurrentLevel.musicType = MusicType.None;

            foreach (Ship s in Game.AllShips)
            {
                s.AddToScore(2000);
                s.CanMove = false;
            }
        }
    }
}
