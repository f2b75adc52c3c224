/*
 * Runs a slowly swaying boss fight in which a sliding Gun turret fights alongside the body.
 * Collide ignores Bullet hits and only RedBlock contacts call TakeDamage here, and RedBlocks only
 * spawn once the Gun is down. Update counts fadeTimer through a 350-frame entrance that Draw
 * renders by fading in the silhouette and flat images. After that, each frame runs
 * HandleBossBehavior and then increments behaviorCounter, whose modulo checks time every volley
 * and block spawn. Explode switches the shared bossBehavior to Dying and resets behaviorCounter,
 * and that same counter then drives the explosions, white-out, victory music and move to the
 * end-level screen.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace StarField
{
    public class BossAnnihilator : Enemy
    {
        /// <summary>
        /// Normal runs the attack patterns; Dying, entered through Explode, runs the death sequence
        /// measured from the reset behaviorCounter.
        /// </summary>
        private enum BossBehavior
        {
            Normal,
            Dying
        }

        private Texture2D silhouette;
        Texture2D flat;
        Texture2D gunTexture;
        /// <summary>
        /// Counts entrance frames: below 300 Draw shows the fade, and at 350 Update turns on
        /// collision and fighting.
        /// </summary>
        int fadeTimer = 0;

        bool isFighting = false;
        /// <summary>
        /// Incremented once per fighting frame after HandleBossBehavior runs, so every modulo check
        /// fires on the first fighting frame at 0; Explode resets it to 0.
        /// </summary>
        int behaviorCounter = 0;
        private BossBehavior bossBehavior;
        /// <summary>
        /// Index 0 to 2 of the cannon that fires the next fireball, cycling gun1, gun2, gun3.
        /// </summary>
        int firingcannon = 0;
        byte alpha;
        Gun gun;
        Random rand;


        /// <summary>
        /// Fireball muzzle points: the 32 subtracted from each coordinate is half the 64x64
        /// fireball size, so the shot is centered on the muzzle offset from the body's Position.
        /// </summary>
        Point gun1
        {
            get { return new Point(Position.X + 261 - 32, Position.Y + 205 - 32);}
        }
        Point gun2
        {
            get { return new Point(Position.X + 698 - 32, Position.Y + 297 - 32); }
        }
        Point gun3
        {
            get { return new Point(Position.X + 1091 - 32, Position.Y + 208 - 32); }
        }

        /// <summary>
        /// Ring-volley origins used once the Gun is destroyed; unlike gun1 to gun3, no half-size
        /// offset is applied.
        /// </summary>
        Point gun4
        {
            get { return new Point(Position.X + 532, Position.Y + 160); }
        }
        Point gun5
        {
            get { return new Point(Position.X + 850, Position.Y + 160); }
        }

        /// <summary>
        /// True while the Gun travels with Direction 180 toward the lower X limit, false while it
        /// travels with Direction 0 toward the upper limit.
        /// </summary>
        private bool gundirtoggle = false;
        /// <summary>
        /// Alternates the 32-bullet ring between gun4 and gun5 on each volley.
        /// </summary>
        private bool gunselecttoggle = false;

        public BossAnnihilator(Game game) :
            base(game, game.Content.Load<Texture2D>("Images\\boss07-body"), new Point(274, 150), -90)
        {
            // Health scales with players and is halved above two players, e.g. three players give
            // 2400 then 1200, and four give 3200 then 1600.
            Health = 800 * Game.NumPlayers;
            if (Game.NumPlayers > 2)
                Health /= 2;
            DestroysWithPlayerCollision = false;
            this.silhouette = Game.Content.Load<Texture2D>("Images\\boss07-black");
            this.flat = Game.Content.Load<Texture2D>("Images\\boss07-flat");
            this.gunTexture = Game.Content.Load<Texture2D>("Images\\boss07-gun");
            this.fadeTimer = 0;
            // Kept non-collidable until the entrance count in Update reaches 350.
            this.Collidable = false;
            this.alpha = 255;
            this.isFighting = false;

            this.Collidable = false;
            this.DestroysPlayerWithCollision = true;
            rand = new Random();
            // The boss itself updates, positions, draws and collision-checks this Gun, and only
            // while the Gun's Health is positive.
            gun = new Gun(Game, this.gunTexture, this);
        }

        /// <summary>
        /// Fraction of starting health left: 1.0 at full, falling to 0 or below as damage lands.
        /// </summary>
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
            // Clamped so negative health maps to 0. At 50% health, 127.5 is rounded by
            // Convert.ToByte to 128, giving a tint of (255,128,128) that reddens the boss as it
            // weakens.
            double percent = lifePercent;
            if (lifePercent < 0)
                percent = 0;
            byte val = Convert.ToByte(percent * 255);

            Tint = new Color((byte)255, val, val, alpha);

            if (!isFighting)
            {

                // The entrance lasts 350 frames, but Draw stops fading at 300, so for the last 50
                // frames the boss is drawn normally while still unhittable.
                if (fadeTimer < 350)
                {

                    fadeTimer++;
                }
                else
                {
                    // Collision and fighting start together, and isFighting then routes every
                    // later Update into HandleBossBehavior.
                    Collidable = true;
                    this.isFighting = true;
                    Tint = new Color(Tint.R, Tint.G, Tint.B, alpha);
                    isFighting = true;
                }
            }
            else
            {
                // Behavior runs before the counter increments, so the first fighting frame sees
                // behaviorCounter 0.
                HandleBossBehavior(gameTime);
                behaviorCounter++;
            }
            base.Update(gameTime);
        }

        private void HandleBossBehavior(GameTime gameTime)
        {

            // Moves the Gun back and forth between Position.X + 342 and Position.X + 1028 minus
            // its width. Direction flips between 0 and 180 when a limit is reached, and Speed 5 is
            // restored otherwise.
            if (gun.Health > 0)
            {
                // Passing the boss counter keeps the Gun's 150-frame volley in step with the
                // boss's own timers.
                gun.Update(gameTime, behaviorCounter);

                if (gundirtoggle)
                {
                    if (gun.Position.X > Position.X + 342)
                    {
                        gun.Speed = 5f;
                    }
                    else
                    {
                        gundirtoggle = false;
                        gun.Direction = 0;
                    }
                }
                else
                {
                    if (gun.Position.X < Position.X + 1028 - gun.Rectangle.Width)
                    {
                        gun.Speed = 5f;
                    }
                    else
                    {
                        gundirtoggle = true;
                        gun.Direction = 180;

                    }
                }
            }

            if (bossBehavior == BossBehavior.Normal)
            {

                // Speed swings between -0.5 and 0.5 with a period of about 3.14 seconds (2π × 500
                // ms), so along its -90 Direction the body drifts one way and then back.
                Speed = (float)Math.Sin(gameTime.TotalGameTime.TotalMilliseconds / 500) / 2;

                if (gun.Health > 0)
                {
                    // The Gun's collisions are checked explicitly here, and its Y is pinned 396
                    // below the body's top so it follows the body's drift.
                    Game.CheckForCollisions(gun);
                    gun.Position = new Point(gun.Position.X, 396 + Rectangle.Y);
                }
                // Once the Gun is at exactly 0 health, every 80 frames a ring of 32 bullets spaced
                // 11 degrees apart (0 to 341) fires from gun4 or gun5 in turn.
                if (gun.Health == 0)
                {
                    if (behaviorCounter % 80 == 0)
                    {
                        for (int x = 0; x < 32; x++)
                        {

                            Projectile p1 = new Projectile(Game, Game.contentHandler.EnemyBullet, gunselecttoggle ? gun4 : gun5, 11 * x, new Size(12, 12), 5);
                            p1.Speed = 7;
                            p1.Shooter = this;
                            Game.entitiesToBeCreated.Add(p1);
                        }

                        Game.SoundHandler.soundBank.PlayCue("LASER2");
                        gunselecttoggle = !gunselecttoggle;
                    }
                }

                // A 150x150 block enters from X -150 every 209 frames. Because 627 is 3 × 209,
                // every third spawn is a RedBlock at Y 600, but only after the Gun is down;
                // otherwise a DarkBlock spawns at Y 650.
                if (behaviorCounter % 209 == 0)
                {
                    Block b = null;
                    if ((behaviorCounter % 627 == 0) && gun.Health == 0)
                    {
                        b = new RedBlock(Game, new Point(-150, 600));
                    }
                    else
                        b = new DarkBlock(Game, new Point(-150, 650));
                    b.Size = new Size(150, 150);
                    b.Direction = 0;
                    b.Speed = 4;
                    Game.entitiesToBeCreated.Add(b);
                }

                // Every 30 frames one 64x64 fireball at speed 8 is aimed at a random ship's
                // center, rotating through the three cannons so each fires every 90 frames.
                if (behaviorCounter % 30 == 0)
                {
                    Point p = Point.Zero;
                    if (firingcannon == 0)
                    {
                        p = gun1;
                    }
                    else if (firingcannon == 1)
                    {
                        p = gun2;
                    }
                    else if (firingcannon == 2)
                    {
                        p = gun3;
                    }

                    Ship s = Utility.PickRandomShip(Game);
                    Projectile proj = new Projectile(Game, Game.contentHandler.FireBall, p, (int) Utility.GetDegreesFromPoints(p, s.Center));
                    proj.Shooter = this;
                    proj.Speed = 8;
                    proj.Size = new Size(64, 64);
                    Game.entitiesToBeCreated.Add(proj);

                    firingcannon++;

                    if (firingcannon > 2)
                        firingcannon = 0;
                }
            }

            else if(bossBehavior == BossBehavior.Dying)
            {
                // Death timeline counted from Explode's reset: frames 100 to 356 raise
                // WhiteScreenAlpha by one per frame and spawn a double-size explosion every 10
                // frames; after 356 the boss is hidden and the white fades back down.
                if (behaviorCounter >= 100 && behaviorCounter <= 100 + 256)
                {
                    if (Game.WhiteScreenAlpha < 255)
                    {
                        Game.WhiteScreenAlpha++;
                        if (behaviorCounter % 10 == 0)
                        {
                            Random r = new Random();
                            // The corner is picked from the body's rectangle, widened by 50 at the
                            // top and left edges and pulled in by 100 at the right and bottom
                            // edges.
                            Point expPoint = new Point(r.Next(this.Rectangle.Left - 50, this.Rectangle.Right - 100), r.Next(this.Rectangle.Top - 50, this.Rectangle.Bottom - 100));
                            // Stops whatever is playing on the shared cue before each explosion
                            // sound.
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
                // From frame 740 (100 + 256 + 3 × 128), every ship is moved up by its own Speed
                // each frame.
                if (behaviorCounter >= 100 + 256 + 128 + 128 + 128)
                {
                    foreach (Ship s in Game.AllShips)
                    {
                        s.Rectangle = new Rectangle(s.Rectangle.X, (int)(s.Rectangle.Y - s.Speed), s.Rectangle.Width, s.Rectangle.Height);
                    }
                }
                // The victory cue is fetched and stored as the shared cue, and it starts once, on
                // exactly frame 740.
                if (behaviorCounter == 100 + 256 + 128 + 128 + 128)
                {
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("win");
                    Game.SoundHandler.cue.Play();
                }

                // From frame 940, every entity except Star is queued for removal and the game
                // switches to the end-level screen.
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
            // Bullets are swallowed without damage or base handling. Only a RedBlock costs 100
            // health, so one player's 800 health takes eight RedBlock hits.
            if (collidesWith is Bullet || collidesWith is RedBlock)
            {
                if (collidesWith is RedBlock)
                {
                    this.TakeDamage(100);

                    base.Collide(collidesWith);
                    if (Health <= 0)
                    {
                        // Calls the overridden Explode, which starts the Dying sequence.
                        Explode();
                    }
                }
                return;
            }
            base.Collide(collidesWith);
        }

        public override void Draw()
        {
            // Matches the first 300 entrance frames counted in Update; after that the body is
            // drawn, followed by the Gun while the boss is visible and the Gun is alive.
            if (fadeTimer < 300)
            {
                HandleFade();
            }
            else
            {
                base.Draw();

                if (Visible)
                {
                    // When isDamaging is set, the batch is restarted in Immediate mode with the
                    // myEffect technique so the Gun is drawn through that shader, then restored to
                    // Deferred.
                    if (isDamaging)
                    {
                        Game.MainSpriteBatch.End();
                        // The scale matrix maps the 1920x1200 layout onto the screen, e.g. 0.667
                        // on both axes at 1280x800.
                        Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState, Microsoft.Xna.Framework.Matrix.CreateScale(Game.ScreenResolution.Width / 1920f, Game.ScreenResolution.Height / 1200f, 1f));
                        fx.CurrentTechnique = fx.Techniques["myEffect"];
                        fx.Begin();
                        fx.CurrentTechnique.Passes[0].Begin();

                    }

                    
                    byte val = Convert.ToByte(lifePercent * 255);

                    if (gun.Health > 0)
                        gun.Draw();

                    if (isDamaging)
                    {
                        fx.CurrentTechnique.Passes[0].End();
                        fx.End();
                        Game.MainSpriteBatch.End();
                        Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState, Microsoft.Xna.Framework.Matrix.CreateScale(Game.ScreenResolution.Width / 1920f, Game.ScreenResolution.Height / 1200f, 1f));
                    }
                }
            }
        }

        private void HandleFade()
        {
            // First 100 frames: the black silhouette is drawn through the opacity technique at
            // fadeTimer / 50, which gives 0 at frame 0, 1 at frame 50 and 1.98 at frame 99.
            if (fadeTimer < 100)
            {
                float opacity = ((float)fadeTimer / 50);
                // The batch is ended and restarted in Immediate mode so the effect pass is active
                // when the sprite is drawn, then reopened in Deferred so later draws continue as
                // before.
                Game.MainSpriteBatch.End();
                Effect effect = Game.Content.Load<Effect>("Effects\\hlsl");
                effect.Parameters[0].SetValue(opacity);
                effect.CurrentTechnique = effect.Techniques["opacity"];
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState, Microsoft.Xna.Framework.Matrix.CreateScale(Game.ScreenResolution.Width / 1920f, Game.ScreenResolution.Height / 1200f, 1f));
                effect.Begin();
                effect.CurrentTechnique.Passes[0].Begin();

                // Uses a fixed rectangle at the body's starting point (274,150) rather than the
                // current Position.
                Game.MainSpriteBatch.Draw(silhouette, new Rectangle(274, 150, 1372, 472), Tint);

                effect.CurrentTechnique.Passes[0].End();
                effect.End();
                Game.MainSpriteBatch.End();
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState, Microsoft.Xna.Framework.Matrix.CreateScale(Game.ScreenResolution.Width / 1920f, Game.ScreenResolution.Height / 1200f, 1f));
            }
            else if (fadeTimer < 300)
            {
                // Frames 100 to 299: the silhouette is drawn fully, then the flat image fades in
                // over it at (fadeTimer - 100) / 200, e.g. 0.5 at frame 200.
                Game.MainSpriteBatch.Draw(silhouette, new Rectangle(274, 150, 1372, 472), Tint);
                Game.MainSpriteBatch.End();
                float opacity = (fadeTimer - 100) / 200f;
                Effect effect = Game.Content.Load<Effect>("Effects\\hlsl");
                effect.Parameters[0].SetValue(opacity);
                effect.CurrentTechnique = effect.Techniques["opacity"];
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState, Microsoft.Xna.Framework.Matrix.CreateScale(Game.ScreenResolution.Width / 1920f, Game.ScreenResolution.Height / 1200f, 1f));
                effect.Begin();
                effect.CurrentTechnique.Passes[0].Begin();

                Game.MainSpriteBatch.Draw(flat, new Rectangle(274, 150, 1372, 472), Tint);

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
            // Resetting the counter restarts the timeline that the Dying branch measures its
            // frames from.
            behaviorCounter = 0;
            bossBehavior = BossBehavior.Dying;
            Speed = 0;
            Collidable = false;
            Game.CurrentLevel.musicType = MusicType.None;

            // Each ship gets 3000 points and is frozen and made invincible for the death sequence.
            foreach (Ship s in Game.AllShips)
            {
                s.AddToScore(3000);
                s.CanMove = false;
                s.MakeInvincible(true);
            }
        }

        /// <summary>
        /// Turret driven by the boss, which calls the two-argument Update and Draw while the
        /// turret's Health is positive.
        /// </summary>
        public class Gun : Enemy
        {
            private BossAnnihilator boss;

            /// <summary>
            /// Starts 601 right of and 397 below the boss's Position. Health is 1500 per player,
            /// halved above two players.
            /// </summary>
            public Gun(StarFieldGame game, Texture2D gun, BossAnnihilator boss)
                : base(game, gun, new Point( 601 + boss.Position.X , 397 + boss.Position.Y ), 0)
            {
                Health = 1500 * Game.NumPlayers;
                Speed = 5;
                if (Game.NumPlayers > 2)
                    Health /= 2;

                this.boss = boss;

                RedWhenAngry = true;

            }

            public override void TakeDamage(int damage)
            {

                base.TakeDamage(damage);
            }

            public void Update(GameTime gameTime, int behaviorCounter)
            {
                // Every 150 boss frames, a fan of 12 bullets leaves the bottom center at 225 to
                // 313 degrees in 8-degree steps, playing the laser cue once per bullet.
                if (behaviorCounter % 150 == 0)
                {
                    for (int x = 0; x < 12; x++)
                    {


                        Projectile p1 = new Projectile(Game, Game.contentHandler.EnemyBullet, new Point(this.Center.X, this.Rectangle.Bottom), 225 + x * 8, new Size(12, 12), 4);
                        p1.Speed = 5;
                        p1.Shooter = this;
                        Game.entitiesToBeCreated.Add(p1);
                        Game.SoundHandler.soundBank.PlayCue("LASER2");
                    }
                }
                base.Update(gameTime);
            }
        }

    }

}
