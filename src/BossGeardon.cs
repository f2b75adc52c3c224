/*
 * Runs a roaming boss that bounces around the 1920x1200 play area, speeding up, releasing gas
 * clouds more often and firing faster bullets as its health falls. Update first counts fadeTimer
 * through a 350-frame entrance drawn by HandleFade. After that, each frame runs HandleBossBehavior
 * and increments behaviorCounter: the counter's modulo checks time the aimed bullets, while
 * gasTimer times the gas clouds. Explode switches bossBehavior to Dying and zeroes
 * behaviorCounter, which then drives the explosions, white-out, victory music and switch to the
 * end-level screen.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace StarField
{
    public class BossGeardon : Enemy
    {
        private enum BossBehavior
        {
            Normal,
            Dying
        }

        /// <summary>
        /// Black version of the body, drawn during the entrance fade.
        /// </summary>
        private Texture2D silhouette;
        int fadeTimer = 0;

        bool isFighting = false;
        int behaviorCounter = 0;
        private BossBehavior bossBehavior;
        byte alpha;
        Random rand;

        /// <summary>
        /// Alternates gas volleys between the gun1 to gun3 set and the gun4 to gun6 set.
        /// </summary>
        private bool cannontoggle = false;

        /// <summary>
        /// Frames since the last gas volley; reset when a volley fires.
        /// </summary>
        int gasTimer = 0;


        /// <summary>
        /// Spawn points relative to Position, each shifted by half the GasCloud texture size so an
        /// object of that size is centered on the point; gun7 to gun9 apply the same offset to
        /// bullets.
        /// </summary>
        Point gun1
        {
            get { return new Point(Position.X + 224 - Game.contentHandler.GasCloud.Width / 2, Position.Y + 30 - Game.contentHandler.GasCloud.Height / 2); }
        }
        Point gun2
        {
            get { return new Point(Position.X + 54 - Game.contentHandler.GasCloud.Width / 2, Position.Y + 347 - Game.contentHandler.GasCloud.Height / 2); }
        }
        Point gun3
        {
            get { return new Point(Position.X + 407 - Game.contentHandler.GasCloud.Width / 2, Position.Y + 343 - Game.contentHandler.GasCloud.Height / 2); }
        }

        Point gun4
        {
            get { return new Point(Position.X + 53 - Game.contentHandler.GasCloud.Width / 2, Position.Y + 140 - Game.contentHandler.GasCloud.Height / 2); }
        }
        Point gun5
        {
            get { return new Point(Position.X + 404 - Game.contentHandler.GasCloud.Width / 2, Position.Y + 135 - Game.contentHandler.GasCloud.Height / 2); }
        }
        Point gun6
        {
            get { return new Point(Position.X + 227 - Game.contentHandler.GasCloud.Width / 2, Position.Y + 452 - Game.contentHandler.GasCloud.Height / 2); }
        }

        Point gun7
        {
            get { return new Point(Position.X + 229 - Game.contentHandler.GasCloud.Width / 2, Position.Y + 240 - Game.contentHandler.GasCloud.Height / 2); }
        }
        Point gun8
        {
            get { return new Point(Position.X + 161 - Game.contentHandler.GasCloud.Width / 2, Position.Y + 194 - Game.contentHandler.GasCloud.Height / 2); }
        }
        Point gun9
        {
            get { return new Point(Position.X + 295 - Game.contentHandler.GasCloud.Width / 2, Position.Y + 192 - Game.contentHandler.GasCloud.Height / 2); }
        }

        public BossGeardon(Game game) :
            base(game, game.Content.Load<Texture2D>("Images\\boss05"), new Point(729, 150), -90)
        {
            // 2000 health per player, halved above two players, e.g. four players get 4000.
            Health = 2000 * Game.NumPlayers;
            if (Game.NumPlayers > 2)
                Health /= 2;
            DestroysWithPlayerCollision = false;
            this.silhouette = Game.Content.Load<Texture2D>("Images\\boss05-black");
            this.fadeTimer = 0;
            this.Collidable = false;
            this.alpha = 255;
            this.isFighting = false;

            this.Collidable = false;
            this.DestroysPlayerWithCollision = true;
            rand = new Random();
        }

        private double lifePercent
        {
            get { return ((double)Health / initHealth); }
        }

        public override void TakeDamage(int damage)
        {

            base.TakeDamage(damage);
        }

        public override void Update(GameTime gameTime)
        {
            double percent = lifePercent;
            if (lifePercent < 0)
                percent = 0;
            byte val = Convert.ToByte(percent * 255);

            Tint = new Color((byte)255, val, val, alpha);

            if (!isFighting)
            {

                if (fadeTimer < 350)
                {

                    fadeTimer++;
                }
                else
                {
                    // Collision and fighting start together, and every later Update goes to
                    // HandleBossBehavior.
                    Collidable = true;
                    this.isFighting = true;
                    Tint = new Color(Tint.R, Tint.G, Tint.B, alpha);
                    isFighting = true;
                }
            }
            else
            {
                // Behavior runs before the increment, so the first fighting frame sees
                // behaviorCounter 0 and fires the 80-frame volley at once.
                HandleBossBehavior();
                behaviorCounter++;
            }
            base.Update(gameTime);
        }

        private void HandleBossBehavior()
        {
            if (bossBehavior == BossBehavior.Normal)
            {
                // The cast truncates, so speed rises from 8 at full health to 14 at none, e.g. 11
                // at 50%.
                Speed = 8 + (int)(6 *(1 - lifePercent));

                // Past a 75-pixel margin, a new random Direction is chosen from a 90-degree range
                // for that edge. Only the first matching edge in top, bottom, left, right order is
                // handled, and Direction is re-rolled each frame the boss stays past the margin.
                // rand.Next excludes its upper bound, so the top case yields 225 to 314.
                if (Rectangle.Top < 75)
                {
                    Direction = rand.Next(225, 315);
                }
                else if (Rectangle.Bottom > 1125)
                {
                    Direction = rand.Next(45, 135);
                }
                else if (Rectangle.Left < 75)
                {
                    Direction = rand.Next(-45, 45);
                }
                else if (Rectangle.Right > 1845)
                {
                    Direction = rand.Next(135, 225);
                }

                gasTimer++;
                // The threshold shrinks from 100 frames at full health to 50 at none, e.g. 75 at
                // 50% health.
                if (gasTimer >= 100 - (50 * (1 - lifePercent)))
                {
                    gasTimer = 0;
                    GasCloud g1 = null;
                    GasCloud g2 = null;
                    GasCloud g3 = null;

                    // The first set fires from gun1 to gun3 at 90, 210 and 330 degrees, 120 apart;
                    // the other fires from gun4 to gun6 at 135, 45 and -90. Clouds move 2 faster
                    // than the boss's truncated Speed.
                    if (!cannontoggle)
                    {

                        g1 = new GasCloud(Game, gun1, this, (int)Speed + 2);
                        g1.Direction = 90;
                        g2 = new GasCloud(Game, gun2, this, (int)Speed + 2);
                        g2.Direction = 90 + 120;
                        g3 = new GasCloud(Game, gun3, this, (int)Speed + 2);
                        g3.Direction = 330;
                    }
                    else
                    {
                        gasTimer = 0;
                        
                        g1 = new GasCloud(Game, gun4, this, (int)Speed + 2);
                        g1.Direction = 90 + 45;
                        g2 = new GasCloud(Game, gun5, this, (int)Speed + 2);
                        g2.Direction = 90 - 45;
                        g3 = new GasCloud(Game, gun6, this, (int)Speed + 2);
                        g3.Direction = 90 - 180;
                    }

                    Game.entitiesToBeCreated.Add(g1);
                    Game.entitiesToBeCreated.Add(g2);
                    Game.entitiesToBeCreated.Add(g3);

                    cannontoggle = !cannontoggle;
                }

                // Every 80 frames, the three inner points each fire a bullet aimed at the ship
                // closest to the boss's center, at the boss's Speed plus 3, e.g. 14 at half
                // health.
                if (behaviorCounter % 80 == 0)
                {
                    Ship s = Utility.FindClosestShip(Game, this.Center);

                    

                    Projectile p1 = new Projectile(Game, Game.contentHandler.EnemyBullet, gun7, (int)Utility.GetDegreesFromPoints(gun7, s.Center), new Size(12, 12), 6);
                    Projectile p2 = new Projectile(Game, Game.contentHandler.EnemyBullet, gun8, (int)Utility.GetDegreesFromPoints(gun8, s.Center), new Size(12, 12), 6);
                    Projectile p3 = new Projectile(Game, Game.contentHandler.EnemyBullet, gun9, (int)Utility.GetDegreesFromPoints(gun9, s.Center), new Size(12, 12), 6);
                    p1.Speed = Speed + 3;
                    p2.Speed = Speed + 3;
                    p3.Speed = Speed + 3;
                    p1.Shooter = p2.Shooter = p3.Shooter = this;
                    Game.entitiesToBeCreated.Add(p1);
                    Game.entitiesToBeCreated.Add(p2);
                    Game.entitiesToBeCreated.Add(p3);

                    Game.SoundHandler.soundBank.PlayCue("LASER2");
                }
            }

            else if (bossBehavior == BossBehavior.Dying)
            {
                // Death timeline after Explode: frames 100 to 356 raise the white overlay by one
                // per frame with a double-size explosion every 10 frames; later frames hide the
                // boss and lower the overlay again.
                if (behaviorCounter >= 100 && behaviorCounter <= 100 + 256)
                {
                    if (Game.WhiteScreenAlpha < 255)
                    {
                        Game.WhiteScreenAlpha++;
                        if (behaviorCounter % 10 == 0)
                        {
                            Random r = new Random();
                            // Explosion corners come from the body's rectangle widened by 50 at
                            // the top and left edges and pulled in by 100 at the right and bottom
                            // edges.
                            Point expPoint = new Point(r.Next(this.Rectangle.Left - 50, this.Rectangle.Right - 100), r.Next(this.Rectangle.Top - 50, this.Rectangle.Bottom - 100));
                            Game.SoundHandler.cue.Stop(Microsoft.Xna.Framework.Audio.AudioStopOptions.Immediate);
                            Game.SoundHandler.soundBank.PlayCue("explosion");
                            Explosion exp = new Explosion(Game, expPoint);

                            exp.Size = new Size(exp.Size.Width * 2, exp.Size.Height * 2);
                            Game.entitiesToBeCreated.Add(exp);
                        }
                    }
                }
                else if (behaviorCounter >= 100)
                {
                    Visible = false;
                    if (Game.WhiteScreenAlpha > 0)
                        Game.WhiteScreenAlpha--;
                }
                // From frame 740, ships rise by their own Speed each frame. The win cue starts on
                // exactly 740, and from 940 every non-Star entity is queued for removal and the
                // end-level screen takes over.
                if (behaviorCounter >= 100 + 256 + 128 + 128 + 128)
                {
                    foreach (Ship s in Game.AllShips)
                    {
                        s.Rectangle = new Rectangle(s.Rectangle.X, (int)(s.Rectangle.Y - s.Speed), s.Rectangle.Width, s.Rectangle.Height);
                    }
                }
                if (behaviorCounter == 100 + 256 + 128 + 128 + 128)
                {
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("win");
                    Game.SoundHandler.cue.Play();
                }

                if (behaviorCounter >= 100 + 256 + 128 + 128 + 128 + 200)
                {
                    foreach (Entity e in Game.MainEntityList)
                    {

                        if (!(e is Star))
                            Game.entitiesToBeRemoved.Add(e);
                    }
                    Game.EndLevelScreen.Initialize();
                    Game.GameState = GameState.EndLevel;
                }
            }
        }

        public override void Collide(Entity collidesWith)
        {
            base.Collide(collidesWith);
        }

        public override void Draw()
        {
            // The first 300 entrance frames are drawn by HandleFade; afterwards the base draw
            // takes over.
            if (fadeTimer < 300)
            {
                HandleFade();
            }
            else
            {
                base.Draw();
            }
        }

        private void HandleFade()
        {
            // Frames 0 to 99: the silhouette is drawn at the current Rectangle through the opacity
            // technique at fadeTimer / 50, reaching 1 at frame 50. The batch is restarted in
            // Immediate mode for the effect and reopened in Deferred afterwards.
            if (fadeTimer < 100)
            {
                float opacity = ((float)fadeTimer / 50);
                Game.MainSpriteBatch.End();
                Effect effect = Game.Content.Load<Effect>("Effects\\hlsl");
                effect.Parameters[0].SetValue(opacity);
                effect.CurrentTechnique = effect.Techniques["opacity"];
                // The scale maps the 1920x1200 layout onto the actual screen resolution.
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState, Microsoft.Xna.Framework.Matrix.CreateScale(Game.ScreenResolution.Width / 1920f, Game.ScreenResolution.Height / 1200f, 1f));
                effect.Begin();
                effect.CurrentTechnique.Passes[0].Begin();

                Game.MainSpriteBatch.Draw(silhouette, Rectangle, Tint);

                effect.CurrentTechnique.Passes[0].End();
                effect.End();
                Game.MainSpriteBatch.End();
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState, Microsoft.Xna.Framework.Matrix.CreateScale(Game.ScreenResolution.Width / 1920f, Game.ScreenResolution.Height / 1200f, 1f));
            }
            else if (fadeTimer < 300)
            {
                // Frames 100 to 299: the silhouette is drawn opaque, then the first body texture
                // is layered over it at (fadeTimer - 100) / 200 opacity, e.g. 0.25 at frame 150.
                Game.MainSpriteBatch.Draw(silhouette, Rectangle, Tint);
                Game.MainSpriteBatch.End();
                float opacity = (fadeTimer - 100) / 200f;
                Effect effect = Game.Content.Load<Effect>("Effects\\hlsl");
                effect.Parameters[0].SetValue(opacity);
                effect.CurrentTechnique = effect.Techniques["opacity"];
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState, Microsoft.Xna.Framework.Matrix.CreateScale(Game.ScreenResolution.Width / 1920f, Game.ScreenResolution.Height / 1200f, 1f));
                effect.Begin();
                effect.CurrentTechnique.Passes[0].Begin();

                Game.MainSpriteBatch.Draw(Textures2D[0], Rectangle, Tint);

                effect.CurrentTechnique.Passes[0].End();
                effect.End();
                Game.MainSpriteBatch.End();
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState, Microsoft.Xna.Framework.Matrix.CreateScale(Game.ScreenResolution.Width / 1920f, Game.ScreenResolution.Height / 1200f, 1f));
            }
            else
            {
                base.Draw();
            }
        }


        public override void Explode()
        {
            // Resets the counter the Dying timeline is measured from, stops movement and
            // collision, and clears the level's music type.
            behaviorCounter = 0;
            bossBehavior = BossBehavior.Dying;
            Speed = 0;
            Collidable = false;
            Game.CurrentLevel.musicType = MusicType.None;

            // Each ship scores 3000 and is frozen and made invincible while the sequence plays.
            foreach (Ship s in Game.AllShips)
            {
                s.AddToScore(3000);
                s.CanMove = false;
                s.MakeInvincible(true);
            }
        }
    }

}
