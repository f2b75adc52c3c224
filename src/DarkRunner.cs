/*
 * An IceRunner variant with a different texture that fires DarkBullets from its large volley. It
 * keeps the base firing timers, the small side volley and the three large-shot positions, and
 * changes only the bullet type.
 */
namespace StarField
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public class DarkRunner : IceRunner
    {
        public DarkRunner(StarFieldGame game, Point position)
            : base(game, position)
        {
            // The texture array set by the IceRunner base constructor is replaced after it runs.
            this.Textures2D = new Texture2D[] { Game.contentHandler.DarkRunner };
        }

        public override void FireLarge()
        {
            Point left = new Point(this.Position.X + 68 - 16, this.Position.Y + 333);
            Point right = new Point(this.Position.X + 183 - 16, this.Position.Y + 333);
            Point center = new Point(this.Position.X + this.Size.Width / 2 - 24, this.Rectangle.Bottom);
            DarkBullet leftBullet = new DarkBullet(this.Game, left);
            DarkBullet rightBullet = new DarkBullet(this.Game, right);
            DarkBullet centerBullet = new DarkBullet(this.Game, center);
            centerBullet.Size = new Size(42, 42);

            this.Game.entitiesToBeCreated.Add(leftBullet);
            this.Game.entitiesToBeCreated.Add(rightBullet);
            this.Game.entitiesToBeCreated.Add(centerBullet);

            Game.SoundHandler.soundBank.PlayCue("ice");
        }
    }
}
