/*
 * Models a player's ship. Score, lives and one-up progress live on the game object in per-player
 * slots chosen by PlayerIndex. Each Update runs in a fixed order: freeze countdown, autopilot step
 * toward a target, held-fire timer, flash blinking, glow toggling, then the respawn countdown
 * after death. Flashing turns on invincibility, and Collide ignores everything while the ship
 * flashes. TakeDamage removes a life and hides the ship, and Revive later brings it back flashing
 * for 3000 ms. While the glow is on, Draw wraps the base draw in a restarted sprite batch using an
 * HLSL effect.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using StarField;


namespace StarField
{
    public class Ship : Entity
    {
        /// <summary>
        /// Tint given to the explosion left on death; it is White until Player is set to one of the
        /// four indices.
        /// </summary>
        Color explodeColor;
        Point startingPosition;
        int health;
        
        #region properties and fields
        //accessor methods
        public StarFieldGame Game 
        {
            get { return base.Game;}
        
        }

        public Point StartingPosition
        {
            get { return startingPosition; }
            set { startingPosition = value; }
        }

        public int Health
        {
            get {return health;}
            set { health = value; }
        }

        /// <summary>
        /// Points gathered toward the next extra life, stored on the game per player. Any index
        /// other than One to Three maps to the fourth slot, and Lives and Score follow the same
        /// rule.
        /// </summary>
        private int oneUpCounter
        {
            get
            {
                if (player == PlayerIndex.One) return Game.oneupcounter1;
                if (player == PlayerIndex.Two) return Game.oneupcounter2;
                if (player == PlayerIndex.Three) return Game.oneupcounter3;
                return Game.oneupcounter4;
            }
            set
            {
                if (player == PlayerIndex.One) Game.oneupcounter1 = value;
                else if (player == PlayerIndex.Two) Game.oneupcounter2 = value;
                else if (player == PlayerIndex.Three) Game.oneupcounter3 = value;
                else Game.oneupcounter4 = value;
            }
        }

        public int lastscorelifegiven;
        public int Lives
        {
            get
            {
                if (player == PlayerIndex.One) return Game.lives1;
                if (player == PlayerIndex.Two) return Game.lives2;
                if (player == PlayerIndex.Three) return Game.lives3;
                return Game.lives4;
            }
            set
            {
                if (player == PlayerIndex.One) Game.lives1 = value;
                else if (player == PlayerIndex.Two) Game.lives2 = value;
                else if (player == PlayerIndex.Three) Game.lives3 = value;
                else Game.lives4 = value;
            }
        }

        public int Score
        {
            get
            {
                if (player == PlayerIndex.One) return Game.score1;
                if (player == PlayerIndex.Two) return Game.score2;
                if (player == PlayerIndex.Three) return Game.score3;
                return Game.score4;
            }
            set
            {
                if (player == PlayerIndex.One) Game.score1 = value;
                else if (player == PlayerIndex.Two) Game.score2 = value;
                else if (player == PlayerIndex.Three) Game.score3 = value;
                else Game.score4 = value;
            }
        }
        public int ShotsFired;
        public int ShotsScored;
        /// <summary>
        /// Hit ratio as a percentage, halved and rounded to two places. For example, 15 scored from
        /// 10 fired gives 1.5 * 100 / 2 = 75. A zero in either count returns 0, which also avoids
        /// dividing by zero.
        /// </summary>
        public double Accuracy
        {
            get
            {
                if (ShotsFired == 0 || ShotsScored == 0)
                    return 0;
                double d = (double)ShotsScored / ShotsFired;
                return Math.Round((d *100) /2, 2);
            }
        }

        private bool isAlive;
        private int respawnCounter;
        public bool IsAlive
        {
            get { return isAlive; }
            set { isAlive = value; }
        }

        private bool isInvincible; //used to toggle invinsibility
        public bool IsInvincible
        {
            get { return isInvincible; }
        }

        private PlayerIndex player;
        public PlayerIndex Player
        {
            get { return player; }
            set 
            {
                //set the color of the explosion that they leave behind
                if (value == PlayerIndex.One) explodeColor = Color.DarkTurquoise;
                else if (value == PlayerIndex.Two) explodeColor = Color.Pink;
                else if (value == PlayerIndex.Three) explodeColor = Color.Lime;
                else if (value == PlayerIndex.Four) explodeColor = Color.Gold;

                player = value;
            }
        }
        //player specific colors
        //1: Cyan
        //2: Pink
        //3: Lime
        //4: Yellow
        public int EnemiesKilled;
        bool isFlashing; //used when player [is or wants to be] invinsible to make ship blink
        public bool IsFlashing
        {
            get { return isFlashing; }
            set 
            {
                //if flashing, we should be invincible
                MakeInvincible(value);
                
                //this is used after flashing, to ensure that the ship is visible again
                if (!value) Visible = true;

                isFlashing = value; 
            }
        }

        bool canMove;
        public bool CanMove 
        {
            get { return canMove; }
            set
            {
                //when enabling mobility, the ship should stop using autopilot
                if (value == true)
                {
                    autoPilot = false;
                    autoPilotPoint = Point.Zero;
                }
                    
                canMove = value; 
            }
        }

        int flashCounter;
        /// <summary>
        /// Updates between visibility toggles while flashing. It is set to 0 in init and not
        /// changed here, so a flashing ship toggles Visible on every update.
        /// </summary>
        int flashFrequency;
        /// <summary>
        /// Both are in milliseconds of game time; the counter grows by elapsed time in Update until
        /// it reaches flashDuration.
        /// </summary>
        double flashDurationCounter;
        double flashDuration;
        bool autoPilot;
        Point autoPilotPoint;

        int glowCounter;
        /// <summary>
        /// Number of glow toggles left in a burst; any nonzero value means glowing. Glow sets it to
        /// 100 and Update drops it back to 0.
        /// </summary>
        int glowFrequency;
        bool glowOn;
        public bool IsGlowing { get { return glowFrequency > 0; } }

        /// <summary>
        /// Updates left frozen, set to 100 by an IceBall hit in Collide.
        /// </summary>
        int freezeTimer;

        bool shooting;
        /// <summary>
        /// Updates since the last held-fire shot.
        /// </summary>
        int shootingtimer;
        #endregion

        #region initialization
        Effect fx;

        public Ship(Game game, Point position)
            : base(game, ((StarFieldGame)game).contentHandler.Ship, position, new Size(81, 58))
        {
            init((int)Speed);
        }

        public Ship(Game game, Point position, Texture2D texture)
            : base(game, texture, position, new Size(81, 58))
        {
            init((int)Speed);
        }

        private void init(int speed)
        {
            //initialize the effect
            fx = Game.Content.Load<Effect>(@"Effects\hlsl");
            
            // Ships start flashing and therefore invincible; with flashDuration 0 this
            // ends on the first update.
            IsFlashing = true;
            Speed = 10;
            isAlive = true;
            isInvincible = false;
            explodeColor = Color.White;

            //set collision rect
            int w = Rectangle.Width / 2;
            int h = Rectangle.Height / 2;
            // The collision box is half the sprite's width and height, centered on it. For 81x58
            // that gives a 40x29 box offset by (20, 14), which matches collisionRectangleOffset.
            CollisionRectangle = new Rectangle(Rectangle.X + w / 2, Rectangle.Y + h / 2, w, h);
            collisionRectangleOffset = new Point(Rectangle.Width / 4, Rectangle.Height / 4);

            flashCounter = 0;
            flashFrequency = 0;
            glowFrequency = 0;
            glowCounter = 0;
            flashDurationCounter = 0;
            flashDuration = 0;

            respawnCounter = 0;

            canMove = true;
            autoPilot = false;

            ShotsFired = 0;

            PolygonCollision = true;
            EnemiesKilled = 0;
        }

        public override void Initialize()
        {
            base.Initialize();
        }

        #endregion

        #region update/draw
        public override void Update(GameTime gameTime)
        {
            //Freeze
            if (freezeTimer > 0)
            {
                // Going through CanMove rather than the field means the last tick, at freezeTimer
                // 1, also cancels any autopilot when it sets CanMove back to true. A freeze of 100
                // lasts 100 updates.
                CanMove = false;
                Tint = Color.Cyan;
                if (freezeTimer == 1)
                {
                    Tint = Color.White;
                    CanMove = true;
                }
                freezeTimer--;
                
            }

            //autopilot!
            if (autoPilot)
            {
                //if we haven't arrived to the destination quite yet
                if (Position.X != autoPilotPoint.X || Position.Y != autoPilotPoint.Y)
                {
                    // Degrees from screen position to the target, with Y negated so up is
                    // positive; adding 180 covers targets to the left, since atan only returns -90
                    // to 90, and targets straight above or below, where the division by zero gives
                    // atan the opposite sign.
                    double angle = 57.2957795 * (Math.Atan(-1.0 * (Rectangle.Y - autoPilotPoint.Y) / (Rectangle.X - autoPilotPoint.X)));
                    if (Rectangle.X - autoPilotPoint.X >= 0)
                    {
                        angle += 180;
                    }

                    //then get closer
                    if (Position.X < autoPilotPoint.X)
                    {
                        // Each axis snaps to the target when the next step would pass it, so the
                        // ship lands exactly on autoPilotPoint and the arrival branch can fire.
                        // For a target 30 right and 40 below, the angle is -53.13 degrees, so X
                        // moves by cos * 10 = 6 and Y by 8 at Speed 10. Y subtracts the sine
                        // because the angle was taken with Y negated.
                        if (Position.X + (Math.Cos(angle * (Math.PI / 180))) * Speed > autoPilotPoint.X) X = autoPilotPoint.X;
                        else X += (Math.Cos(angle * (Math.PI / 180))) * Speed;
                    }
                    else if (Position.X > autoPilotPoint.X)
                    {
                        if (Position.X + (Math.Cos(angle * (Math.PI / 180))) * Speed < autoPilotPoint.X) X = autoPilotPoint.X;
                        else X += (Math.Cos(angle * (Math.PI / 180))) * Speed;

                    }

                    if (Position.Y < autoPilotPoint.Y)
                    {
                        if (Position.Y - (Math.Sin(angle * (Math.PI / 180))) * Speed > autoPilotPoint.Y) Y = autoPilotPoint.Y;
                        else Y -= (Math.Sin(angle * (Math.PI / 180))) * Speed;
                    }
                    else if (Position.Y > autoPilotPoint.Y)
                    {
                        if (Position.Y - (Math.Sin(angle * (Math.PI / 180))) * Speed < autoPilotPoint.Y) Y = autoPilotPoint.Y;
                        else Y += -1 * (Math.Sin(angle * (Math.PI / 180))) * Speed;
                    }
                }
                //if we arrived - turn off autopilot!
                else
                {
                    autoPilot = false;
                    autoPilotPoint = Point.Zero;
                }
            }

            // Held fire needs the ship alive and able to move, so a frozen ship or one sent by
            // MoveToSpot does not auto-fire. From a reset timer, a shot goes out on every 11th
            // update.
            if (shooting && isAlive && canMove)
            {
                if (shootingtimer < 10)
                {
                    shootingtimer++;
                }
                else
                {
                    FireBullet();
                    shootingtimer = 0;
                }
            }

            //when we're flashing, the ship will become visible and invisible
            //after [flashDurFreq] milliseconds, the ship will stop flashing and become solid
            if (isFlashing)
            {
                //when not done flashing (still flashing)
                if (flashDurationCounter < flashDuration)
                {
                    if (flashCounter < flashFrequency)
                    {
                        flashCounter++;
                    }
                    else
                    {
                        flashCounter = 0;
                        Visible = !Visible;
                    }
                    // Counting elapsed milliseconds rather than updates makes Flash(3000) last
                    // about three seconds of game time whatever the frame rate.
                    flashDurationCounter += gameTime.ElapsedGameTime.TotalMilliseconds;
                }
                
                //done flashing
                else
                {
                    //reset counters and frequency
                    flashCounter = 0;
                    flashDurationCounter = 0;
                    // Going through the IsFlashing setter also clears invincibility and forces the
                    // ship visible, so a flash never ends with the ship hidden.
                    IsFlashing = false;
                }
            }

            //when the ship is in glow mode, the glow will toggle on and off
            if (IsGlowing)
            {
                // glowOn alternates on each update until glowFrequency toggles have passed, then
                // the burst ends with glowOn off.
                if (glowCounter < glowFrequency)
                {
                    glowOn = !glowOn;
                    glowCounter++;
                }
                else
                {
                    glowCounter = 0;
                    glowOn = false; 
                    glowFrequency = 0; //disable glowing
                }
            }

            //when we're respawning
            if (!IsAlive && Lives > 0)
            {
                if (respawnCounter < 100)
                {
                    respawnCounter++;
                }
                else
                {
                    respawnCounter = 0;
                    Revive();
                }
            }

            base.Update(gameTime);
        }

        /// <summary>
        /// Counts one shot per call even though two bullets are created. The pair sits 30 pixels
        /// apart, 15 to each side of x, and is queued through entitiesToBeCreated.
        /// </summary>
        public void FireBullet()
        {
            int bullets = 0;
            ShotsFired++;
            //count the bullets that belong to this ship already in the game
            foreach (Entity e in Game.MainEntityList)
            {
                //if there is a bullet that exists that belongs to this player
                if ((e is Bullet) && ((Bullet)e).Shooter == this)
                {
                    bullets += 2;
                }
            }

            {
                Bullet bullet = new Bullet(Game);
                Bullet b2 = new Bullet(Game);
                int x = Rectangle.X + Game.ship.Rectangle.Width / 2 - 4;
                int y = Rectangle.Y + 10;
                bullet.X =  x-15;
                bullet.Y = y;

                b2.X = x + 15;
                b2.Y = y;

                //set the owner of this bullet for collision detection
                bullet.Shooter = this;
                b2.Shooter = this;
                

                
                Game.entitiesToBeCreated.Add(bullet);
                
                Game.entitiesToBeCreated.Add(b2);

                Game.SoundHandler.soundBank.PlayCue("LASER2");
            }

        }

        public void StartShooting()
        {
            // Fires at once on press, then Update repeats the shot on its held-fire timer.
            FireBullet();
            shooting = true;
        }

        public void StopShooting()
        {
            shooting = false;
            // Resetting the timer makes the next held volley wait the full interval after its
            // first immediate shot.
            shootingtimer = 0;

        }

        public void Glow()
        {
            // Starts a burst of 100 glow toggles; the glow counter itself is not reset here.
            glowFrequency = 100;
        }

        /// <summary>
        /// Fires three bullets from the same point: the middle one keeps its default direction, and
        /// the side ones get directions 120 and 60. These are registered directly with
        /// RegisterSprite instead of being queued, and ShotsFired is not counted.
        /// </summary>
        public void FireSpread()
        {
            Bullet b1 = new Bullet(Game);
            Bullet b2 = new Bullet(Game);
            Bullet b3 = new Bullet(Game);
            b1.Shooter = this;
            b2.Shooter = this;
            b3.Shooter = this;

            //set the bullet's position to the cross hairs of the ship
            int x1 = Rectangle.X + Game.ship.Rectangle.Width / 2 - 4;
            int y1 = Rectangle.Y + 10;
            b1.X = x1;

            b3.X = x1 + 6;
            b2.X = x1 - 6;
            b3.Y = b2.Y = b1.Y = y1;
            b2.Direction = 120;
            b3.Direction = 60;
            b1.Name = this.Name + "bullet";
            b2.Name = this.Name + "bullet";
            b3.Name = this.Name + "bullet";
            Game.RegisterSprite(b1);
            Game.RegisterSprite(b2);
            Game.RegisterSprite(b3);
            Game.SoundHandler.soundBank.PlayCue("LASER2");

        }

        #endregion

        #region Damage
        /// <summary>
        /// Input is scaled by Speed, so full deflection at Speed 10 moves 10 units. The position is
        /// then clamped so the whole sprite stays inside ScreenBoundary, and Rectangle is rebuilt
        /// from the truncated X and Y.
        /// </summary>
        public void JoystickMove(float x, float y)
        {
            X += x * Speed;
            Y += y * Speed;
            //make sure that the ship keeps moving inside the play area
            if (X < Game.ScreenBoundary.Left)
                X = Game.ScreenBoundary.Left;
            if (X + this.Rectangle.Width > Game.ScreenBoundary.Right)
                X = Game.ScreenBoundary.Right - this.Rectangle.Width;
            if (Y < Game.ScreenBoundary.Top)
                Y = Game.ScreenBoundary.Top;
            if (Y + this.Rectangle.Height > Game.ScreenBoundary.Bottom)
                Y = Game.ScreenBoundary.Bottom - this.Rectangle.Height;
            Rectangle = new Rectangle((int)X, (int)Y, Rectangle.Width, Rectangle.Height);
        }

        //the ship collides with something else - explode
        public void TakeDamage()
        {
            // Lives are reduced directly in the game's per-player fields. The explosion is drawn
            // at twice the ship's width and four times its height, placed 40 left of and 150 above
            // the ship's position.
            if (isAlive && !isInvincible)
            {
                if (player == PlayerIndex.One) Game.lives1--;
                else if (player == PlayerIndex.Two) Game.lives2--;
                else if (player == PlayerIndex.Three) Game.lives3--;
                else if (player == PlayerIndex.Four) Game.lives4--;
                isAlive = false;
                Visible = false;
                Explosion e = new Explosion(Game, Position);
                e.Tint = explodeColor;
                e.Size = new Size(this.Size.Width * 2, this.Size.Height * 4);
                e.Position = new Point(Position.X - 40, Position.Y - 150);
                Game.entitiesToBeCreated.Add(e);
                Game.SoundHandler.soundBank.PlayCue("explosion");
                Game.Vibrate(Player, 0.5f, 50);
            }
        }

        //bring the ship back after respawning, then flash it
        public void Revive()
        {
            // Reviving only acts on a dead ship and always starts a 3000 ms flash, so the player
            // is invincible while it blinks back in.
            if (!IsAlive)
            {
                IsAlive = true;
                Visible = true;
                Flash(3000);
            }
        }
        #endregion
        

        #region Game methods

        public override void Draw()
        {
            if (glowOn)
            {
                // The batch is restarted in Immediate mode so the effect pass started next is
                // active when base.Draw submits the sprite. The matrix scales a 1920x1200 layout
                // to the current screen resolution.
                Game.MainSpriteBatch.End();
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState, Matrix.CreateScale((float)Game.ScreenResolution.Width / 1920, (float)Game.ScreenResolution.Height / 1200, 1));

                fx.CurrentTechnique = fx.Techniques["myEffect"];
                fx.Begin();
                fx.CurrentTechnique.Passes[0].Begin();

            }

            base.Draw();

            if (glowOn)
            {
                fx.CurrentTechnique.Passes[0].End();
                fx.End();

                Game.MainSpriteBatch.End();
                // Restores Deferred mode with the same scale so sprites drawn after the ship
                // render as before.
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState, Matrix.CreateScale((float)Game.ScreenResolution.Width / 1920, (float)Game.ScreenResolution.Height / 1200, 1));
            }
        }

        //completely toggle immunity on the ship
        public void MakeInvincible(bool b)
        {
            isInvincible = b;
        }

        //flash the ship briefly
        public void Flash(int duration)
        {
            IsFlashing = true;
            flashDuration = duration;
        }

        public void AddToOneUpCounter(int amt)
        {
            // The threshold is split across players with integer division: with 2 players it is
            // 5000, so 4800 plus 500 leaves 300 carried over and grants one life. Only one life is
            // granted per call, however large amt is.
            if (oneUpCounter + amt >= 10000/Game.NumPlayers)
            {
                oneUpCounter = oneUpCounter + amt - 10000 / Game.NumPlayers;
                OneUp();
            }
            else oneUpCounter += amt;
        }

        public void AddToScore(int amt)
        {
            // The one-up counter is fed the same amount as the score, so extra lives follow points
            // scored.
            AddToOneUpCounter(amt);
            Score += amt;
        }

        public void OneUp()
        {
            Game.SoundHandler.soundBank.PlayCue("lifeup");
            Lives += 1;
            Glow();
        }

        public override void Collide(Entity collidesWith)
        {
            //check for collision
            if (Collidable && !IsFlashing)
            {
                //if it is a projectile, determine who fired it, and judge accordingly
                if (collidesWith is Projectile)
                {
                    if (collidesWith is BossFrostbyte.IceBall)
                    {
                        // An ice ball freezes the ship for 100 updates instead of costing a life.
                        freezeTimer = 100;
                    }
                    else
                    {
                        Projectile projectile = collidesWith as Projectile;
                        //lets only consider live projectiles
                        if (projectile.Collidable)
                        {
                            //if the enemy has the ability to destroy the player
                            if (projectile is Enemy && ((Enemy)collidesWith).DestroysPlayerWithCollision)
                            {
                                TakeDamage();
                            }
                                //or if the projectile came from an enemy's bullet
                            else if (projectile.Shooter is Enemy)
                            {
                                TakeDamage();
                            }
                        }
                    }
                }
                base.Collide(collidesWith);
            }
        }


        /// <summary>
        /// Writes the fields directly, bypassing the CanMove setter. On arrival, Update turns
        /// autopilot off but leaves canMove false until CanMove is set true, and invincibility
        /// stays on until something such as the end of a flash clears it.
        /// </summary>
        public void MoveToSpot(Point spot)
        {
            autoPilot = true;
            autoPilotPoint = spot;
            canMove = false;
            isInvincible = true;
        }
        #endregion
    }
}
