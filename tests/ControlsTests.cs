/*
 * Checks the fixed keyboard map that Controls.GetKeyboardControl returns for each player and
 * action, including the null it gives where a player has no key for an action.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace StarField.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void KeyboardBindingsForPlayersOneAndTwo()
        {
            // Player one steers with W, A, S and D, fires with the Down arrow and starts with
            // Enter.
            Assert.Equal(Keys.W, Controls.GetKeyboardControl(PlayerIndex.One, PlayerAction.Up));
            Assert.Equal(Keys.A, Controls.GetKeyboardControl(PlayerIndex.One, PlayerAction.Left));
            Assert.Equal(Keys.S, Controls.GetKeyboardControl(PlayerIndex.One, PlayerAction.Down));
            Assert.Equal(Keys.D, Controls.GetKeyboardControl(PlayerIndex.One, PlayerAction.Right));
            Assert.Equal(Keys.Down, Controls.GetKeyboardControl(PlayerIndex.One, PlayerAction.Fire));
            Assert.Equal(Keys.Enter, Controls.GetKeyboardControl(PlayerIndex.One, PlayerAction.Start));

            Assert.Equal(Keys.I, Controls.GetKeyboardControl(PlayerIndex.Two, PlayerAction.Up));
            Assert.Equal(Keys.J, Controls.GetKeyboardControl(PlayerIndex.Two, PlayerAction.Left));
            Assert.Equal(Keys.K, Controls.GetKeyboardControl(PlayerIndex.Two, PlayerAction.Down));
            Assert.Equal(Keys.L, Controls.GetKeyboardControl(PlayerIndex.Two, PlayerAction.Right));
            Assert.Equal(Keys.Space, Controls.GetKeyboardControl(PlayerIndex.Two, PlayerAction.Fire));
            // Player two has no Start key; since Assert.Null holds, the method's result can be
            // null rather than a plain Keys value.
            Assert.Null(Controls.GetKeyboardControl(PlayerIndex.Two, PlayerAction.Start));

            // Players three and four have no keyboard keys at all, shown here for one action each.
            Assert.Null(Controls.GetKeyboardControl(PlayerIndex.Three, PlayerAction.Fire));
            Assert.Null(Controls.GetKeyboardControl(PlayerIndex.Four, PlayerAction.Up));
        }
    }
}
