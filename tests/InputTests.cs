/*
 * Starts a one-player game and checks two keys in play: Left fires a three-bullet spread and Up
 * switches player one's invincibility on and off.
 */
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace StarField.Tests
{
    public class InputTests
    {
        [Fact]
        public void LeftFiresTheSpreadAndUpTogglesInvincibility()
        {
            using (Play play = new Play())
            {
                play.Until(() => play.Game.GameState == GameState.Title, 100000);
                play.Press(Keys.Enter);
                play.Press(Keys.Enter);
                play.Press(Keys.Enter);
                StarFieldGame game = play.Game;
                play.Frames(30);

                // Only player one's bullets are counted, so bullets from other shooters do not
                // change the count.
                int bullets = game.MainEntityList.OfType<Bullet>().Count(b => b.Shooter == game.ship);
                play.Frames(1, Keys.Left);
                Assert.Equal(bullets + 3, game.MainEntityList.OfType<Bullet>().Count(b => b.Shooter == game.ship));

                int lives = game.lives1;
                play.Frames(1, Keys.Up);
                Assert.True(game.ship.IsInvincible);
                // While invincible, a hit costs no life and leaves the ship alive.
                game.ship.TakeDamage();
                Assert.Equal(lives, game.lives1);
                Assert.True(game.ship.IsAlive);
                // Up is let go for a frame, as Press does, before the second press turns
                // invincibility off.
                play.Frames(1);
                play.Frames(1, Keys.Up);
                Assert.False(game.ship.IsInvincible);
            }
        }
    }
}
