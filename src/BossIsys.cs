/*
 * A boss enemy that fades in from a dark silhouette, then fires rings and aimed bullets from two
 * guns, and on death plays a timed explosion sequence before handing over to a BossUltroid. Update
 * drives everything: fadeTimer governs the intro, and behaviorCounter, a tick count advanced once
 * per fighting update, sequences both attack patterns and the death script chosen by bossBehavior.
 * Explode switches bossBehavior to Dying and resets behaviorCounter, so the death script's tick
 * numbers count from that moment. Draw reads the same fadeTimer to pick shader-faded drawing or
 * the normal base drawing. The death script shares WhiteScreenAlpha with the game to flash the
 * screen white and back.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace StarField
{
    public class BossIsys : Enemy
    {
        Texture2D silhouette;

        int fadeTimer;

        bool isFighting = false;
        /// <summary>
        /// Muzzle of the first gun, offset 143,143 from Position; used both as the ring origin and
        /// as the start of aimed shots.
        /// </summary>
        private Point gun1
        {
            get
            {
                return new Point(Position.X + 168 - 25, Position.Y + 168 - 25);
            }
        }
        /// <summary>
        /// Muzzle of the second gun, offset 472,143 from Position, level with gun1.
        /// </summary>
        private Point gun2
        {
            get
            {
                return new Point(Position.X + 497 - 25, Position.Y + 168 - 25);
            }
        }

        /// <summary>
        /// Full-screen 1920x1200 background image that the death script adds to the level's back
        /// scenery at tick 356.
        /// </summary>
        Projectile blackhole;
        int behaviorCounter;
        /// <summary>
        /// Built in the constructor and only added to the world at tick 600 of the death script.
        /// </summary>
        BossUltroid lastboss;
        BossBehavior bossBehavior;
        /// <summary>
        /// Alpha used for every tint this class sets; the shown code never changes it from 255.
        /// </summary>
        byte alpha;
        /// <summary>
        /// Counts aimed volleys; at 4 it resets and a new target ship is picked.
        /// </summary>
        int bulletcounter;
        Ship hatedShip;
        private enum BossBehavior
        {
            Normal, Dying
        }

        public BossIsys(Game game)
            : base(game, game.Content.Load<Texture2D>("Images\\boss08"), new Point(622, 150), -90)
        {
            // Health scales with players but halves above two: 1 player 5000, 2 players 10000, 3
            // players 15000/2 = 7500, 4 players 20000/2 = 10000.
            Health = 5000 * Game.NumPlayers;
            if (Game.NumPlayers > 2)
            {
                Health /= 2;
            }
            DestroysWithPlayerCollision = false;
            silhouette = Game.Content.Load<Texture2D>("Images\\boss08-black");
            fadeTimer = 0;
            // Stays non-collidable through the intro until Update finishes the 350-tick fade.
            Collidable = false;
            alpha = 255;
            isFighting = false;
            Collidable = false;
            bossBehavior = BossBehavior.Normal;
            blackhole = new Projectile(Game, Game.Content.Load<Texture2D>("Images\\blackhole"), new Point(0, 0), -90);
            blackhole.Size = new Size(1920, 1200);
            hatedShip = Utility.PickRandomShip(Game);
            lastboss = new BossUltroid(Game);
        }

        /// <summary>
        /// Remaining health as a fraction of initHealth, so 1.0 at full; it can drop below zero,
        /// which Update clamps.
        /// </summary>
        private double lifePercent
        {
            get
            {
                return (double)Health / initHealth;
            }
        }

        public override void TakeDamage(int damage)
        {
            base.TakeDamage(damage);
        }
        /// <summary>
        /// Maps cannon 0, 1 and 2 to fixed offsets inside the sprite, and any other value to the
        /// fourth, then shifts the offset by the sprite's top-left corner to give a screen point.
        /// </summary>
        private Point GetCannonFiringPoint(int cannon)
        {
            Point location;
            if (cannon == 0)
            {
                location = new Point(113, 303);
            }
            else if (cannon == 1)
            {
                location = new Point(388, 447);
            }
            else if (cannon == 2)
            {
                location = new Point(817, 447);
            }
            else
            {
                location = new Point(1096, 303);
            }

            location.X += this.Rectangle.X;
            location.Y += this.Rectangle.Y;
            return location;
        }
        public override void Update(GameTime gameTime)
        {
            // Green and blue follow remaining health, so the boss reddens as it is hurt: at 50%
            // health, 0.5 * 255 = 127.5 rounds to 128.
            double modifier = lifePercent;
            if (lifePercent < 0)
            {
                modifier = 0;
            }
            byte t = Convert.ToByte(modifier * 255);
            Tint = new Color((byte)255, t, t, alpha);
            if (!isFighting)
            {
                // The intro lasts 350 updates; Draw finishes its fade at 300, so the fully drawn
                // boss is still untouchable for the last 50.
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

            // Set on every update, including while dying, so the boss sways with speed between
            // -0.5 and 0.5 over a period of about 3.1 seconds.
            Speed = (float)Math.Sin(gameTime.TotalGameTime.TotalMilliseconds / 500) / 2f;
            base.Update(gameTime);
        }
        private void HandleBossBehavior()
        {
            if (bossBehavior == BossBehavior.Normal)
            {
                // Rings leave both guns every 100 ticks, starting at tick 0.
                if (behaviorCounter % 100==0)
                {
                    Ring r = new Ring(Game, gun1);
                    Ring r2 = new Ring(Game, gun2);
                    r.Shooter = this;
                    r2.Shooter = this;
                    Game.entitiesToBeCreated.Add(r);
                    Game.entitiesToBeCreated.Add(r2);
                }
                // Aimed volleys fire at ticks 10, 60, 110 and so on; after four volleys on one
                // ship the target is re-picked at random.
                if (behaviorCounter % 50 == 10)
                {
                    if (bulletcounter == 4)
                    {
                        bulletcounter = 0;
                        hatedShip = Utility.PickRandomShip(Game);
                    }
                    // Each shot is angled from its own gun toward the target ship's center, so the
                    // two bullets converge.
                    Projectile gun1Shot = new Projectile(Game, Game.contentHandler.EnemyBullet, gun1, (int)Utility.GetDegreesFromPoints(gun1,hatedShip.Center),new Size(16,16), 4);
                    Projectile gun2Shot = new Projectile(Game, Game.contentHandler.EnemyBullet, gun2, (int)Utility.GetDegreesFromPoints(gun2, hatedShip.Center), new Size(16, 16), 4);
                    gun1Shot.Speed = 7f;
                    gun2Shot.Speed = 7f;
                    gun1Shot.Shooter = this;
                    gun2Shot.Shooter = this;
                    Game.entitiesToBeCreated.Add(gun1Shot);
                    Game.entitiesToBeCreated.Add(gun2Shot);
                    Game.SoundHandler.soundBank.PlayCue("LASER2");
                    bulletcounter++;
                }
            }
            else if (bossBehavior == BossBehavior.Dying)
            {
                // One-time setup: clears live rings, sends every active player's ship back to its
                // start position and makes all ships invincible.
                if (behaviorCounter == 1)
                {
                    foreach (Entity e in Game.MainEntityList)
                    {
                        if (e is Ring)
                        {
                            Game.entitiesToBeRemoved.Add(e);
                        }
                    }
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
                    foreach (Ship ship in Game.AllShips)
                    {
                        ship.MakeInvincible(true);
                    }

                }
                // Over ticks 100 to 356 the white overlay rises one step per tick while below 255,
                // and every tenth tick adds a double-size explosion at a random point on the
                // sprite.
                if (behaviorCounter >= 100 && behaviorCounter <= 356)//explode all over a little bit
                {
                    if (Game.WhiteScreenAlpha < 255)
                    {
                        Game.WhiteScreenAlpha++;

                        if (behaviorCounter % 10 == 0)
                        {
                            Random rand = new Random();
                            Point p = new Point(rand.Next(Rectangle.Left - 50, Rectangle.Right - 100), rand.Next(Rectangle.Top - 50, Rectangle.Bottom - 100));
                            // Stops the current cue at once so each explosion sound starts clean.
                            Game.SoundHandler.cue.Stop(AudioStopOptions.Immediate);
                            Game.SoundHandler.soundBank.PlayCue("explosion");
                            Explosion e = new Explosion(Game, p);
                            e.Size = new Size(e.Size.Width * 2, e.Size.Height * 2);
                            Game.entitiesToBeCreated.Add(e);
                        }
                    }
                }
                else if (behaviorCounter >= 100)//final explode
                {
                    Visible = false;
                    if (Game.WhiteScreenAlpha > 0)
                    {
                        Game.WhiteScreenAlpha--;
                    }
                }
                // At tick 356 the black hole appears behind the scene and the ships lose their
                // invincibility.
                if (behaviorCounter == 356)
                {
                    Game.CurrentLevel.BackSceneryList.Add(blackhole);
                    foreach (Ship ship in Game.AllShips)
                    {
                        ship.MakeInvincible(false);
                    }
                }
                // At tick 600 this boss swaps itself for the next one, using the instance built in
                // the constructor.
                if (behaviorCounter == 600)
                {
                    Game.entitiesToBeCreated.Add(lastboss);
                    Game.entitiesToBeRemoved.Add(this);
                }
            }


        }

        public override void Collide(Entity collidesWith)
        {
            base.Collide(collidesWith);
        }

        /// <summary>
        /// Fade drawing covers fadeTimer 0 to 299; from 300 on, the base sprite draws normally.
        /// </summary>
        public override void Draw()
        {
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
        /// Below 100 ticks only the silhouette is drawn, with shader opacity fadeTimer/50; from 100
        /// to 299 the silhouette is drawn plainly and the real texture is laid over it with opacity
        /// (fadeTimer - 100)/200, e.g. 0.5 at tick 200.
        /// </summary>
        private void HandleFade()
        {
            if (fadeTimer < 100)
            {
                float opacity = fadeTimer / 50.0f;
                // The shared batch is ended and restarted in Immediate mode so the effect applies
                // to this draw, then reopened in Deferred mode with the same 1920x1200-to-screen
                // scale so later drawing carries on as before.
                Game.MainSpriteBatch.End();
                Effect e = Game.Content.Load<Effect>("Effects\\hlsl");
                e.Parameters[0].SetValue(opacity);
                e.CurrentTechnique = e.Techniques["opacity"];
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState, Matrix.CreateScale(Game.ScreenResolution.Width / 1920f, Game.ScreenResolution.Height / 1200f, 1f));
                e.Begin();
                e.CurrentTechnique.Passes[0].Begin();
                Game.MainSpriteBatch.Draw(silhouette, Rectangle, Tint);
                e.CurrentTechnique.Passes[0].End();
                e.End();
                Game.MainSpriteBatch.End();
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState, Matrix.CreateScale(Game.ScreenResolution.Width / 1920f, Game.ScreenResolution.Height / 1200f, 1f));
            }
            else if (fadeTimer < 300)
            {
                // Drawn into the still-open normal batch first, so the silhouette sits fully under
                // the texture being faded in.
                Game.MainSpriteBatch.Draw(silhouette, Rectangle, Tint);
                Game.MainSpriteBatch.End();
                float opacity = (fadeTimer - 100) / 200f;
                Effect e = Game.Content.Load<Effect>("Effects\\hlsl");
                e.Parameters[0].SetValue(opacity);
                e.CurrentTechnique = e.Techniques["opacity"];
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState, Matrix.CreateScale(Game.ScreenResolution.Width / 1920f, Game.ScreenResolution.Height / 1200f, 1f));
                e.Begin();
                e.CurrentTechnique.Passes[0].Begin();
                Game.MainSpriteBatch.Draw(Textures2D[0], Rectangle, Tint);
                e.CurrentTechnique.Passes[0].End();
                e.End();
                Game.MainSpriteBatch.End();
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState, Matrix.CreateScale(Game.ScreenResolution.Width / 1920f, Game.ScreenResolution.Height / 1200f, 1f));
            }
            else
            {
                base.Draw();
            }
        }
        /// <summary>
        /// Starts the death script from tick 0, stops and disarms the boss, silences the level
        /// music, and gives each ship 3000 points while freezing it and making it invincible.
        /// </summary>
        public override void Explode()
        {
            behaviorCounter = 0;
            bossBehavior = BossBehavior.Dying;
            Speed = 0;
            Collidable = false;
            Game.CurrentLevel.musicType = MusicType.None;
            foreach (Ship ship in Game.AllShips)
            {
                    ship.AddToScore(3000);
                ship.CanMove = false;
                ship.MakeInvincible(true);
            }
        }
    }
}
