/*
 * Runs a ramming boss that first fades in from a black silhouette. It then alternates between
 * charging a randomly picked player ship and flying back to its start point, and finally plays a
 * timed death sequence that ends the level. Update tints the sprite redder as Health falls and
 * advances fadeTimer until the fight begins; after that it calls HandleBossBehavior and bumps
 * behaviorCounter once per frame. Draw hands off to HandleFade while fadeTimer is below 300.
 * Explode switches to the Dying state and zeroes behaviorCounter, so the death timeline in
 * HandleBossBehavior counts from that frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace StarField
{
    public class BossDrone : Enemy
    {
        Texture2D silhouette;
        /// <summary>
        /// Aim origin for charges: the horizontal centre of the sprite, 300 pixels above its bottom
        /// edge. Bearings to the target are measured from here while ramming.
        /// </summary>
        private Point helm
        {
            get { return new Point(Position.X + Size.Width / 2, Rectangle.Bottom - 300); }
        }
        byte alpha;
        /// <summary>
        /// Counts Update frames from 0 up to 350 before the fight starts; Draw reads it to pick the
        /// fade stage.
        /// </summary>
        int fadeTimer;
        /// <summary>
        /// Base charge speed; the speed formulas in HandleBossBehavior add up to 6 more as health
        /// drops.
        /// </summary>
        int rammingSpeed = 5;
        bool isFighting;
        /// <summary>
        /// Frames spent in the current bossBehavior. Every state change resets it to 0, and each
        /// branch times its steps from it.
        /// </summary>
        int behaviorCounter;
        BossBehavior bossBehavior;
        /// <summary>
        /// Target chosen at the start of a charge or return, and kept fixed for the rest of that
        /// move.
        /// </summary>
        Point pointToFlyAt;

        /// <summary>
        /// Selects which branch HandleBossBehavior runs each frame; Explode forces Dying.
        /// </summary>
        private enum BossBehavior
        {
            FlyingAtPlayer,
            Disappearing,
            Reappearing,
            WaitingToReturn,
            ReturningToNormalSpot,
            LaunchingEnemies,
            Dying
        }

        public BossDrone(Game game)
            : base(game, ((StarFieldGame)game).contentHandler.BossDrone, 
            new Point(960 - ((StarFieldGame)game).contentHandler.BossDrone.Width / 2, 100), -90)
        {
            // Traced: 1 player gets 2500, 2 players 5000, 3 players 7500 / 2 = 3750, and 4 players
            // 10000 / 2 = 5000.
            Health = 2500 * Game.NumPlayers;
            if (Game.NumPlayers > 2)
            {
                Health = Health / 2;
            }
            DestroysWithPlayerCollision = false;

            silhouette = Game.contentHandler.BossDroneBlack;

            fadeTimer = 0;
            Collidable = false;
            alpha = 255;

            isFighting = false;
            bossBehavior = BossBehavior.FlyingAtPlayer;
            Collidable = false;

            Speed = 0;
            PolygonCollision = true;
        }

        /// <summary>
        /// Fraction of the starting health left, 1.0 at spawn. It drives the tint, the wait lengths
        /// and the charge speed, and it is negative if Health is.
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
            double multiplier = lifePercent;
            // Convert.ToByte throws OverflowException for values below 0, so negative health is
            // clamped to 0 here.
            if (lifePercent < 0)
            {
                multiplier = 0;
            }

            // Green and blue shrink with health while red stays at 255, so the boss reddens; at
            // half health 127.5 rounds to 128.
            byte greenBlue = Convert.ToByte(multiplier * 255);
            Tint = new Color((byte)255, greenBlue, greenBlue, alpha);

            // Before the fight the boss is not collidable and only counts fade frames. At 350 it
            // becomes collidable and starts its behaviour, 50 frames after Draw has finished the
            // fade at 300.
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
                // Incremented after HandleBossBehavior, so a reset to 0 inside a branch has
                // already become 1 by the next frame.
                behaviorCounter++;
            }

            base.Update(gameTime);
        }

        private void HandleBossBehavior()
        {
            
            if (bossBehavior == BossBehavior.FlyingAtPlayer)
            {
                // Waits 100 frames at full health and fewer as health drops (40% health: 100 - (50
                // - 20) = 70; empty: 50). It then locks onto the top centre of a random ship and
                // turns toward it once.
                if (behaviorCounter == 100 - (50 - ((int)(lifePercent * 50))))
                {
                    Ship shipToGoTo = Utility.PickRandomShip(Game);
                    pointToFlyAt = new Point(shipToGoTo.Rectangle.X + shipToGoTo.Rectangle.Width / 2, shipToGoTo.Rectangle.Y);
                    Direction = (int)Utility.GetDegreesFromPoints(helm, pointToFlyAt);
                }
                else if (behaviorCounter > 100 - (50 - ((int)(lifePercent * 50))))
                {
                    // Keeps ramming while the bearing from helm to the fixed target stays within
                    // 20 degrees of the locked Direction. Once the helm passes the target, the
                    // bearing flips away and the boss stops and switches to returning.
                    if (Direction < (int)Utility.GetDegreesFromPoints(helm, pointToFlyAt) + 20 &&
                        Direction > (int)Utility.GetDegreesFromPoints(helm, pointToFlyAt) - 20)
                    {
                        // Speed grows as health falls: full health gives 5 + 0 = 5, 40% health
                        // gives 5 + (6 - 2) = 9, and empty gives 11.
                        Speed = rammingSpeed + (6 - (int)(lifePercent * 6));
                        Move();
                    }
                    else
                    {
                        Speed = 0;
                        behaviorCounter = 0;
                        bossBehavior = BossBehavior.ReturningToNormalSpot;
                    }
                }
            }
            else if (bossBehavior == BossBehavior.ReturningToNormalSpot)
            {
                // Same pattern with half the wait: 50 frames at full health, 50 - (25 - 12) = 37
                // at half health.
                if (behaviorCounter == 50 - (25 - ((int)(lifePercent * 25))))
                {
                    // This is the start point the constructor gives the base. Bearings in this
                    // state are taken from the sprite's top-left corner rather than helm, so the
                    // corner homes in on this point.
                    pointToFlyAt = new Point(960 - Game.contentHandler.BossDrone.Width / 2, 100);
                    Direction = (int)Utility.GetDegreesFromPoints(new Point(Rectangle.X, Rectangle.Y), pointToFlyAt);
                }
                else if (behaviorCounter > 50 - (25 - ((int)(lifePercent * 25))))
                {
                    if (Direction < (int)Utility.GetDegreesFromPoints(new Point(Rectangle.X, Rectangle.Y), pointToFlyAt) + 20 &&
                        Direction > (int)Utility.GetDegreesFromPoints(new Point(Rectangle.X, Rectangle.Y), pointToFlyAt) - 20)
                    {
                        Speed = rammingSpeed + (6 - (int)(lifePercent * 6));
                        Move();
                    }
                    else
                    {
                        Speed = 0;
                        behaviorCounter = 0;
                        bossBehavior = BossBehavior.FlyingAtPlayer;
                    }
                }
            }
            else if (bossBehavior == BossBehavior.Dying)
            {
                // Death timeline counted from Explode: frames 0-99 wait. Frames 100-356 raise the
                // white overlay one step per frame, with a double-size explosion every 10 frames.
                // After that the boss hides while the overlay falls back, from 456 the ships drift
                // upward, and at 656 cleanup runs.
                if (behaviorCounter >= 100 && behaviorCounter <= 100 + 256)
                {
                    // Once the overlay reaches 255 (frame 355 if it started at 0), the explosions
                    // stop as well.
                    if (Game.WhiteScreenAlpha < 255)
                    {
                        Game.WhiteScreenAlpha += 1;
                        if (behaviorCounter % 10 == 0)
                        {
                            Random rand = new Random();
                            Point location = new Point(rand.Next(Rectangle.Left - 50, Rectangle.Right - 100), rand.Next(Rectangle.Top - 50, Rectangle.Bottom - 100));

                            // Halts whatever cue SoundHandler currently holds before each blast
                            // sound.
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
                        // Moves each ship up the screen by its own Speed every frame; Explode has
                        // already set CanMove to false.
                        ship.Rectangle = new Rectangle(ship.Rectangle.X, (int)(ship.Rectangle.Y - ship.Speed), ship.Rectangle.Width, ship.Rectangle.Height);
                    }
                }

                // Matches only the exact frame 456, so the win cue is fetched and started once.
                if (behaviorCounter == (100 + 256) + 100)
                {
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("win");
                    Game.SoundHandler.cue.Play();
                }

                if (behaviorCounter >= (100 + 256) + 300)
                {
                    // Queues every entity except Star instances for removal, then hands control to
                    // the end-of-level screen.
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
            // Update keeps counting to 350, but drawing switches to the plain sprite at 300.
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
        /// Must run while MainSpriteBatch is begun, since each stage calls End first. It restarts
        /// the batch in Immediate mode so the opacity effect pass applies to a single draw. It then
        /// restarts the batch as Deferred with the same scaling so later entities draw normally.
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
                // Scales layout coordinates from a 1920x1200 canvas to the actual screen
                // resolution.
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
                // Second stage: the silhouette is queued in the normal batch, and End flushes it.
                // The real sprite is then layered over it with an opacity running from 0 at
                // fadeTimer 100 to 0.5 at 200.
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
            // Resetting state and counter together makes the Dying timeline start from frame 0.
            // Collisions are turned off, the level music is cleared, and each ship gets 2000
            // points and loses movement control.
            bossBehavior = BossBehavior.Dying;
            behaviorCounter = 0;

            Speed = 0;
            Collidable = false;

            Game.CurrentLevel.musicType = MusicType.None;
            foreach (Ship ship in Game.AllShips)
            {
                ship.AddToScore(2000);
                ship.CanMove = false;
            }
        }
    }
}
