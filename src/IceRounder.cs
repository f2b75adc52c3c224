/*
 * A RedRounder variant tinted cyan that also scatters four small ice projectiles when it explodes.
 * Draw uses the base drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace StarField
{
    public class IceRounder : RedRounder
    {
        Effect effect;

        public IceRounder(StarFieldGame game, Point position)
            : base(game, position)
        {
            Tint = Color.Cyan;
            effect = Game.Content.Load<Effect>("Effects\\hlsl");
        }

        public override void Draw()
        {
            base.Draw();
        }

        public override void Explode()
        {
            // After the base explosion, four 18x18 ice shards at speed 6 leave from half the width
            // across and the full height down from Position, one along each diagonal (45, 135, 225
            // and 315 degrees), with this enemy as shooter.
            base.Explode();
            Projectile p1 = new Projectile(Game, Game.contentHandler.IceAsteroid1, new Point(Position.X + Size.Width / 2, Position.Y + Size.Height
                 ), 45); p1.Size = new Size(18, 18); p1.Speed = 6f; p1.Shooter = this;

            Projectile p2 = new Projectile(Game, Game.contentHandler.IceAsteroid1, new Point(Position.X + Size.Width / 2, Position.Y + Size.Height
                   ), 135); p2.Size = new Size(18, 18);p2.Speed = 6f; p2.Shooter = this;

            Projectile p3 = new Projectile(Game, Game.contentHandler.IceAsteroid1, new Point(Position.X + Size.Width / 2, Position.Y + Size.Height
                   ), 225); p3.Size = new Size(18, 18);p3.Speed = 6f; p3.Shooter = this;

            Projectile p4 = new Projectile(Game, Game.contentHandler.IceAsteroid1, new Point(Position.X + Size.Width / 2, Position.Y + Size.Height
                  ), 315); p4.Size = new Size(18, 18); p4.Speed = 6f; p4.Shooter = this;
            // The shards are queued in entitiesToBeCreated rather than added to the game directly.
            Game.entitiesToBeCreated.Add(p1);
            Game.entitiesToBeCreated.Add(p2);
            Game.entitiesToBeCreated.Add(p3);
            Game.entitiesToBeCreated.Add(p4);
        }
    }
}
