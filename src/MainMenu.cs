/*
 * Runs the player-count menu: four text entities for one to four players plus a logo, centred and
 * highlighted. LoadContent must run first, because the selection setter, Show and Hide all touch
 * the entities it creates. ChoiceUp and ChoiceDown move a wrapping yellow highlight. ChoiceSelect
 * stores the count on the game and hands control to the difficulty menu. Show and Hide add the
 * four choice entities to the game's main entity list and remove them again, setting IsActive to
 * match.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace StarField
{
    public class MainMenu : DrawableGameComponent
    {
        public Entity OnePlayer;
        public Entity TwoPlayer;
        public Entity ThreePlayer;
        public Entity FourPlayer;
        public Entity Logo;
        /// <summary>
        /// Casts with as, so it is null when the component was built with a Game that is not a
        /// StarFieldGame.
        /// </summary>
        public new StarFieldGame Game
        {
            get { return base.Game as StarFieldGame; }
        }
        bool isActive;
        public bool IsActive { get { return isActive; } set { isActive = value; } }

        public MainMenu(Game game) : base(game)
        {
            isActive = false;
        }

        int selectedChoice;
        /// <summary>
        /// The setter turns all four tints white and then the matching one yellow, so values 1 to 4
        /// highlight exactly one entity; any other value is stored with none highlighted. Setting
        /// it before LoadContent throws NullReferenceException.
        /// </summary>
        public int SelectedChoice
        {
            get { return selectedChoice; }
            set 
            {
                OnePlayer.Tint = Color.White;
                TwoPlayer.Tint = Color.White;
                ThreePlayer.Tint = Color.White;
                FourPlayer.Tint = Color.White;

                if (value == 1)
                {
                    OnePlayer.Tint = Color.Yellow;
                }
                else if (value == 2)
                {
                    TwoPlayer.Tint = Color.Yellow;
                }
                else if (value == 3)
                {
                    ThreePlayer.Tint = Color.Yellow;
                }
                else if (value == 4)
                {
                    FourPlayer.Tint = Color.Yellow;
                }
                selectedChoice = value;
            }
        }

        public void LoadContent()
        {
            Texture2D oneP = Game.Content.Load<Texture2D>(@"Images\Text\1player");
            Texture2D twoP = Game.Content.Load<Texture2D>(@"Images\Text\2player");
            Texture2D threeP = Game.Content.Load<Texture2D>(@"Images\Text\3player");
            Texture2D fourP = Game.Content.Load<Texture2D>(@"Images\Text\4player");
            Texture2D logo = Game.Content.Load<Texture2D>(@"Images\Text\logo");

            // Each x centres its texture using integer division: a 1920-pixel-wide resolution and
            // a 400-pixel texture give 960 - 200 = 760. The rows sit 150 pixels apart, starting at
            // y = 350.
            OnePlayer   = new Entity(Game, oneP, new Point(Game.Resolution.Width/2 - oneP.Width / 2, 350));
            TwoPlayer   = new Entity(Game, twoP, new Point(Game.Resolution.Width/2 - twoP.Width / 2, 500));
            ThreePlayer = new Entity(Game, threeP, new Point(Game.Resolution.Width/2 - threeP.Width / 2, 650));
            FourPlayer  = new Entity(Game, fourP, new Point(Game.Resolution.Width/2 - fourP.Width / 2, 800));
            Logo  = new Entity(Game, logo, new Point(Game.Resolution.Width/2 - logo.Width / 2, 150));

            // Set through the property rather than the field, so choice 1 starts out highlighted.
            SelectedChoice = 1;
            base.LoadContent();
        }



        public override void Update(GameTime gameTime)
        {
            
            base.Update(gameTime);
        }
        public override void Draw(GameTime gameTime)
        {
           
            base.Draw(gameTime);
        }

        /// <summary>
        /// Wraps from 4 back to 1; it tests the field but writes through the property so the tints
        /// follow.
        /// </summary>
        public void ChoiceDown()
        {
            Game.SoundHandler.soundBank.PlayCue("BEEP");
            if(selectedChoice == 4)
            {
                SelectedChoice = 1;
            }
            else
                SelectedChoice += 1;
        }
        /// <summary>
        /// Wraps from 1 up to 4, otherwise steps down by one, again going through the property to
        /// refresh the tints.
        /// </summary>
        public void ChoiceUp()
        {
            Game.SoundHandler.soundBank.PlayCue("BEEP");
            if (selectedChoice == 1)
            {
                SelectedChoice = 4;
            }
            else
                SelectedChoice -= 1;
        }
        /// <summary>
        /// The highlighted value becomes the player count before this menu hides itself and the
        /// difficulty menu is shown.
        /// </summary>
        public void ChoiceSelect()
        {
            Game.SoundHandler.soundBank.PlayCue("BEEP");
            Game.NumPlayers = selectedChoice;
            Hide();
            Game.difficultyMenu.Show();
        }
        /// <summary>
        /// Adds only the four choice entities to the main list; the Logo entity is not added here.
        /// </summary>
        public void Show()
        {
            Game.SoundHandler.soundBank.PlayCue("BEEP");
            isActive = true;
            Game.MainEntityList.Add(OnePlayer);
            Game.MainEntityList.Add(TwoPlayer);
            Game.MainEntityList.Add(ThreePlayer);
            Game.MainEntityList.Add(FourPlayer);
        }
        public void Hide()
        {
            Game.MainEntityList.Remove(OnePlayer);
            Game.MainEntityList.Remove(TwoPlayer);
            Game.MainEntityList.Remove(ThreePlayer);
            Game.MainEntityList.Remove(FourPlayer);
            isActive = false;
        }
    }

   
}
