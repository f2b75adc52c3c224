/*
 * GameComponent whose Game property returns the owning game as StarFieldGame, so entities get
 * typed access to shared game state. The as cast yields null for any other game type.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace StarField
{
    public class StarFieldGameComponent: GameComponent
    {
        public StarFieldGameComponent(Game game)
            : base(game)
        {

        }          
        public StarFieldGame Game
        {
            get{ return (base.Game as StarFieldGame); }
        }
    }
}
