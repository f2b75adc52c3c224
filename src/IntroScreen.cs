/*
 * Plays the intro. It starts the title-intro music, fades in two images one after the other, shows
 * a third at once, holds, fades all three out, and moves to the title screen once the music cue
 * stops. Update advances one branch of an else-if chain per frame, so each counter or fade must
 * finish before the next begins.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace StarField
{
    public class IntroScreen : StarFieldGameComponent 
    {
        byte alpha1, alpha2, alpha3;
        int timerbetween, starttimer, lasttimer, laststaytimer;
        bool musicstarted, fadingout;
        Entity intro1, intro2, intro3;

        public IntroScreen(StarFieldGame game) : base(game)
        {
            alpha1 = 1;
            alpha2 = 1;
            timerbetween = 0;
            starttimer = 0;
            lasttimer = 0;
            intro1 = new Entity(Game, Game.Content.Load<Texture2D>("Images\\intro01"), new Point(610, 400));
            intro2 = new Entity(Game, Game.Content.Load<Texture2D>("Images\\intro02"), new Point(585, 500));
            intro3 = new Entity(Game, Game.Content.Load<Texture2D>("Images\\intro03"), new Point(860, 600));
            // If the cue cannot be fetched the error is ignored and cue keeps whatever it held
            // before.
            try
            {
                Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("title-intro01");
            }
            catch
            {
                //exceptions. DO NOTHING!
            }
            musicstarted = false;
        }

        public override void Update(GameTime gameTime)
        {
            intro1.Tint = new Color(255, 255, 255, (int)alpha1);
            intro2.Tint = new Color(255, 255, 255, (int)alpha2);
            intro3.Tint = new Color(255, 255, 255, (int)alpha3);
            if (!musicstarted) //in chain of ifs for timing purposes. hard-coded
            {
                musicstarted = true;
                Game.SoundHandler.cue.Play();
            }
            // Timeline in frames: 50 wait, 127 for the first fade-in, 75 pause, 127 for the second
            // fade-in, 100 pause, 50 with the third image shown, then the fade-out.
            if(starttimer < 50) 
            {
                starttimer++;
            }
            else if (alpha1 < 255 && !fadingout)
            {
                // Starting at 1, steps of 2 land exactly on 255 after 127 frames, so the byte
                // never wraps and the alpha1 < 255 test ends the fade.
                alpha1 = (byte)(alpha1 + 2);
            }
            else if (timerbetween < 75) 
            {
                timerbetween++;
            }
            else if (alpha2 < 255 && !fadingout)
            {
                alpha2 = (byte)(alpha2 + 2);
            }
            else if (lasttimer < 100)
            {
                lasttimer++;
            }
            else if (laststaytimer < 50)
            {
                alpha3 = 255;
                laststaytimer++;
            }
            else if (lasttimer >= 50 && !fadingout)
            {
                // lasttimer is already 100 here, so this branch runs once and starts the fade-out.
                fadingout = true;
            }
            else if (alpha1>3 && fadingout)
            {
                alpha1 = (byte)(alpha1 - 4);
                alpha2 = (byte)(alpha2 - 4);
                alpha3 = (byte)(alpha3 - 4);
            }
            else if (!Game.SoundHandler.cue.IsPlaying) //end of ifs
                Game.GameState = GameState.Title;

            base.Update(gameTime);
        }

        public void Draw()
        {
            SpriteFont font1 = Game.Content.Load<SpriteFont>("Fonts\\SpriteFont1");

            intro1.Draw();
            intro2.Draw();
            intro3.Draw();
        }
    }
}
