/*
 * Draws and drives the pause menu, a two-line choice with a second confirmation screen for
 * quitting. The bool choice marks the highlighted line, where true is the upper entry (RESUME GAME
 * or NO) and false is the lower one (QUIT GAME or YES). quitmenu selects which screen is shown.
 * ChoiceToggle flips the highlight and MakeSelection acts on it, so Draw only reflects the state
 * those two calls leave behind.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using StarField;


namespace StarField
{
    public class InGameMenu : StarFieldGameComponent
    {
        public Texture2D paused;
        
        public bool choice;
        public bool quitmenu;

        public InGameMenu(StarFieldGame game)
			: base(game)
        {
            choice = true;
            quitmenu = false;
        }


        public void LoadContent()
        {
            paused = Game.Content.Load<Texture2D>("Images\\paused");
            base.Initialize();
        }


        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        public void Draw()
        {
            // If the texture is not loaded yet, this frame loads it instead of drawing, so the
            // menu appears from the next Draw.
            if (paused != null) {
                Game.MainSpriteBatch.Draw(paused, new Rectangle(710, 450, paused.Width, paused.Height), Color.White);

                
                if (!quitmenu)
                {
                    Game.WriteToScreen("RESUME GAME", new Point(860, 575), choice ? Color.Yellow : Color.White);
                    Game.WriteToScreen("QUIT GAME", new Point(870, 625), !choice ? Color.Yellow : Color.White);
                }
                else
                {
                    Game.WriteToScreen("REALLY QUIT?", new Point(845, 550), Color.White);
                    Game.WriteToScreen("NO", new Point(945, 595), choice ? Color.Yellow : Color.White);
                    Game.WriteToScreen("YES", new Point(935, 625), !choice ? Color.Yellow : Color.White);
                }
		    }
            else
            {
                paused = Game.Content.Load<Texture2D>("Images\\paused");
            }
        }


        public void MakeSelection()
        {
            Game.SoundHandler.soundBank.PlayCue("BEEP");

            // This handles three outcomes. A top choice on either screen calls Game.Pause and
            // leaves the confirmation screen. QUIT opens the confirmation screen. YES clears
            // quitmenu and calls Game.Restart.
            if (!quitmenu)
            {
                if (choice)
                {
                    Game.Pause();
                }
                else
                {
                    quitmenu = true;
                }
            }
            else
            {
                if (choice)
                {
                    quitmenu = false;
                    Game.Pause();
                }
                else
                {
                    quitmenu = false;
                    Game.Restart();
                }
            }
            
            // Each selection puts the highlight back on the upper entry, so a new or reopened
            // screen starts on RESUME GAME or NO.
            choice = true;
        }

        public void ChoiceToggle()
        {
            Game.SoundHandler.soundBank.PlayCue("BEEP");
            choice = !choice;
        }
    }
}
