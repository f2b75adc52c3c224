/*
 * Shows the full-screen title image and a PRESS START prompt while keeping the title cue playing.
 * Update steps startAlpha, which Draw uses as the prompt's blue channel.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace StarField
{
    public class TitleScreen : StarFieldGameComponent
    {
        Entity mainscreen;
        SpriteFont sf;
        byte startAlpha;
        bool startfadingyellow;
        bool musicStarted;

        public TitleScreen(StarFieldGame game) : base(game)
        {
            // Covers the whole 1920x1200 layout from the origin.
            mainscreen = new Entity(Game, Game.Content.Load<Texture2D>("Images\\TitleScreen"), Point.Zero, new Size(1920, 1200));
            startAlpha = 255;
            startfadingyellow = true;
            sf = Game.Content.Load<SpriteFont>("Fonts\\SpriteFont3");
        }

        public override void Update(GameTime gameTime)
        {
            // Starts the title cue on the first update only.
            if (!musicStarted)
            {
                Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("title");
                Game.SoundHandler.cue.Play();
                musicStarted = true;
            }
            if (musicStarted && !Game.SoundHandler.cue.IsPlaying)
            {
                // A finished cue cannot be played again, so a new one is fetched.
                Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("title");
                Game.SoundHandler.cue.Play();
            }

            // startAlpha steps by 5 between 255 and 0. Since 255 is a multiple of 5 it lands on
            // both ends exactly and the byte never wraps, giving a 51-frame fade each way.
            if (startfadingyellow)
            {
                if (startAlpha > 0)
                {
                    startAlpha -= 5;
                }
                else
                {
                    startfadingyellow = false;
                }
            }
            else if (!startfadingyellow)
            {
                if (startAlpha < 255)
                {
                    startAlpha += 5;
                }
                else
                {
                    startfadingyellow = true;
                }
            }

            base.Update(gameTime);
        }

        public void Draw()
        {

            mainscreen.Draw();

            // With startAlpha as the blue channel, the prompt pulses between white at 255 and
            // yellow at 0.
            Game.MainSpriteBatch.DrawString(sf, "PRESS START", new Vector2(560, 1000), new Color(255, 255, startAlpha));
        }
    }
}
