/*
 * A boss enemy that fades in, fights on a fixed firing schedule and then plays a scripted death
 * sequence that ends the level. Update advances a fade timer until the boss becomes collidable,
 * then calls HandleBossBehavior every frame. HandleBossBehavior reads two frame counters to time
 * aimed shots, bullet spreads, homing ice balls, a drifting block and a charged main laser.
 * Explode switches the behavior to Dying and resets the counter that the death timeline reads. The
 * nested IceBall and BigLaser classes keep a reference to the boss: ice balls change its
 * iceballcount, and the laser follows its MainCannon.
 */
namespace StarField
{
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Graphics;

    public class BossFrostbyte : Enemy
    {
        private Texture2D silhouette;
        /// <summary>
        /// Counts fade-in frames up to 350. Draw uses the staged fade while it is below 300, and
        /// Update turns collisions on when it reaches 350.
        /// </summary>
        private int fadeTimer;
        private bool isFighting;
        /// <summary>
        /// Frame counter for the current behavior. While Normal it drives the firing schedule, and
        /// Explode resets it to 0 so the Dying timeline starts from zero.
        /// </summary>
        private int behaviorCounter;
        private BossBehavior bossBehavior;
        private BigLaser bigLaser;
        /// <summary>
        /// Number of live ice balls. Each IceBall constructor raises it and the ball lowers it when
        /// it leaves; no new balls spawn while it is 2 or more.
        /// </summary>
        public int iceballcount;
        /// <summary>
        /// Position within the main laser cycle. It resets to 0 when the laser is hidden at 860.
        /// </summary>
        private int mainlasercounter;
        private ChargingAnimation chargingAnimation;
        private byte alpha;

        private enum BossBehavior
        {
            Normal,
            BigShot,
            Dying,
        }

        /// <summary>
        /// The cannon points are fixed pixel offsets from Position, so they move with the boss.
        /// </summary>
        private Point TopLeftCannon
        {
            get { return new Point(this.Position.X + 94, this.Position.Y + 104); }
        }

        private Point TopRightCannon
        {
            get { return new Point(this.Position.X + 539, this.Position.Y + 104); }
        }

        private Point BottomLeftCannon
        {
            get { return new Point(this.Position.X + 212, this.Position.Y + 303); }
        }

        private Point BottomRightCannon
        {
            get { return new Point(this.Position.X + 425, this.Position.Y + 303); }
        }

        public Point MainCannon
        {
            get { return new Point(this.Position.X + 265, this.Position.Y + 398); }
        }

        private Point helm
        {
            get
            { return new Point(this.Position.X + this.Size.Width / 2, this.Rectangle.Bottom - 300); }
        }

        public BossFrostbyte(Game game)
            : base(game, ((StarFieldGame)game).Content.Load<Texture2D>(@"Images\boss04"), new Point(635, 105), -90)
        {
            // Health scales with the player count and is halved above two players: 2 players gives
            // 6000, 3 gives 9000/2 = 4500, and 4 gives 12000/2 = 6000.
            this.Health = 3000 * this.Game.NumPlayers;
            if (this.Game.NumPlayers > 2)
            {
                this.Health /= 2;
            }

            this.DestroysWithPlayerCollision = false;
            this.silhouette = this.Game.Content.Load<Texture2D>(@"Images\boss04-black");
            this.fadeTimer = 0;
            // The boss starts non-collidable, so nothing hits it during the fade-in; Update
            // enables collisions once fadeTimer reaches 350.
            this.Collidable = false;
            this.alpha = 255;
            this.isFighting = false;
            this.Collidable = false;
            this.PolygonCollision = true;
            this.bossBehavior = BossBehavior.Normal;
        }

        /// <summary>
        /// Fraction of starting health that is left, for example 1500 of 3000 gives 0.5. It falls
        /// below 0 once Health goes past zero, which is why Update clamps it.
        /// </summary>
        private double lifePercent
        {
            get { return (double)this.Health / this.initHealth; }
        }

        public override void TakeDamage(int damage)
        {
            base.TakeDamage(damage);
        }

        /// <summary>
        /// Maps cannon 0, 1 and 2 to their own offsets and any other value to the last offset. The
        /// offset is then added to the top-left of Rectangle to give a screen point.
        /// </summary>
        private Point GetCannonFiringPoint(int cannon)
        {
            Point point;

            if (cannon == 0)
            {
                point = new Point(113, 303);
            }
            else if (cannon == 1)
            {
                point = new Point(388, 447);
            }
            else if (cannon == 2)
            {
                point = new Point(817, 447);
            }
            else
            {
                point = new Point(1096, 303);
            }

            return new Point(point.X + this.Rectangle.X, point.Y + this.Rectangle.Y);
        }

        public override void Update(GameTime gameTime)
        {
            // The tint keeps red at 255 and lowers green and blue with health, so the boss reddens
            // as it is damaged. At 50% health, Convert.ToByte(127.5) rounds to 128.
            double percent = this.lifePercent;
            if (this.lifePercent < 0)
            {
                percent = 0;
            }

            byte color = Convert.ToByte(percent * 255);
            this.Tint = new Color((byte)255, color, color, this.alpha);

            // The charging animation exists only after the first laser charge, and it is updated
            // only while it is visible.
            if (this.chargingAnimation != null && this.chargingAnimation.Visible)
            {
                this.chargingAnimation.Update(gameTime);
            }

            // Before the fight starts only the fade timer advances, and nothing is fired. At 350
            // frames the boss becomes collidable and the fight flag is set.
            if (this.isFighting == false)
            {
                if (this.fadeTimer < 350)
                {
                    this.fadeTimer++;
                }
                else
                {
                    this.Collidable = true;
                    this.isFighting = true;

                    this.Tint = new Color(this.Tint.R, this.Tint.G, this.Tint.B, this.alpha);
                    this.isFighting = true;
                }
            }
            else
            {
                // Behavior runs before the counters are incremented, so on the first fighting
                // frame both counters are 0 and every modulo check that tests for 0 fires at once.
                this.HandleBossBehavior();
                this.behaviorCounter++;
                this.mainlasercounter++;
            }

            // The laser is updated here on every frame whether or not it is visible.
            if (this.bigLaser != null)
            {
                this.bigLaser.Update(gameTime);
            }

            // Speed follows a sine of game time, swinging between -0.5 and +0.5 with a period of
            // about 3.14 seconds (2π × 500 ms).
            this.Speed = (float)Math.Sin(gameTime.TotalGameTime.TotalMilliseconds / 500.0) / 2;

            base.Update(gameTime);
        }

        private void HandleBossBehavior()
        {
            if (this.bossBehavior == BossBehavior.Normal)
            {
                // Ice balls appear only at or below half health and while fewer than two are
                // alive. The left cannon fires at multiples of 500 and the right cannon 250 counts
                // later, so the two sides alternate every 250 frames.
                if (this.iceballcount < 2 && this.lifePercent <= .50)
                {
                    if (this.behaviorCounter % 500 == 0)
                    {
                        this.Game.entitiesToBeCreated.Add(new IceBall(this.Game, this.BottomLeftCannon, this));
                    }

                    if ((this.behaviorCounter + 250) % 500 == 0)
                    {
                        this.Game.entitiesToBeCreated.Add(new IceBall(this.Game, this.BottomRightCannon, this));
                    }
                }

                // Aimed shots: the top-left cannon fires at multiples of 300 and the top-right
                // cannon 150 counts later, each aimed at the position of a randomly picked ship.
                if (this.behaviorCounter % 300 == 0)
                {
                    Ship ship = Utility.PickRandomShip(this.Game);
                    Projectile proj = new Projectile(this.Game, this.Game.contentHandler.EnemyBullet, this.TopLeftCannon, (int)Utility.GetDegreesFromPoints(this.TopLeftCannon, ship.Position), new Size(24, 24), 6)
                    {
                        Speed = 7f,
                        Shooter = this
                    };

                    this.Game.entitiesToBeCreated.Add(proj);

                    this.Game.SoundHandler.soundBank.PlayCue("LASER2");
                }

                if ((this.behaviorCounter + 150) % 300 == 0)
                {
                    Ship ship = Utility.PickRandomShip(this.Game);
                    Projectile proj = new Projectile(this.Game, this.Game.contentHandler.EnemyBullet, this.TopRightCannon, (int)Utility.GetDegreesFromPoints(this.TopRightCannon, ship.Position), new Size(24, 24), 6)
                    {
                        Speed = 7f,
                        Shooter = this
                    };
                    this.Game.entitiesToBeCreated.Add(proj);

                    this.Game.SoundHandler.soundBank.PlayCue("LASER2");
                }

                // Every 80 counts, each top cannon fires seven small bullets at angles -30, -50
                // and so on down to -150, in steps of -20.
                if (this.behaviorCounter % 80 == 0)
                {
                    for (int i = 0; i <= 6; i++)
                    {
                        Projectile leftProj = new Projectile(this.Game, this.Game.contentHandler.EnemyBullet, this.TopLeftCannon, (i * -20) - 30, new Size(12, 12), 6)
                        {
                            Speed = 5f,
                            Shooter = this
                        };
                        Projectile rightProj = new Projectile(this.Game, this.Game.contentHandler.EnemyBullet, this.TopRightCannon, (i * -20) - 30, new Size(12, 12), 6)
                        {
                            Speed = 5f,
                            Shooter = this
                        };

                        this.Game.entitiesToBeCreated.Add(leftProj);
                        this.Game.entitiesToBeCreated.Add(rightProj);
                    }

                    this.Game.SoundHandler.soundBank.PlayCue("LASER2");
                }

                // Drops a block once per laser cycle, but only when behaviorCounter is past 1000.
                // On the first cycle behaviorCounter is 200 at this point, so the first block
                // appears in the second cycle, at behaviorCounter 1060.
                if (this.mainlasercounter == 200 && this.behaviorCounter > 1000)
                {
                    Block block = new Block(this.Game, new Point(880, 1200));
                    block.Speed = 8f;
                    block.Size = new Size(150, 150);
                    block.Direction = 90;

                    // The block stops moving after the delay of 1350 given to AddBehavior.
                    block.Behavior.AddBehavior(
                        delegate
                        {
                            block.Speed = 0;
                        },
                        1350);

                    this.Game.entitiesToBeCreated.Add(block);
                }

                // At 500 the charge sound plays and a charging animation starts at the centre of
                // the boss, 310 counts before the laser fires.
                if (this.mainlasercounter == 500)
                {
                    this.Game.SoundHandler.soundBank.PlayCue("biglaser2");
                    this.chargingAnimation =
                        new ChargingAnimation(
                            this.Game,
                            new Point(this.Position.X + this.Size.Width / 2, this.Position.Y + this.Size.Height / 2),
                            500,
                            this);
                    this.chargingAnimation.Visible = true;
                }

                // At 810 the laser is shown. One BigLaser instance is created on the first cycle
                // and reused on later ones.
                if (this.mainlasercounter == 810)
                {
                    if (this.bigLaser == null)
                    {
                        this.bigLaser = new BigLaser(this.Game, this.MainCannon, this);
                    }

                    this.bigLaser.Shooter = this;
                    // The Contains check stops the reused laser from being added to ParticleList
                    // again on later cycles.
                    if (this.Game.CurrentLevel.ParticleList.Contains(this.bigLaser) == false)
                    {
                        this.Game.CurrentLevel.ParticleList.Add(this.bigLaser);
                    }

                    this.bigLaser.Visible = true;
                }

                // After 50 visible frames the laser is hidden and the cycle restarts from 0,
                // making it 860 frames long.
                if (this.mainlasercounter == 860)
                {
                    this.bigLaser.Visible = false;
                    this.mainlasercounter = 0;
                }

                // Keeps the laser pinned to the main cannon as the boss moves.
                if (this.bigLaser != null)
                {
                    this.bigLaser.Position = new Point(this.MainCannon.X, this.MainCannon.Y);
                }
            }
            else if (this.bossBehavior == BossBehavior.Dying)
            {
                // Death phase one covers counts 100 to 356. The white overlay rises by one per
                // frame until it reaches 255, and every tenth count adds a double-size explosion.
                if (this.behaviorCounter >= 100 && this.behaviorCounter <= 356)
                {
                    if (this.Game.WhiteScreenAlpha < 255)
                    {
                        this.Game.WhiteScreenAlpha += 1;

                        if (this.behaviorCounter % 10 == 0)
                        {
                            // Explosion centres are drawn from the boss rectangle, widened by 50
                            // on the top and left and narrowed by 100 on the bottom and right.
                            Random r = new Random();
                            Point newCenter = new Point(
                                r.Next(this.Rectangle.Left - 50, this.Rectangle.Right - 100),
                                r.Next(this.Rectangle.Top - 50, this.Rectangle.Bottom - 100));

                            // Each explosion stops the current music cue immediately before the
                            // explosion sound plays.
                            this.Game.SoundHandler.cue.Stop(AudioStopOptions.Immediate);
                            this.Game.SoundHandler.soundBank.PlayCue("explosion");
                            Explosion e = new Explosion(this.Game, newCenter);
                            e.Size = new Size(e.Size.Width * 2, e.Size.Height * 2);
                            this.Game.entitiesToBeCreated.Add(e);
                        }
                    }
                }
                else if (this.behaviorCounter >= 100)
                {
                    // After count 356 the boss and every Block are hidden each frame, and the
                    // white overlay fades back down by one per frame.
                    this.Visible = false;
                    foreach (Entity entity in this.Game.MainEntityList)
                    {
                        if (entity is Block)
                        {
                            entity.Visible = false;
                        }
                    }

                    if (this.Game.WhiteScreenAlpha > 0)
                    {
                        this.Game.WhiteScreenAlpha -= 1;
                    }
                }

                // From count 650 each ship's rectangle moves up the screen by that ship's speed
                // every frame.
                if (this.behaviorCounter >= 650)
                {
                    foreach (Ship ship in this.Game.AllShips)
                    {
                        ship.Rectangle = new Rectangle(
                            ship.Rectangle.X, (int)(ship.Rectangle.Y - ship.Speed), ship.Rectangle.Width, ship.Rectangle.Height);
                    }
                }

                // The win track starts once, at exactly count 650.
                if (this.behaviorCounter == 650)
                {
                    this.Game.SoundHandler.cue = this.Game.SoundHandler.musicSoundBank.GetCue("win");
                    this.Game.SoundHandler.cue.Play();
                }

                // From count 850, every entity in MainEntityList except Stars is queued for
                // removal, and the end-level screen is initialized before GameState switches to
                // EndLevel.
                if (this.behaviorCounter >= 850)
                {
                    foreach (Entity entity in this.Game.MainEntityList)
                    {
                        if (entity is Star == false)
                        {
                            this.Game.entitiesToBeRemoved.Add(entity);
                        }
                    }

                    this.Game.EndLevelScreen.Initialize();
                    this.Game.GameState = GameState.EndLevel;
                }
            }
        }

        public override void Collide(Entity collidesWith)
        {
            base.Collide(collidesWith);
        }

        public override void Draw()
        {
            // Below fadeTimer 300 the staged fade replaces the normal draw. Between 300 and 350
            // the boss is drawn normally but is still not collidable.
            if (this.fadeTimer < 300)
            {
                this.HandleFade();
                return;
            }

            base.Draw();
        }

        private void HandleFade()
        {
            // Fade stage one draws only the black silhouette through the opacity effect.
            if (this.fadeTimer < 100)
            {
                // Opacity is fadeTimer / 50, for example 0.8 at 40, reaching 1.98 at 99.
                float opacity = this.fadeTimer / 50F;
                // The shared batch is ended and restarted in Immediate mode so that the effect
                // pass applies to this draw. Afterwards it is restarted in Deferred mode with the
                // same 1920x1200 scale matrix.
                this.Game.MainSpriteBatch.End();

                Effect effect = this.Game.Content.Load<Effect>(@"Effects\hlsl");

                effect.Parameters[0].SetValue(opacity);
                effect.CurrentTechnique = effect.Techniques["opacity"];

                this.Game.MainSpriteBatch.Begin(
                           SpriteBlendMode.AlphaBlend,
                           SpriteSortMode.Immediate,
                           SaveStateMode.SaveState,
                           Matrix.CreateScale(this.Game.ScreenResolution.Width / 1920f, this.Game.ScreenResolution.Height / 1200f, 1f));

                effect.Begin();
                effect.CurrentTechnique.Passes[0].Begin();
                this.Game.MainSpriteBatch.Draw(this.silhouette, this.Rectangle, this.Tint);

                effect.CurrentTechnique.Passes[0].End();
                effect.End();
                this.Game.MainSpriteBatch.End();

                this.Game.MainSpriteBatch.Begin(
                      SpriteBlendMode.AlphaBlend,
                      SpriteSortMode.Deferred,
                      SaveStateMode.SaveState,
                      Matrix.CreateScale(this.Game.ScreenResolution.Width / 1920f, this.Game.ScreenResolution.Height / 1200f, 1f));

                return;
            }

            // Fade stage two draws the silhouette at full tint, then draws the real texture over
            // it through the effect, so the texture fades in on top of the black shape.
            if (this.fadeTimer < 300)
            {
                this.Game.MainSpriteBatch.Draw(this.silhouette, this.Rectangle, this.Tint);
                this.Game.MainSpriteBatch.End();

                // Opacity rises from 0 to just under 1 across counts 100 to 299; for example, 200
                // gives (200 - 100) / 200 = 0.5.
                float opacity = (this.fadeTimer - 100) / 200f;
                Effect effect = this.Game.Content.Load<Effect>(@"Effects\hlsl");

                effect.Parameters[0].SetValue(opacity);
                effect.CurrentTechnique = effect.Techniques["opacity"];

                this.Game.MainSpriteBatch.Begin(
                           SpriteBlendMode.AlphaBlend,
                           SpriteSortMode.Immediate,
                           SaveStateMode.SaveState,
                           Matrix.CreateScale(this.Game.ScreenResolution.Width / 1920f, this.Game.ScreenResolution.Height / 1200f, 1f));

                effect.Begin();
                effect.CurrentTechnique.Passes[0].Begin();
                this.Game.MainSpriteBatch.Draw(this.Textures2D[0], this.Rectangle, this.Tint);

                effect.CurrentTechnique.Passes[0].End();
                effect.End();
                this.Game.MainSpriteBatch.End();
                this.Game.MainSpriteBatch.Begin(
                      SpriteBlendMode.AlphaBlend,
                      SpriteSortMode.Deferred,
                      SaveStateMode.SaveState,
                     Matrix.CreateScale(this.Game.ScreenResolution.Width / 1920f, this.Game.ScreenResolution.Height / 1200f, 1f));
                return;
            }

            base.Draw();
        }

        public override void Explode()
        {
            // Resetting behaviorCounter to 0 starts the Dying timeline in HandleBossBehavior from
            // zero.
            this.behaviorCounter = 0;
            this.bossBehavior = BossBehavior.Dying;
            this.Speed = 0;
            this.Collidable = false;
            // Every IceBall in the main entity list is queued for removal when the boss dies.
            foreach (Entity entity in this.Game.MainEntityList)
            {
                if (entity is IceBall)
                {
                    this.Game.entitiesToBeRemoved.Add(entity);
                }
            }

            this.Game.CurrentLevel.musicType = MusicType.None;
            // Each ship gains 5000 points and is frozen and made invincible for the death
            // sequence.
            foreach (Ship ship in this.Game.AllShips)
            {
                ship.AddToScore(5000);
                ship.CanMove = false;
                ship.MakeInvincible(true);
            }
        }

        /// <summary>
        /// A blinking ice ball that homes on one randomly chosen ship. It raises the boss's
        /// iceballcount when built and lowers it when it is removed for any reason.
        /// </summary>
        public class IceBall : Enemy
        {
            private int dirCounter;
            private Ship hatedShip;
            private double gameTime;
            private BossFrostbyte boss;
            private int lifetimer;
            public IceBall(StarFieldGame game, Point position, BossFrostbyte boss)
                : base(game, game.contentHandler.IceBall, position, -90)
            {
                Random rand = new Random();
                // Next's upper bound is exclusive, so with 3 players the result is 1, 2 or 3, and
                // it maps to ship, ship2 or ship3.
                int playerNum = rand.Next(1, this.Game.NumPlayers + 1);
                this.Speed = 3.5f;

                if (playerNum == 1)
                {
                    this.hatedShip = this.Game.ship;
                }
                else if (playerNum == 2)
                {
                    this.hatedShip = this.Game.ship2;
                }
                else if (playerNum == 3)
                {
                    this.hatedShip = this.Game.ship3;
                }
                else if (playerNum == 4)
                {
                    this.hatedShip = this.Game.ship4;
                }

                this.dirCounter = 0;
                this.CollidesWithBullets = false;
                this.boss = boss;
                this.lifetimer = 0;
                boss.iceballcount++;
            }

            public override void Update(GameTime gameTime)
            {
                this.gameTime += gameTime.TotalGameTime.TotalMilliseconds;

                // Flipping alpha between 0 and 255 on every frame makes the ball blink.
                if (this.Tint.A == 0)
                {
                    this.Tint = new Color(this.Tint.R, this.Tint.G, this.Tint.B, (byte)255);
                }
                else
                {
                    this.Tint = new Color(this.Tint.R, this.Tint.G, this.Tint.B, (byte)0);
                }
                // While the target is visible and not flashing, the ball re-aims on every eleventh
                // frame: dirCounter counts from 0 to 10 and then resets.
                if (this.hatedShip.Visible && this.hatedShip.IsFlashing == false)
                {
                    if (this.dirCounter < 10)
                    {
                        this.dirCounter++;
                    }
                    else
                    {
                        this.dirCounter = 0;
                        this.ChangeDirection();
                    }

                    // This speed of 3 replaces the 3.5 set in the constructor from the first frame
                    // on.
                    this.Speed = 3f;
                }
                else
                {
                    // If the target is hidden or flashing, the ball is queued for removal and its
                    // slot is released.
                    this.Game.entitiesToBeRemoved.Add(this);
                    this.boss.iceballcount--;
                }

                // Expiry after 300 frames removes the ball and releases its slot too.
                if (this.lifetimer == 300)
                {
                    this.Game.entitiesToBeRemoved.Add(this);
                    this.boss.iceballcount--;
                }

                this.lifetimer++;
                base.Update(gameTime);
            }

            private void ChangeDirection()
            {
                // Worked example: ball at (100,100), ship at (200,0). Then -(100)/(-100) = 1, so
                // atan gives 45 degrees. When the x values match, the division gives infinity and
                // atan yields ±90.
                double rads = Math.Atan(-(double)(this.Rectangle.Y - this.hatedShip.Rectangle.Y) / (this.Rectangle.X - this.hatedShip.Rectangle.X));
                double degrees = 180 / Math.PI * rads;

                // Atan covers only -90 to 90 degrees, so when the ball is right of the ship, 180
                // is added to turn the heading toward the ship.
                if ((this.Rectangle.X - this.hatedShip.Rectangle.X) > 0)
                {
                    degrees += 180;
                }

                this.Direction = (int)degrees;
            }

            public override void Collide(Entity collidesWith)
            {
                // Collide comes twice a frame for a touching pair, so the slot is released once.
                if (collidesWith is Ship && !this.Game.entitiesToBeRemoved.Contains(this))
                {
                    this.Game.entitiesToBeRemoved.Add(this);
                    this.boss.iceballcount--;
                }
            }
        }

        /// <summary>
        /// The boss's main laser: a tall hidden projectile that destroys any Block it touches and
        /// stays fixed to the boss's main cannon.
        /// </summary>
        public class BigLaser : Projectile
        {
            private BossFrostbyte boss;
            public BigLaser(StarFieldGame game, Point position, BossFrostbyte boss)
                : base(game, game.contentHandler.BigLaser, position, -90)
            {
                // The 107x1000 size makes the beam reach far down from the cannon. It starts
                // hidden, and the boss shows it only during the firing window of each cycle.
                this.Size = new Size(107, 1000);
                this.Visible = false;
                this.boss = boss;
            }

            public override void Collide(Entity collidesWith)
            {
                // A Block the beam touches is exploded, hidden and queued for removal before the
                // base collision handling runs.
                if (collidesWith is Block)
                {
                    Block block = (Block)collidesWith;
                    block.Explode();
                    block.Visible = false;
                    this.Game.entitiesToBeRemoved.Add(block);
                }

                base.Collide(collidesWith);
            }

            public override void Update(GameTime gameTime)
            {
                base.Update(gameTime);

                // The laser runs its own collision check on every update.
                this.Game.CheckForCollisions(new Entity[] { this });

                // The position is set after base.Update, so the beam stays on the cannon whatever
                // the base movement did.
                this.Position = new Point(this.boss.MainCannon.X, this.boss.MainCannon.Y);
            }
        }
    }
}
