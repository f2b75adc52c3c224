/*
 * Declares the enumerations shared across the game: asteroid and drone kinds, four movement
 * directions, the screens the game moves between, music choice and player input actions.
 */
using Microsoft.Xna.Framework;


namespace StarField
{
    public enum AsteroidType
    {
        Normal, Ice, Fire
    }

    public enum Direction
    {
        Up, Down, Left, Right
    }

    public enum DroneType
    {
        Yellow, Green, Blue, Red, Ice, Gas, Dark
    }

    public enum GameState
    {
        Intro, Title, Normal, EndLevel, GameOver, Credits
    }

    public enum MusicType
    {
        Normal, Boss, None
    }

    public enum PlayerAction
    {
        Fire, FireSpread, Pause, Invincibility, Up, Down, Left, Right, Start
    }
}
