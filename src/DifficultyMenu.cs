/*
 * Runs a three-option difficulty menu. LoadContent builds the easy, normal and hard text entities,
 * centred horizontally at heights 450, 600 and 750, and selects Normal. The SelectedChoice setter
 * re-tints all three, so LoadContent must run before any selection. ChoiceUp and ChoiceDown wrap
 * through 1 to 3, Show puts the entities in the main list, and ChoiceSelect hides the menu and
 * starts the game.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace StarField
{
    public class DifficultyMenu : StarFieldGameComponent
    {
        private bool isActive; //Whether the menu is currently displayed or not.

        public Entity Easy;
        public Entity Normal;
        public Entity Hard;

        /// <summary>
        /// Gets or sets whether the menu is currently active/visible.
        /// </summary>
        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        /// <summary>
        /// Constructor. Takes as a parameter the game starting this menu.
        /// </summary>
        public DifficultyMenu(Game game)
            : base(game)
        {
            isActive = false;
        }

        int selectedChoice;
        public int SelectedChoice
        {
            get { return selectedChoice; }
            // Everything resets to white first; a value outside 1 to 3 leaves all three white but
            // is still stored.
            set
            {
                Easy.Tint = Color.White;
                Normal.Tint = Color.White;
                Hard.Tint = Color.White;

                if (value == 1)
                {
                    Easy.Tint = Color.Yellow;
                }
                else if (value == 2)
                {
                    Normal.Tint = Color.Yellow;
                }
                else if (value == 3)
                {
                    Hard.Tint = Color.Yellow;
                }

                selectedChoice = value;
            }
        }

        public void LoadContent()
        {
            var easyText = Game.Content.Load<Texture2D>(@"Images\Text\easy");
            var normalText = Game.Content.Load<Texture2D>(@"Images\Text\normal");
            var hardText = Game.Content.Load<Texture2D>(@"Images\Text\hard");

            // Centres each text: on a 1920-wide screen a 300-wide texture gets X 960 - 150 = 810.
            Easy = new Entity(Game, easyText, new Point(Game.Resolution.Width / 2 - easyText.Width / 2, 450));
            Normal = new Entity(Game, normalText, new Point(Game.Resolution.Width / 2 - normalText.Width / 2, 600));
            Hard = new Entity(Game, hardText, new Point(Game.Resolution.Width / 2 - hardText.Width / 2, 750));

            SelectedChoice = 2;
        }

        public void ChoiceDown()
        {
            Game.SoundHandler.soundBank.PlayCue("BEEP");
            // Moving down from 3 wraps to 1.
            if (selectedChoice == 3)
            {
                SelectedChoice = 1;
            }
            else
            {
                SelectedChoice += 1;
            }
        }

        public void ChoiceUp()
        {
            Game.SoundHandler.soundBank.PlayCue("BEEP");
            // Moving up from 1 wraps to 3.
            if (selectedChoice == 1)
            {
                SelectedChoice = 3;
            }
            else
            {
                SelectedChoice -= 1;
            }
        }

        public void ChoiceSelect()
        {
            Game.SoundHandler.soundBank.PlayCue("BEEP");
            // Hide runs before StartGame, so the menu music is stopped, the star field
            // re-initialised and the entities removed before play begins.
            Hide();
            Game.StartGame();
        }

        /// <summary>
        /// Shows the difficulty menu.
        /// </summary>
        public void Show()
        {
            Game.SoundHandler.soundBank.PlayCue("BEEP");
            isActive = true;

            //Add difficulty menu entities to game
            Game.MainEntityList.Add(Easy);
            Game.MainEntityList.Add(Normal);
            Game.MainEntityList.Add(Hard);
        }

        /// <summary>
        /// Hides the difficulty menu.
        /// </summary>
        public void Hide()
        {
            Game.SoundHandler.cue.Stop(Microsoft.Xna.Framework.Audio.AudioStopOptions.Immediate);
            Game.starField.Initialize();
            Game.MainEntityList.Remove(Easy);
            Game.MainEntityList.Remove(Normal);
            Game.MainEntityList.Remove(Hard);

            isActive = false;
        }
    }
}
