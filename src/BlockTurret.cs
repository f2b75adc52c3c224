/*
 * Extends the block enemy with a turret texture and a frame counter. Each Update ticks the
 * counter, and after FireFrequency ticks Shoot aims an enemy bullet at the nearest ship and queues
 * it in entitiesToBeCreated.
 */
using System;

namespace StarField
{
	public class BlockTurret : Block
	{
		public int FireFrequency;
		private int firecounter;
		public BlockTurret(StarFieldGame game, Microsoft.Xna.Framework.Point position) : base(game, position)
		{
			Textures2D = new Microsoft.Xna.Framework.Graphics.Texture2D[]
			{
				Game.contentHandler.BlockTurret
			};
			CanBeDamaged = false;
			DestroysWithPlayerCollision = false;
			Speed = 3f;
			FireFrequency = 100;
		}
		public override void Update(Microsoft.Xna.Framework.GameTime gameTime)
		{
			if (firecounter < FireFrequency)
			{
				firecounter++;
			}
			else
			{
				firecounter = 0;
				Shoot();
			}
			base.Update(gameTime);
		}
		private void Shoot()
		{
			Ship closestShip = Utility.FindClosestShip(Game, Position);
			// Converts radians to degrees (180/π) and negates Y because screen Y grows downward.
			// Atan covers only ±90°, so targets to the left get 180° added: turret (100,100) and
			// ship (50,150) give 45+180=225.
			double angle = 57.2957795 * (Math.Atan(-(double)(Rectangle.Y - closestShip.Rectangle.Y) / (Rectangle.X - closestShip.Rectangle.X)));
			if (Rectangle.X - closestShip.Rectangle.X > 0)
			{
				angle += 180.0;
			}
			Projectile projectile = new Projectile(Game, Game.contentHandler.EnemyBullet, new Microsoft.Xna.Framework.Point(Rectangle.Width / 2 + Rectangle.X, Rectangle.Height / 2 + Rectangle.Y), (int)angle, new Size(12, 12), 5);
			projectile.Speed = 8f;
			projectile.Shooter = this;
			Game.entitiesToBeCreated.Add(projectile);
			Game.SoundHandler.soundBank.PlayCue("LASER2");
		}
	}
}
