/*
 * Base for enemies: it tracks health, flashes with a shader for a few updates after each hit, can
 * tint redder as health falls, and explodes into an Explosion entity when health reaches zero or
 * when it touches a non-flashing ship. Collide handles hits. A bullet's damage goes through
 * TakeDamage, which starts the flash timer that Update counts down and Draw reads through
 * isDamaging. Explode takes the enemy out of the level's enemy list, queues it on the game's
 * removal list and queues the explosion on the creation list. Recycle puts the enemy back at its
 * starting position with its starting health.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace StarField
{
    public abstract class Enemy: Projectile
    {
        public string KilledByName;
        protected Color ExplodeTint;
        protected int PointsWorth;
        public Effect fx;
        public bool DestroysPlayerWithCollision;
        private int damageInterval;
        private int damageCounter;
        private bool redWhenAngry;
        public bool CollidesWithBullets;
        private Point initPos;
        public int initHealth;
        private bool canBeDamaged;
        private bool destroysWithPlayerCollision;
        private int health;
        private Point explosionOffset;
        public bool RedWhenAngry
        {
            get { return redWhenAngry; }
            set { redWhenAngry = value; }
        }
        public bool CanBeDamaged
        {
            get { return canBeDamaged; }
            set { canBeDamaged = value; }
        }
        public bool DestroysWithPlayerCollision
        {
            get { return destroysWithPlayerCollision; }
            set { destroysWithPlayerCollision = value; }
        }
        public bool isDamaging
        {
            // True from a hit until the counter reaches the interval. After TakeDamage sets the
            // interval to 4, this holds while the counter is 0 to 3, which is four updates.
            get { return damageInterval > 0 && damageCounter < damageInterval; }
        }
        public int Health
        {
            get { return health; }
            set 
            {
                // Setting Health also records it as the starting value that Recycle restores and
                // that the red tint in Update divides by.
                initHealth = value; 
                health = value; 
            }
        }
        public Enemy(Game game, Texture2D texture, Point position, int direction): base(game, texture, position, direction)
        {
            init(game, position);
        }
        /// <summary>
        /// Animated enemies take their size from the first Rounder texture, not from the textures
        /// passed in.
        /// </summary>
        public Enemy(Game game, Texture2D[] textures, Point position, int direction, int animationSpeed)
            : base(game, textures, position, direction, new Size(((StarFieldGame)game).contentHandler.Rounder[0].Width, ((StarFieldGame)game).contentHandler.Rounder[0].Height), animationSpeed)
        {
            init(game, position);
        }
        public Point ExplosionOffset { get { return explosionOffset; } set { explosionOffset = value; } }
        private void init(Game game, Point position)
        {            
            KilledByName = string.Empty;
            destroysWithPlayerCollision = true;
            ExplodeTint = Color.White;
            PointsWorth = 0;
            health = 10;
            initPos = position;
            Collidable = true;
            CollidesWithBullets = true;
            damageInterval = 0;
            DestroysPlayerWithCollision = true;
            damageCounter = 0;
            canBeDamaged = true;
            redWhenAngry = false;
            // Centres the explosion horizontally on the enemy and raises it by three quarters of
            // the height, so a 40x40 enemy gets (-20, -30). It uses the size at this moment, so a
            // size that a subclass constructor sets later does not change it.
            explosionOffset = new Point(-this.Size.Width / 2, -this.Size.Height + (this.Size.Height / 4));
            fx = Game.Content.Load<Effect>(@"Effects\hlsl");            
        }
        public virtual void Explode()
        {
            // Clears behaviours and takes the enemy out of the enemy generator's list. The entity
            // itself and the new explosion are only queued, through entitiesToBeRemoved and
            // entitiesToBeCreated.
            Behavior.ClearBehavior();
            Game.CurrentLevel.EnemyGenerator.enemyList.Remove(this);
            Game.entitiesToBeRemoved.Add(this);

            //build explosion here
            Explosion explode = new Explosion(Game, new Point(Rectangle.X + explosionOffset.X,
                Rectangle.Y + explosionOffset.Y));
            // The explosion is square, twice the integer mean of width and height: a 40x30 enemy
            // gives (70/2)*2 = 70 on each side.
            explode.Size = new Size(2 * ((Size.Width + Size.Height) / 2), 2 * ((Size.Width + Size.Height) / 2)); 
            explode.Tint = ExplodeTint;
            Game.entitiesToBeCreated.Add(explode);

            Game.SoundHandler.soundBank.PlayCue(@"explosion");
        }
        public override void Update(GameTime gameTime)
        {
            //check damage interval to determine if the enemy is flashing
            if (damageInterval > 0 )
            { 
                // When the counter reaches the interval the flash ends. The counter is then
                // incremented once more, but with the interval at zero isDamaging stays false
                // until TakeDamage resets both.
                if(damageCounter >= damageInterval)
                {
                    damageInterval = 0;
                    damageCounter = 0;
                }
                damageCounter++;
            }
            else if (RedWhenAngry)
            {
                // Green and blue fall with the health fraction, so full health is white and lower
                // health is redder. Health 5 of initHealth 10 gives 127.5, which Convert.ToByte
                // rounds to 128.
                byte color = Convert.ToByte(((double)health / initHealth) * 255);
                Tint = new Color(255, color, color);
            }
            
            base.Update(gameTime);
        }
        public virtual void TakeDamage(int damage)
        {
            if (canBeDamaged)
            {
                //half the damage when more than two players are playing
                if (Game.NumPlayers > 2) { damage = damage / 2; }
                // Halving uses integer division, so damage 5 becomes 2 and damage 1 becomes 0,
                // though the sound and flash still happen.
                Game.SoundHandler.soundBank.PlayCue(@"scrape");
                // A hit restarts the four-update flash even if one is running. Health is clamped
                // at zero, so health 3 hit for 5 ends at 0.
                damageInterval = 4;
                damageCounter = 0;
                health -= damage;
                if(health < 0){health = 0;}
            }
        }
        public override void Draw()
        {
            if (isDamaging)
            {
                Game.MainSpriteBatch.End();
                // Immediate sort mode sends each sprite as it is drawn, so the shader pass begun
                // next applies to this enemy. The scale matrix maps the 1920x1200 layout onto the
                // current screen resolution.
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState,
                    Matrix.CreateScale(Game.ScreenResolution.Width / 1920.0f, Game.ScreenResolution.Height / 1200.0f, 1.0f));
                fx.CurrentTechnique = fx.Techniques["myEffect"];                
                fx.Begin();
                fx.CurrentTechnique.Passes[0].Begin();
            }
            else if (this is IceRounder)
            {
                Game.MainSpriteBatch.End();
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState,
                    Matrix.CreateScale(Game.ScreenResolution.Width / 1920.0f, Game.ScreenResolution.Height / 1200.0f, 1.0f));               
                // When not flashing, IceRounder instances are drawn with the brighter technique.
                fx.CurrentTechnique = fx.Techniques["brighter"];
                fx.Begin();
                fx.CurrentTechnique.Passes[0].Begin();
            }
            base.Draw();

            if (isDamaging)
            {
                // The pass and the effect are ended before the batch restarts in Deferred mode.
                // This is the same mode Entity.Draw uses when it restarts the batch.
                fx.CurrentTechnique.Passes[0].End();
                fx.End();
                //flush out current and re-init
                Game.MainSpriteBatch.End();
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState,
                    Matrix.CreateScale(Game.ScreenResolution.Width / 1920.0f, Game.ScreenResolution.Height / 1200.0f, 1.0f));
            }
            else if (this is IceRounder)
            {
                fx.CurrentTechnique.Passes[0].End();
                fx.End();
                //flush out current and re-init
                Game.MainSpriteBatch.End();
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState,
                    Matrix.CreateScale(Game.ScreenResolution.Width / 1920.0f, Game.ScreenResolution.Height / 1200.0f, 1.0f));
            }
        }
        public void Recycle()
        {
            // The rectangle and the X and Y doubles are reset separately. Setting X and Y also
            // moves the collision rectangle by its offset.
            Rectangle = new Rectangle(initPos.X, initPos.Y, Rectangle.Width, Rectangle.Height);
            X = initPos.X;
            Y = initPos.Y;
            health = initHealth;
            damageCounter = 0;
            damageInterval = 0;
            Behavior.ClearBehavior();
            // Health was just set to initHealth, so the enemy leaves MainEntityList whenever its
            // starting health is positive.
            if (health > 0) { Game.MainEntityList.Remove(this); }
        }
        public override void Collide(Entity collidesWith)
        {
            // Dead or non-collidable enemies ignore contacts but still pass them on to
            // Projectile.Collide.
            if (Collidable && health > 0)
            {
                if ((collidesWith is Bullet) && CollidesWithBullets)
                {
                    // The bullet is queued for removal on any contact. Its damage is zeroed after
                    // use, so a later contact before removal applies no damage.
                    Game.entitiesToBeRemoved.Add(collidesWith);
                    if (((Bullet)collidesWith).Damage > 0)
                    {
                        TakeDamage(((Bullet)collidesWith).Damage);
                        ((Bullet)collidesWith).Damage = 0;
                        if (health <= 0)
                        {
                            Explode();
                            Bullet currentBullet = collidesWith as Bullet;
                            // The kill is counted only when a ship fired the bullet. Points go to
                            // whichever of the four ships matches the shooter.
                            if (currentBullet.Shooter is Ship) 
                            { 
                                ((Ship)(currentBullet.Shooter)).EnemiesKilled++; 
                            }
                            if (currentBullet.Shooter == Game.ship){ Game.ship.AddToScore(PointsWorth); }
                            else if (currentBullet.Shooter == Game.ship2){ Game.ship2.AddToScore(PointsWorth); }
                            else if (currentBullet.Shooter == Game.ship3){ Game.ship3.AddToScore(PointsWorth); }
                            else if (currentBullet.Shooter == Game.ship4) { Game.ship4.AddToScore(PointsWorth); }
                        }
                    }
                }
                else if ((collidesWith is Ship) && destroysWithPlayerCollision && !((collidesWith as Ship).IsFlashing))
                {
                    // Contact with a flashing ship is ignored. Otherwise the enemy explodes
                    // without awarding points.
                    Explode();
                }
            }
            base.Collide(collidesWith);
        }
    }
}
