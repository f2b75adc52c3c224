/*
 * Runs a gunship boss that fades in from a black silhouette and then fires from fixed points on
 * the sprite on a per-frame schedule until it dies. Update reddens the tint as health falls and
 * counts fadeTimer to 350 before enabling collisions and behaviour. After that it calls
 * HandleBossBehavior and bumps behaviorCounter each frame, and it rewrites Speed every frame so
 * the boss sways. Shooting cycles aimed shots through four cannons and adds a large shot every 200
 * frames. Below half health, each large shot is followed by a spiral burst. Explode switches to
 * Dying, whose timed sequence ends the level.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace StarField
{
    public class BossZeta : Enemy
    {
        Texture2D silhouette;
        private Point helm
        {
            get { return new Point(Position.X + Size.Width / 2, Rectangle.Bottom - 300); }
        }
        int fadeTimer;
        bool isFighting;
        /// <summary>
        /// Index 0-3 of the cannon that fires the next aimed shot; it wraps back to 0 after 3.
        /// </summary>
        int cannonFiring;
        /// <summary>
        /// Frames since the fight started or since Explode reset it; every firing pattern and death
        /// step is timed from it.
        /// </summary>
        int behaviorCounter;
        BossBehavior bossBehavior;
        /// <summary>
        /// Set by a large shot when health is below half; while it is true, a spiral bullet leaves
        /// every frame.
        /// </summary>
        bool spiralShootingFlag;
        byte alpha;

        private enum BossBehavior
        {
            Shooting,
            Dying
        }

        public BossZeta(Game game)
            : base(game, ((StarFieldGame)game).contentHandler.BossZeta,
                   new Point(960 - ((StarFieldGame)game).contentHandler.BossZeta.Width / 2, 100), -90)
        {
            // Traced: 1 player gets 7000, 2 players 14000, 3 players 21000 / 2 = 10500, and 4
            // players 28000 / 2 = 14000.
            Health = 7000 * Game.NumPlayers;
            if (Game.NumPlayers > 2)
            {
                Health = Health / 2;
            }
            DestroysWithPlayerCollision = false;

            silhouette = Game.contentHandler.BossZetaBlack;

            fadeTimer = 0;
            Collidable = false;
            alpha = 255;
            isFighting = false;
            Collidable = false;

            bossBehavior = BossBehavior.Shooting;
            spiralShootingFlag = false;
            cannonFiring = 0;
        }

        private double lifePercent
        {
            // Fraction of the starting health left, 1.0 at spawn; it drives the tint, the
            // aimed-shot interval and the spiral threshold.
            get { return ((double)Health / initHealth); }
        }

        public override void TakeDamage(int damage)
        {
            base.TakeDamage(damage);
        }

        /// <summary>
        /// Muzzle offsets are measured from the sprite's top-left corner and added to its current
        /// position, so the shots follow the boss as it moves. Any index other than 0-2 returns
        /// cannon 3's point.
        /// </summary>
        private Point GetCannonFiringPoint(int cannon)
        {
            Point cannonPoint;
            if (cannon == 0)
            {
                cannonPoint = new Point(113, 303);
            }
            else if (cannon == 1)
            {
                cannonPoint = new Point(388, 447);
            } 
            else if (cannon == 2)
            {
                cannonPoint = new Point(817, 447);
            }
            else
            {
                cannonPoint = new Point(1096, 303);
            }
            return new Point(cannonPoint.X + Rectangle.X, cannonPoint.Y + Rectangle.Y);
        }

        public override void Update(GameTime gameTime)
        {
            double multiplier = lifePercent;
            // Convert.ToByte throws OverflowException below 0, so negative health is clamped to 0.
            if (lifePercent < 0)
            {
                multiplier = 0;
            }

            // Red stays at 255 while green and blue fall with health; at half health 127.5 rounds
            // to 128.
            byte greenBlue = Convert.ToByte(multiplier * 255);
            Tint = new Color((byte)255, greenBlue, greenBlue, alpha);

            // Collisions and firing start only once fadeTimer reaches 350, 50 frames after Draw
            // finishes the fade at 300.
            if (!isFighting)
            {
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
                HandleBossBehavior();
                behaviorCounter++;
            }

            // Recomputed every frame in every state, including during the fade and after Explode
            // zeroes it. The sine of milliseconds / 500, halved, swings between -0.5 and 0.5 with
            // a period of 2π·500 ≈ 3142 ms.
            Speed = ((float)Math.Sin(gameTime.TotalGameTime.TotalMilliseconds / 500) / 2);

            base.Update(gameTime);
        }

        private void HandleBossBehavior()
        {
            if (bossBehavior == BossBehavior.Shooting)
            {

                // The aimed-shot interval shrinks with health: 50 frames at full health, 10 + 20 =
                // 30 at half, and 10 when nearly dead. Counter 0 fires at once.
                if (behaviorCounter % (10 + ((int)(lifePercent * 40))) == 0)
                {
                    // Each aimed bullet leaves the current cannon toward the Position of a
                    // randomly picked ship; the cannon index then advances 0, 1, 2, 3, 0.
                    Projectile evilPiercing = new Projectile(Game, Game.contentHandler.EnemyBullet,
                        GetCannonFiringPoint(cannonFiring),
                        (int)Utility.GetDegreesFromPoints(GetCannonFiringPoint(cannonFiring), Utility.PickRandomShip(Game).Position), new Size(8, 8), 5);
                    evilPiercing.Speed = 5;
                    evilPiercing.Shooter = this;
                    Game.entitiesToBeCreated.Add(evilPiercing);
                    Game.SoundHandler.soundBank.PlayCue("LASER2");
                    cannonFiring++;
                    if (cannonFiring > 3)
                    {
                        cannonFiring = 0;
                    }
                }

                if (behaviorCounter % 200 == 0)
                {
                    // Every 200 frames, a 24x24 shot at speed 10 leaves the point 606,135 into the
                    // sprite, aimed at a random ship.
                    Projectile evilLarge = new Projectile(Game, Game.contentHandler.EnemyBullet,
                        new Point(Rectangle.X + 606, Rectangle.Y + 135),
                        (int)Utility.GetDegreesFromPoints(new Point(Rectangle.X + 606, Rectangle.Y + 135), Utility.PickRandomShip(Game).Position), new Size(24, 24), 5);
                    evilLarge.Speed = 10;
                    evilLarge.Shooter = this;
                    Game.entitiesToBeCreated.Add(evilLarge);
                    Game.SoundHandler.soundBank.PlayCue("LASER2");

                    // Below half health this large shot also arms the spiral. The spiral starts on
                    // this same frame, because its check runs further down.
                    if (lifePercent < 0.5)
                    {
                        spiralShootingFlag = true;
                    }

                }

                // The spiral fires on residues 0 through 26 of counter mod 200: 27 bullets 14
                // degrees apart, from 0 to 364, about one full turn. The flag clears on residue
                // 26, but that frame still fires.
                if (spiralShootingFlag)
                {
                    if (behaviorCounter % 200 == 26)
                    {
                        spiralShootingFlag = false;
                    }
                    Projectile spiralShot = new Projectile(Game, Game.contentHandler.EnemyBullet,
                        new Point(Rectangle.X + 606, Rectangle.Y + 135),
                       (14*((behaviorCounter%200))), new Size(8, 8), 5);
                    spiralShot.Speed = 3;
                    spiralShot.Shooter = this;
                    Game.entitiesToBeCreated.Add(spiralShot);
                    Game.SoundHandler.soundBank.PlayCue("LASER2");
                }
            }

            else if (bossBehavior == BossBehavior.Dying)
            {
                // Same death timeline as the counter from Explode: wait until 100, then raise the
                // white overlay with explosions every 10 frames through 356, hide and fade the
                // overlay, move ships up from 456, and end the level at 656.
                if (behaviorCounter >= 100 && behaviorCounter <= 100 + 256)
                {
                    if (Game.WhiteScreenAlpha < 255)
                    {
                        Game.WhiteScreenAlpha += 1;
                        if (behaviorCounter % 10 == 0)
                        {

                            Random rand = new Random();
                            Point location = new Point(rand.Next(Rectangle.Left - 50, Rectangle.Right - 100), rand.Next(Rectangle.Top - 50, Rectangle.Bottom - 100));

                            // Halts whatever cue SoundHandler holds before each blast sound.
                            Game.SoundHandler.cue.Stop(AudioStopOptions.Immediate);
                            Game.SoundHandler.soundBank.PlayCue("explosion");

                            Explosion newExplosion = new Explosion(Game, location);
                            newExplosion.Size = new Size(newExplosion.Size.Width * 2, newExplosion.Size.Height * 2);

                            Game.entitiesToBeCreated.Add(newExplosion);
                        }
                    }
                }
                else if (behaviorCounter >= 100)
                {
                    Visible = false;
                    if (Game.WhiteScreenAlpha > 0)
                    {
                        Game.WhiteScreenAlpha -= 1;
                    }
                }
                if (behaviorCounter >= (100 + 256) + 100)
                {
                    foreach (Ship ship in Game.AllShips)
                    {
                        // Moves each ship upward by its own Speed every frame while its own
                        // controls stay disabled.
                        ship.Rectangle = new Rectangle(ship.Rectangle.X, (int)(ship.Rectangle.Y - ship.Speed), ship.Rectangle.Width, ship.Rectangle.Height);
                    }
                }

                // Only the exact frame 456 starts the win cue, so it plays once.
                if (behaviorCounter == (100 + 256) + 100)
                {
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("win");
                    Game.SoundHandler.cue.Play();
                }

                if (behaviorCounter >= (100 + 256) + 300)
                {
                    // Queues every entity except Star instances for removal, then switches to the
                    // end-of-level screen.
                    foreach (Entity entity in Game.MainEntityList)
                    {
                        if (!(entity is Star))
                        {
                            Game.entitiesToBeRemoved.Add(entity);
                        }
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
            // Update counts on to 350, but drawing switches to the plain sprite at 300.
            if (fadeTimer < 300)
            {
                HandleFade();
            }
            else
            {
                base.Draw();
            }

        }

        /// <summary>
        /// Ends the shared MainSpriteBatch, so it must be called while that batch is begun. It
        /// redraws in Immediate mode so the opacity effect pass applies to one draw, then reopens
        /// the batch as Deferred with the 1920x1200 scaling for later entities.
        /// </summary>
        private void HandleFade()
        {
            if (fadeTimer < 100)
            {
                // Silhouette stage: opacity rises by 1 every 50 frames, reaching 1 at fadeTimer
                // 50.
                float opacity = fadeTimer / 50f;

                Game.MainSpriteBatch.End();


                Effect effect = Game.Content.Load<Effect>(@"Effects\hlsl");
                effect.Parameters[0].SetValue(opacity);
                effect.CurrentTechnique = effect.Techniques["opacity"];
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState, Matrix.CreateScale((float)Game.ScreenResolution.Width / 1920, (float)Game.ScreenResolution.Height / 1200, 1.0f));
                effect.Begin();
                effect.CurrentTechnique.Passes[0].Begin();
                Game.MainSpriteBatch.Draw(silhouette, Rectangle, Tint);
                effect.CurrentTechnique.Passes[0].End();
                effect.End();
                Game.MainSpriteBatch.End();
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState, Matrix.CreateScale((float)Game.ScreenResolution.Width / 1920, (float)Game.ScreenResolution.Height / 1200, 1.0f));

            }
            else if (fadeTimer < 300)
            {
                // The silhouette is flushed by End first; the real sprite is then drawn over it
                // with an opacity running from 0 at fadeTimer 100 to 0.5 at 200.
                Game.MainSpriteBatch.Draw(silhouette, Rectangle, Tint);
                Game.MainSpriteBatch.End();

                float opacity = (fadeTimer - 100f) / 200f;

                Effect effect = Game.Content.Load<Effect>(@"Effects\hlsl");
                effect.Parameters[0].SetValue(opacity);
                effect.CurrentTechnique = effect.Techniques["opacity"];
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState, Matrix.CreateScale((float)Game.ScreenResolution.Width / 1920, (float)Game.ScreenResolution.Height / 1200, 1.0f));
                effect.Begin();
                effect.CurrentTechnique.Passes[0].Begin();
                Game.MainSpriteBatch.Draw(Textures2D[0], Rectangle, Tint);
                effect.CurrentTechnique.Passes[0].End();
                effect.End();
                Game.MainSpriteBatch.End();
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState, Matrix.CreateScale((float)Game.ScreenResolution.Width / 1920, (float)Game.ScreenResolution.Height / 1200, 1.0f));
            }
            else
            {
                base.Draw();
            }
        }

        public override void Explode()
        {
            // Resetting the counter and state together starts the Dying timeline at frame 0.
            // Bullets already fired stay in MainEntityList until cleanup at frame 656.
            behaviorCounter = 0;
            bossBehavior = BossBehavior.Dying;

            Speed = 0;
            Collidable = false;

            Game.CurrentLevel.musicType = MusicType.None;
            foreach (Ship ship in Game.AllShips)
            {
                // Each ship gets 3000 points, loses movement control and is passed to
                // MakeInvincible(true).
                ship.AddToScore(3000);
                ship.CanMove = false;
                ship.MakeInvincible(true);
            }
        }
    }
}
