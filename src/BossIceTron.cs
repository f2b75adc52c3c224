/*
 * Runs a three-part ice boss fight: a body whose own CanBeDamaged flag stays off, carrying a head
 * and two arms that are separate Enemy objects which the body updates, repositions,
 * collision-checks and draws itself. For 350 updates after creation the body only fades in; after
 * that behaviorCounter drives a timed attack script in HandleBossBehavior, with cannonFiring as a
 * cannon rotation shared by both arm cannons and the head. Both arms must fall before the head
 * accepts damage. The head's death calls Explode, which switches to a Dying script: the screen
 * flashes white, the players are frozen, the win cue plays and the level is cleared for the end
 * screen. The body's tint reddens as the parts' combined health falls.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace StarField
{
    /// <summary>
    /// The body entity; its Position anchors the fixed pixel offsets used to place the head, the
    /// arms and their cannons.
    /// </summary>
    public class BossIceTron : Enemy
    {
        private Head head;
        private ArmRight armRight;
        private ArmLeft armLeft;

        /// <summary>
        /// Alpha for the body tint; it starts at 255 and nothing here changes it.
        /// </summary>
        private byte alpha;

        /// <summary>
        /// Black silhouette drawn for the whole fade-in; the flat texture is layered over it while
        /// fadeTimer runs from 100 to 299.
        /// </summary>
        Texture2D silhouette;
        Texture2D flat;

        /// <summary>
        /// Counts updates during the intro. Draw leaves the fade at 300 but Update only starts the
        /// fight at 350, so for 50 updates the full boss is drawn but not yet collidable.
        /// </summary>
        private int fadeTimer;
        private bool isFighting;
        /// <summary>
        /// Counts updates since fighting began, and Explode resets it to 0 so the same counter
        /// times the death sequence. The attacks key off its remainders, so it must rise by exactly
        /// 1 per update.
        /// </summary>
        private int behaviorCounter;
        private BossBehavior bossBehavior;
        /// <summary>
        /// Next head cannon, 1 to 4. It starts at 1 and every change is an increment wrapped back
        /// to 1 past 4, so GetPointFromCannonNum never reaches its Point.Zero fallback from here.
        /// Arm cannon shots advance it too.
        /// </summary>
        private int cannonFiring;
        /// <summary>
        /// Counts updates since the head's last ten-shot fan; it is used only once both arms are
        /// gone.
        /// </summary>
        private int bulletcounter;

        /// <summary>
        /// Point on the body's horizontal centre, 300 pixels above its bottom edge.
        /// </summary>
        private Point helm
        {
            get { return new Point(Position.X + Size.Width / 2, Rectangle.Bottom - 300); }
        }

        /// <summary>
        /// Shared generator for the spray directions of the ice bullets fired from destroyed arms.
        /// </summary>
        Random rand = new Random();

        public BossIceTron(Game game)
            : base(
                game as StarFieldGame,
                  ((StarFieldGame)game).Content.Load<Texture2D>("Images\\Boss03-Body"),
                  new Point(300, 50),
                  -90)
        {
            // Health scales with player count and is halved above two players: three players give
            // 21000, then 10500. The parts follow the same rule.
            Health = 7000 * Game.NumPlayers;
            if (Game.NumPlayers > 2)
            {
                Health /= 2;
            }
            DestroysWithPlayerCollision = false;
            silhouette = Game.Content.Load<Texture2D>("Images\\Boss03-Black");
            flat = Game.Content.Load<Texture2D>("Images\\Boss03-Flat");
            fadeTimer = 0;
            Collidable = false;
            alpha = 255;
            isFighting = false;
            Collidable = false;
            bossBehavior = BossBehavior.Normal;
            // The fight is won through the head instead of the body; the head's death in Update
            // triggers Explode.
            CanBeDamaged = false;
            // Each part gets a back-reference to this body. The Point.Zero each part starts at is
            // replaced on every Update by an offset from the body.
            head = new Head(Game as StarFieldGame, this);
            head.RedWhenAngry = true;
            armRight = new ArmRight(Game as StarFieldGame, this);
            armRight.RedWhenAngry = true;
            armLeft = new ArmLeft(Game as StarFieldGame, this);
            armLeft.RedWhenAngry = true;
            cannonFiring = 1;
        }

        /// <summary>
        /// Combined remaining health of the head and both arms over their combined initHealth, e.g.
        /// 1750 left of 3500 gives 0.5. Parts with negative health can push it below 0.
        /// </summary>
        private double lifePercent
        {
            get
            {
                return (((double)armLeft.Health + armRight.Health + head.Health) / ((double)head.initHealth + armLeft.initHealth + armRight.initHealth));
            }
        }

        public override void TakeDamage(int damage)
        {
            base.TakeDamage(damage);
        }

        public override void Initialize()
        {
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            // Head damage is unlocked only once both arms are at or below zero health. This is
            // checked on every update, including during the fade-in.
            if (armRight.Health <= 0 && armLeft.Health <= 0)
            {
                head.CanBeDamaged = true;
            }
            // The Dying check makes this fire once, because Explode sets Dying. The body's Health
            // is zeroed along with it.
            if (head.Health <= 0 && bossBehavior != BossBehavior.Dying)
            {
                Health = 0;
                Explode();
            }

            double lifeAsPercent = lifePercent;
            // Clamp so that Convert.ToByte, which throws on values outside 0–255, never sees a
            // negative ratio.
            if (lifePercent < 0)
            {
                lifeAsPercent = 0;
            }

            // Green and blue fall with the parts' health while red stays 255, shifting the body
            // from untinted toward red. At 0.5 life, 127.5 rounds to 128.
            byte tintIce = Convert.ToByte(lifeAsPercent * 255);
            Tint = new Color((byte)255, tintIce, tintIce, alpha);

            // During the intro fadeTimer counts up to 350. On the update where it is already 350
            // the fight starts and the body becomes collidable. behaviorCounter does not advance
            // before then.
            if (!isFighting)
            {
                if (fadeTimer < 350)
                {
                    fadeTimer += 1;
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
                // The behaviour runs before the increment, so its first call sees behaviorCounter
                // 0. The left arm's two attacks and the first head shot therefore fire at once.
                HandleBossBehavior();
                behaviorCounter += 1;
            }

            // Horizontal sway until the boss dies, speed swinging between -0.5 and 0.5 with a
            // period of about 2π·500 ms, roughly 3.1 s.
            if (bossBehavior != BossBehavior.Dying)
            {
                Speed = ((float)Math.Sin(gameTime.TotalGameTime.TotalMilliseconds / 500)) / 2;
            }

            // The parts are placed after the base update, using the body position it leaves.
            base.Update(gameTime);

            // Dead parts are not updated, repositioned, collision-checked or drawn.
            if (head.Health > 0)
            {
                head.Update(gameTime);
            }
            if (armLeft.Health > 0)
            {
                armLeft.Update(gameTime);
            }
            if (armRight.Health > 0)
            {
                armRight.Update(gameTime);
            }

            if (head.Health > 0)
            {
                // Each part sits at a fixed pixel offset from the body's top-left. Its collision
                // rectangle is kept equal to the drawn rectangle before collisions are checked.
                head.Rectangle = new Rectangle((Position.X + 402 - 12), Position.Y + 205 + 12, head.Rectangle.Width, head.Rectangle.Height);
                head.CollisionRectangle = head.Rectangle;
                Game.CheckForCollisions(head);
            }
            if (armRight.Health > 0)
            {
                armRight.Rectangle = new Rectangle((Position.X + 955 - 4), (Position.Y + 300 - 12), armRight.Rectangle.Width, armRight.Rectangle.Height);
                armRight.CollisionRectangle = armRight.Rectangle;
                Game.CheckForCollisions(armRight);
            }
            if (armLeft.Health > 0)
            {
                armLeft.Rectangle = new Rectangle((Position.X + 66), Position.Y + 300 - 12, armLeft.Rectangle.Width, armLeft.Rectangle.Height);
                armLeft.CollisionRectangle = armLeft.Rectangle;
                Game.CheckForCollisions(armLeft);
            }
        }

        /// <summary>
        /// Runs both the attack script and the death sequence from remainders and ranges of
        /// behaviorCounter. In Normal, each arm and the head act independently, so losing a part
        /// changes the pattern without any phase switch.
        /// </summary>
        private void HandleBossBehavior()
        {
            if (bossBehavior == BossBehavior.Normal)
            {
                if (armLeft.Health > 0)
                {
                    // Every 110 updates a large exploding ice bullet leaves the arm's lower right,
                    // heading -90 at speed 5.
                    if (behaviorCounter % 110 == 0)
                    {
                        IceBullet ib = new ExplodingIceBullet(Game as StarFieldGame, new Point(armLeft.Rectangle.Right - 200, armLeft.Rectangle.Bottom - 100), this);
                        ib.Size = new Size(175, 175);
                        ib.ExplosionOffset = new Point(-50, -100);
                        ib.Shooter = this;
                        ib.Speed = 5;
                        ib.Direction = -90;
                        Game.entitiesToBeCreated.Add(ib);
                        Game.SoundHandler.soundBank.PlayCue("ice");
                    }
                    // Every 250 updates the cannon at (101, 55) within the arm fires a shot aimed
                    // at the centre of a randomly picked ship. The shot also advances the head's
                    // cannon rotation.
                    if (behaviorCounter % 250 == 0)
                    {
                        Ship ship = Utility.PickRandomShip(Game) as Ship;
                        int dir = (int)Utility.GetDegreesFromPoints(new Point(armLeft.Position.X + 101, armLeft.Position.Y + 55), new Point(ship.Position.X + ship.Size.Width / 2, ship.Position.Y + ship.Size.Height / 2));
                        Projectile bullet = new Projectile(Game, Game.contentHandler.EnemyBullet, new Point(armLeft.Position.X + 101, armLeft.Position.Y + 55), dir, new Size(24, 24), 6);
                        bullet.Speed = 4.5f;
                        bullet.Shooter = this;
                        cannonFiring += 1;
                        if (cannonFiring > 4)
                        {
                            cannonFiring = 1;
                        }
                        Game.entitiesToBeCreated.Add(bullet);
                        Game.SoundHandler.soundBank.PlayCue("LASER2");
                    }
                }
                else
                {
                    // With the arm gone, its place sprays a plain ice bullet every 10 updates. The
                    // upper bound of rand.Next is exclusive, so directions run from 180 to 269.
                    if (behaviorCounter % 10 == 0)
                    {
                        IceBullet ib = new IceBullet(Game as StarFieldGame, new Point(armLeft.Rectangle.Right - 50, armLeft.Rectangle.Top + 150));
                        ib.Speed = 7;
                        ib.Direction = rand.Next(180, 270);
                        Game.entitiesToBeCreated.Add(ib);
                    }
                }

                if (armRight.Health > 0)
                {
                    // The +62 shift staggers the right arm: it fires at counters 48, 158, 268,
                    // which is 48 updates after the left arm.
                    if ((behaviorCounter + 62) % 110 == 0)
                    {
                        IceBullet ib = new ExplodingIceBullet(Game as StarFieldGame, new Point(armRight.Rectangle.Right - 200, armRight.Rectangle.Bottom - 100), this);
                        ib.Size = new Size(175, 175);
                        ib.ExplosionOffset = new Point(-50, -100);
                        ib.Shooter = this;
                        ib.Speed = 5;
                        ib.Direction = -90;
                        Game.entitiesToBeCreated.Add(ib);
                        Game.SoundHandler.soundBank.PlayCue("ice");
                    }
                    // The +125 shift puts these shots at 125, 375 and so on, halfway between the
                    // left cannon's shots.
                    if ((behaviorCounter + 125) % 250 == 0)
                    {
                        Ship ship = Utility.PickRandomShip(Game) as Ship;
                        int dir = (int)Utility.GetDegreesFromPoints(new Point(armRight.Position.X + 127, armRight.Position.Y + 55), new Point(ship.Position.X + ship.Size.Width / 2, ship.Position.Y + ship.Size.Height / 2));
                        Projectile bullet = new Projectile(Game, Game.contentHandler.EnemyBullet, new Point(armRight.Position.X + 127, armRight.Position.Y + 55), dir, new Size(24, 24), 6);
                        bullet.Speed = 4.5f;
                        bullet.Shooter = this;
                        cannonFiring += 1;
                        if (cannonFiring > 4)
                        {
                            cannonFiring = 1;
                        }
                        Game.entitiesToBeCreated.Add(bullet);
                        Game.SoundHandler.soundBank.PlayCue("LASER2");
                    }
                }
                else
                {
                    if (behaviorCounter % 10 == 0)
                    {
                        IceBullet ib = new IceBullet(Game as StarFieldGame, new Point(armRight.Rectangle.Right - 150, armRight.Rectangle.Top + 150));
                        ib.Speed = 7;
                        // Directions run from -90 to -1.
                        ib.Direction = rand.Next(-90, 0);
                        Game.entitiesToBeCreated.Add(ib);
                    }
                }

                //MAKE HEAD SHOOT
                if (head.Health > 0)
                {
                    // Every 18 updates the current cannon fires one straight shot; the cannons
                    // cycle 1 to 4 across the head's front.
                    if (behaviorCounter % 18 == 0)
                    {
                        Projectile bullet = new Projectile(Game, Game.contentHandler.EnemyBullet, GetPointFromCannonNum(cannonFiring), -90, new Size(12, 12), 6);
                        bullet.Speed = 5;
                        bullet.Shooter = this;
                        cannonFiring += 1;
                        if (cannonFiring > 4)
                        {
                            cannonFiring = 1;
                        }
                        Game.entitiesToBeCreated.Add(bullet);
                        Game.SoundHandler.soundBank.PlayCue("LASER2");
                    }
                    // Once both arms are gone the head adds a ten-bullet fan at 180, 200, … 360
                    // degrees. The wait 60 - offset shrinks as head health falls: at full health
                    // it fires every 61 calls, at half health (offset 20) every 41, and near zero
                    // every 21.
                    if (armLeft.Health <= 0 && armRight.Health <= 0)
                    {
                        double percentLife = ((double)head.Health / head.initHealth);
                        int offset = 40 - (int)(40 * percentLife);
                        if (bulletcounter >= 60 - offset)
                        {
                            for (int i = 0; i <= 9; i++)
                            {
                                int dir = 180 + i * 20;
                                Projectile bullet = new Projectile(Game, Game.contentHandler.EnemyBullet, new Point(head.Position.X + head.Size.Width / 2, head.Rectangle.Bottom - 100), dir, new Size(16, 16), 6);
                                bullet.Speed = 5;
                                bullet.Shooter = this;
                                Game.entitiesToBeCreated.Add(bullet);
                            }
                            Game.SoundHandler.soundBank.PlayCue("LASER2");
                            bulletcounter = 0;
                        }
                        else
                        {
                            bulletcounter += 1;
                        }
                    }
                }


            }
            else if (bossBehavior == BossBehavior.Dying)
            {
                //Do the explosions and fade to white
                if (behaviorCounter >= 100 && behaviorCounter <= 356)
                {
                    // From death counter 100, the white overlay rises one step per update until it
                    // reaches 255; from 0 that takes 255 updates. Every 10th of those updates
                    // stops the current cue and sets off a double-size explosion at a random point
                    // around the body.
                    if (Game.WhiteScreenAlpha < 255)
                    {
                        Game.WhiteScreenAlpha += 1;
                        if ((behaviorCounter % 10) == 0)
                        {
                            Random r = new Random();
                            Point randomPoint = new Point(r.Next(Rectangle.Left - 50, Rectangle.Right - 100), r.Next(Rectangle.Top - 50, Rectangle.Bottom - 100));
                            Game.SoundHandler.cue.Stop(AudioStopOptions.Immediate);
                            Game.SoundHandler.soundBank.PlayCue("explosion");
                            Explosion ex = new Explosion(Game, randomPoint);
                            ex.Size = new Size(ex.Size.Width * 2, ex.Size.Height * 2);
                            Game.entitiesToBeCreated.Add(ex);
                        }
                    }
                }
                else if (behaviorCounter >= 100)
                {
                    // After counter 356 the body is hidden and the overlay fades back down one
                    // step per update.
                    Visible = false;
                    if (Game.WhiteScreenAlpha > 0)
                    {
                        Game.WhiteScreenAlpha -= 1;
                    }
                }

                //Do the ship images going up the screen
                if (behaviorCounter >= 650)
                {
                    // From 650 on, each ship moves toward the top of the screen by its Speed in
                    // pixels every update. Explode has already disabled the ships' own movement.
                    foreach (Ship s in Game.AllShips)
                    {
                        s.Rectangle = new Rectangle(
                            s.Rectangle.X,
                            (int)(s.Rectangle.Y - s.Speed),
                            s.Rectangle.Width,
                            s.Rectangle.Height
                            );
                    }
                }

                if (behaviorCounter == 650)
                {
                    // The win cue is stored in SoundHandler.cue, the same cue that the explosions
                    // above stop.
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("win");
                    Game.SoundHandler.cue.Play();
                }

                //Show the end level screen
                if (behaviorCounter >= 850)
                {
                    // From 850 on, every non-Star entity is queued for removal and the end-level
                    // screen takes over.
                    foreach (Entity e in Game.MainEntityList)
                    {
                        if (!(e is Star))
                        {
                            Game.entitiesToBeRemoved.Add(e);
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

        /// <summary>
        /// Until fadeTimer reaches 300 only the fade is drawn. After that the body is drawn, then
        /// the surviving parts, with the head last so it sits on top.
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
                if (armLeft.Health > 0)
                {
                    armLeft.Draw();
                }
                if (armRight.Health > 0)
                {
                    armRight.Draw();
                }
                if (head.Health > 0)
                {
                    head.Draw();
                }
            }
        }

        /// <summary>
        /// The fade has two stages. Before 100 the silhouette alone is drawn with fade value
        /// fadeTimer / 50 (0 to 1.98). From 100 to 299 the plain silhouette is drawn and the flat
        /// texture is layered over it with fade value (fadeTimer - 100) / 200 (0 to 0.995).
        /// </summary>
        private void HandleFade()
        {
            if (fadeTimer < 100)
            {
                float fadeVal = fadeTimer / 50f;

                // The shared batch is ended and reopened in Immediate mode so the effect pass
                // applies to this one draw. It is then reopened Deferred, with the same 1920×1200
                // scaling, for the draws that follow.
                Game.MainSpriteBatch.End();
                Effect effect = Game.Content.Load<Effect>("Effects\\hlsl");
                // The fade value goes into the effect's first parameter, and the opacity technique
                // is selected.
                effect.Parameters[0].SetValue(fadeVal);
                effect.CurrentTechnique = effect.Techniques["opacity"];
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState, Matrix.CreateScale(Game.ScreenResolution.Width / 1920f, Game.ScreenResolution.Height / 1200f, 1));
                effect.Begin();
                effect.CurrentTechnique.Passes[0].Begin();
                Game.MainSpriteBatch.Draw(
                    silhouette,
                    new Rectangle(
                        Position.X,
                        Position.Y,
                        silhouette.Width,
                        silhouette.Height),
                    Tint);
                effect.CurrentTechnique.Passes[0].End();
                effect.End();
                Game.MainSpriteBatch.End();
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState, Matrix.CreateScale(Game.ScreenResolution.Width / 1920f, Game.ScreenResolution.Height / 1200f, 1));
            }
            else if (fadeTimer < 300)
            {
                Game.MainSpriteBatch.Draw(
                    silhouette,
                    new Rectangle(
                        Position.X,
                        Position.Y,
                        silhouette.Width,
                        silhouette.Height),
                    Tint);
                // The silhouette is drawn in the existing batch before that batch ends, so the
                // flat image lands on top of it.
                Game.MainSpriteBatch.End();

                float fadeVal = (fadeTimer - 100) / 200f;

                Effect effect = Game.Content.Load<Effect>("Effects\\hlsl");
                effect.Parameters[0].SetValue(fadeVal);
                effect.CurrentTechnique = effect.Techniques["opacity"];
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState, Matrix.CreateScale(Game.ScreenResolution.Width / 1920f, Game.ScreenResolution.Height / 1200f, 1));
                effect.Begin();
                effect.CurrentTechnique.Passes[0].Begin();
                Game.MainSpriteBatch.Draw(
                    flat,
                    new Rectangle(
                        Position.X,
                        Position.Y,
                        flat.Width,
                        flat.Height),
                    Tint);
                effect.CurrentTechnique.Passes[0].End();
                effect.End();
                Game.MainSpriteBatch.End();
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState, Matrix.CreateScale(Game.ScreenResolution.Width / 1920f, Game.ScreenResolution.Height / 1200f, 1));
            }
            else
            {
                base.Draw();
            }
        }

        /// <summary>
        /// Starts the death sequence. Resetting behaviorCounter restarts the timings of the Dying
        /// branch. Speed 0 plus the skipped sway keep the body still. Every ship gets 4000 points
        /// and is frozen and made invincible for the ending.
        /// </summary>
        public override void Explode()
        {
            behaviorCounter = 0;
            bossBehavior = BossBehavior.Dying;
            Speed = 0;
            Collidable = false;
            Game.CurrentLevel.musicType = MusicType.None;
            foreach (Ship s in Game.AllShips)
            {
                s.AddToScore(4000);
                s.CanMove = false;
                s.MakeInvincible(true);
            }
        }

        /// <summary>
        /// Muzzle points spaced across the head, all 410 pixels below its top-left; any number
        /// outside 1 to 4 gives Point.Zero.
        /// </summary>
        private Point GetPointFromCannonNum(int cannonNum)
        {
            if (cannonNum == 1)
            {
                return new Point(head.Position.X + 157, head.Position.Y + 410);
            }
            else if (cannonNum == 2)
            {
                return new Point(head.Position.X + 210, head.Position.Y + 410);
            }
            else if (cannonNum == 3)
            {
                return new Point(head.Position.X + 264, head.Position.Y + 410);
            }
            else if (cannonNum == 4)
            {
                return new Point(head.Position.X + 312, head.Position.Y + 410);
            }
            return Point.Zero;
        }

        /// <summary>
        /// Normal covers the fight; Dying covers the scripted ending after Explode.
        /// </summary>
        private enum BossBehavior { Normal, Dying }

        /// <summary>
        /// The head has 1500 health per player, halved above two players. Its damage flag is set
        /// back to false at the end of construction, and only the body's Update turns it on once
        /// both arms are destroyed.
        /// </summary>
        public class Head : Enemy
        {
            public BossIceTron boss;

            public Head(StarFieldGame game, BossIceTron boss) : base(
                game,
                game.Content.Load<Texture2D>("Images\\Boss03-Head"),
                Point.Zero,
                -90)
            {
                this.boss = boss;
                Collidable = true;
                CanBeDamaged = true;
                Health = 1500 * Game.NumPlayers;
                if (Game.NumPlayers > 2)
                {
                    Health /= 2;
                }
                CanBeDamaged = false;
                DestroysWithPlayerCollision = false;
                PolygonCollision = true;
            }

            public override void Update(GameTime gameTime)
            {
                base.Update(gameTime);
            }
        }

        /// <summary>
        /// The right arm has 1000 health per player, halved above two players, and can be damaged
        /// from the start.
        /// </summary>
        public class ArmRight : Enemy
        {
            public BossIceTron boss;

            public ArmRight(StarFieldGame game, BossIceTron boss)
                : base(
                game,
                game.Content.Load<Texture2D>("Images\\Boss03-ArmRight"),
                Point.Zero,
                -90)
            {
                this.boss = boss;
                Collidable = true;
                CanBeDamaged = true;
                Health = 1000 * Game.NumPlayers;
                if (Game.NumPlayers > 2)
                {
                    Health /= 2;
                }
                DestroysWithPlayerCollision = false;
                PolygonCollision = true;
            }

            public override void Update(GameTime gameTime)
            {
                base.Update(gameTime);
            }
        }

        /// <summary>
        /// The left arm is built like the right one but uses its own texture.
        /// </summary>
        public class ArmLeft : Enemy
        {
            public BossIceTron boss;

            public ArmLeft(StarFieldGame game, BossIceTron boss)
                : base(
                game,
                game.Content.Load<Texture2D>("Images\\Boss03-ArmLeft"),
                Point.Zero,
                -90)
            {
                this.boss = boss;
                Collidable = true;
                CanBeDamaged = true;
                Health = 1000 * Game.NumPlayers;
                if (Game.NumPlayers > 2)
                {
                    Health /= 2;
                }
                DestroysWithPlayerCollision = false;
                PolygonCollision = true;
            }

            public override void Update(GameTime gameTime)
            {
                base.Update(gameTime);
            }
        }

        /// <summary>
        /// Large ice bullet with 60 health that bursts into eight asteroid fragments when it
        /// explodes.
        /// </summary>
        private class ExplodingIceBullet : IceBullet
        {
            private BossIceTron boss;

            public ExplodingIceBullet(StarFieldGame game, Point position, BossIceTron boss)
                : base(game, position)
            {
                this.boss = boss;
                this.Health = 60;
            }

            public override void Explode()
            {
                // The burst starts at the bullet's bottom centre; at the boss's 175×175 size that
                // is 87 right and 175 down from its top-left. Eight fragments leave at 45-degree
                // steps with size 24 and speed 5, credited to the boss, before the normal
                // explosion.
                Point center = new Point(Position.X + Size.Width / 2, Position.Y + Size.Height);
                Projectile p1 = new Projectile(Game, Game.contentHandler.IceAsteroid3, center, 0);
                Projectile p2 = new Projectile(Game, Game.contentHandler.IceAsteroid3, center, 45);
                Projectile p3 = new Projectile(Game, Game.contentHandler.IceAsteroid3, center, 90);
                Projectile p4 = new Projectile(Game, Game.contentHandler.IceAsteroid3, center, 135);
                Projectile p5 = new Projectile(Game, Game.contentHandler.IceAsteroid3, center, 180);
                Projectile p6 = new Projectile(Game, Game.contentHandler.IceAsteroid3, center, 225);
                Projectile p7 = new Projectile(Game, Game.contentHandler.IceAsteroid3, center, 270);
                Projectile p8 = new Projectile(Game, Game.contentHandler.IceAsteroid3, center, 315);
                p1.Size = p2.Size = p3.Size = p4.Size = p5.Size = p6.Size = p7.Size = p8.Size = new Size(24, 24);
                p1.Shooter = p2.Shooter = p3.Shooter = p4.Shooter = p5.Shooter = p6.Shooter = p7.Shooter = p8.Shooter = boss;
                p1.Speed = p2.Speed = p3.Speed = p4.Speed = p5.Speed = p6.Speed = p7.Speed = p8.Speed = 5;
                Game.entitiesToBeCreated.Add(p1);
                Game.entitiesToBeCreated.Add(p2);
                Game.entitiesToBeCreated.Add(p3);
                Game.entitiesToBeCreated.Add(p4);
                Game.entitiesToBeCreated.Add(p5);
                Game.entitiesToBeCreated.Add(p6);
                Game.entitiesToBeCreated.Add(p7);
                Game.entitiesToBeCreated.Add(p8);
                base.Explode();
            }
        }
    }
}
