/*
 * Maps a player and an action to a keyboard key, returning a nullable Keys. The readonly xarcade
 * flag chooses between two fixed layouts, and the lookup is a chain of comparisons on player, then
 * action. Any pair that has no binding falls through to null, so callers must handle a missing
 * key.
 */
namespace StarField
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Input;

    public static class Controls
    {
        /// <summary>
        /// Selects the arcade key layout when true; as declared it is false.
        /// </summary>
        public static readonly bool xarcade = false;

        /// <summary>
        /// Returns null for any player or action without a binding: players three and four, player
        /// two's Start, FireSpread and Invincibility, and the actions the arcade layout leaves out.
        /// </summary>
        public static Keys? GetKeyboardControl(PlayerIndex playerNum, PlayerAction action)
        {
            if (xarcade)
            {
                // Arcade layout: player one moves with the arrow keys, fires with Space and starts
                // with D1, while player two moves with R, F, D and G and fires with Q.
                if (playerNum == PlayerIndex.One)
                {
                    if (action == PlayerAction.Up)
                    {
                        return Keys.Up;
                    }
                    else if (action == PlayerAction.Down)
                    {
                        return Keys.Down;
                    }
                    else if (action == PlayerAction.Left)
                    {
                        return Keys.Left;
                    }
                    else if (action == PlayerAction.Right)
                    {
                        return Keys.Right;
                    }
                    else if (action == PlayerAction.Fire)
                    {
                        return Keys.Space;
                    }
                    else if (action == PlayerAction.Start)
                    {
                        return Keys.D1;
                    }
                }
                else if (playerNum == PlayerIndex.Two)
                {
                    if (action == PlayerAction.Up)
                    {
                        return Keys.R;
                    }
                    else if (action == PlayerAction.Down)
                    {
                        return Keys.F;
                    }
                    else if (action == PlayerAction.Left)
                    {
                        return Keys.D;
                    }
                    else if (action == PlayerAction.Right)
                    {
                        return Keys.G;
                    }
                    else if (action == PlayerAction.Fire)
                    {
                        return Keys.Q;
                    }
                }
            }
            else
            {
                if (!xarcade)
                {
                    // Player one moves with WASD and uses the arrow keys for actions: Down fires,
                    // Left fires the spread and Up triggers invincibility. Enter starts.
                    if (playerNum == PlayerIndex.One)
                    { // WASD
                        if (action == PlayerAction.Up)
                        {
                            return Keys.W;
                        }
                        else if (action == PlayerAction.Down)
                        {
                            return Keys.S;
                        }
                        else if (action == PlayerAction.Left)
                        {
                            return Keys.A;
                        }
                        else if (action == PlayerAction.Right)
                        {
                            return Keys.D;
                        }
                        else if (action == PlayerAction.Fire)
                        {
                            return Keys.Down;
                        }
                        else if (action == PlayerAction.FireSpread)
                        {
                            return Keys.Left;
                        }
                        else if (action == PlayerAction.Invincibility)
                        {
                            return Keys.Up;
                        }
                        else if (action == PlayerAction.Start)
                        {
                            return Keys.Enter;
                        }
                    }
                    else if (playerNum == PlayerIndex.Two) // IJKL
                    {
                        // Player two moves with IJKL and fires with Space; it has no Start,
                        // FireSpread or Invincibility binding.
                        if (action == PlayerAction.Up)
                        {
                            return Keys.I;
                        }
                        else if (action == PlayerAction.Down)
                        {
                            return Keys.K;
                        }
                        else if (action == PlayerAction.Left)
                        {
                            return Keys.J;
                        }
                        else if (action == PlayerAction.Right)
                        {
                            return Keys.L;
                        }
                        else if (action == PlayerAction.Fire)
                        {
                            return Keys.Space;
                        }
                    }
                }
            }

            // Reached when no branch matched the player and action.
            return null;
        }
    }
}
