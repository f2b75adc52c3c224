/*
 * Runs the game: it owns the shared entity list, the per-player ships, scores, lives and rumble
 * timers, the screens, and a GameState that selects what Update and Draw do each frame. In Normal
 * and Credits play, Update moves every entity, culls finished explosions and far off-canvas
 * entities, and resolves collisions. It then applies the deferred create and remove queues before
 * advancing the level. Layout uses a 1920x1200 canvas that Draw scales to the back buffer. When
 * every player is out of lives the screen fades to black, GAME OVER holds for 400 frames, and
 * init(false) rebuilds everything back to the intro.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace StarField
{
    public class StarFieldGame : Microsoft.Xna.Framework.Game
    {
        public const bool EnableMusic = true;

        public bool ShowCollisions = false;
        /// <summary>
        /// These are the alpha values of the full-screen overlays drawn over the scene, where 0 is
        /// invisible and 255 is opaque. Update raises BlackScreenAlpha by one each frame for the
        /// game-over fade.
        /// </summary>
        public byte WhiteScreenAlpha = 0;
        public byte BlackScreenAlpha = 0; 
      
        private int numPlayers;
        private GameState gameState;
        private Size resolution;
        private Level currentLevel;
        private SpriteBatch mainSpriteBatch;

        /// <summary>
        /// This is the back-buffer size. Draw scales x and y separately, so 1280x1024 gives factors
        /// of about 0.667 and 0.853.
        /// </summary>
        public Size ScreenResolution = new Size(1280, 1024);
        public bool FullScreen = true;

        private IntroScreen IntroScreen;
        private TitleScreen TitleScreen;
        private CreditsScreen CreditsScreen;

        /// <summary>
        /// These are per-pad frame counters and durations set by Vibrate and counted by
        /// UpdateRumble. A duration of 0 means the pad is not tracked.
        /// </summary>
        private int rumbleTimer1;
        private int rumbleTimerInterval1;
        private int rumbleTimer2;
        private int rumbleTimerInterval2;
        private int rumbleTimer3;
        private int rumbleTimerInterval3;
        private int rumbleTimer4;
        private int rumbleTimerInterval4;

        public List<Entity> MainEntityList;
        /// <summary>
        /// These queues collect entities added or removed while MainEntityList is being iterated.
        /// Update applies them after collisions, so a queued entity first moves in the next frame.
        /// Nothing is flushed while paused.
        /// </summary>
        public List<Entity> entitiesToBeCreated;
        public List<Entity> entitiesToBeRemoved;
        public Entity WhiteScreen;
        public Entity BlackScreen;
        private int gameOverCounter;
        private int bossFight;

        public SpriteBatch MainSpriteBatch
        {
            get { return mainSpriteBatch; }
            set { mainSpriteBatch = value; }
        }

        public int NumPlayers
        {
            get { return numPlayers; }
            set { numPlayers = value; }
        }

        public GameState GameState
        {
            get { return gameState; }
            set { gameState = value; }
        }

        public Size Resolution
        {
            get { return resolution; }
            set { resolution = value; }
        }

        public Level CurrentLevel
        {
            get { return currentLevel; }
            set { currentLevel = value; }
        }

        /// <summary>
        /// Returns one slot per player in player order, so two players give { ship, ship2 }.
        /// </summary>
        public Ship[] AllShips
        {
            get
            {
                Ship[] all = new Ship[NumPlayers];
                all[0] = ship;
                if (numPlayers > 1)
                {
                    all[1] = ship2;
                }
                if (numPlayers > 2)
                {
                    all[2] = ship3;
                }
                if (numPlayers > 3)
                {
                    all[3] = ship4;
                }
                return all;
            }
        }
        GraphicsDeviceManager graphics;
        public StarBackground starField;
        public MainMenu mainMenu;
        public InGameMenu inGameMenu;
        public DifficultyMenu difficultyMenu;
        public Ship ship;
        public Ship ship2;
        public Ship ship3;
        public Ship ship4;
        public int score1;
        public int score2;
        public int score3;
        public int score4;
        public int oneupcounter1;
        public int oneupcounter2;
        public int oneupcounter3;
        public int oneupcounter4;
        public int lives1;
        public int lives2;
        public int lives3;
        public int lives4;
        public EndLevelScreen EndLevelScreen;
        public InputHandler InputHandler;
        public ContentHandler contentHandler;
        public SoundHandler SoundHandler;
        public bool paused = false;
        public Rectangle ScreenBoundary;

        /// <summary>
        /// A number from 1 to 7 as the first argument makes StartGame start that boss fight in
        /// place of Level01; any other argument starts Level01.
        /// </summary>
        public StarFieldGame(string[] args)
        {
            if (args.Length > 0)
            {
                int.TryParse(args[0], out bossFight);
            }
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            resolution = new Size(1920, 1200);          
            graphics.PreferredBackBufferWidth = ScreenResolution.Width;
            graphics.PreferredBackBufferHeight = ScreenResolution.Height;
            // The play area spans x 150 to 1770 and y 75 to 1125, which is 150 and 75 pixels
            // inside the 1920x1200 canvas.
            ScreenBoundary = new Rectangle(150, 75, 1620, 1050);

            if (FullScreen)
            {
                graphics.ToggleFullScreen();
            }
            // The first run skips ReInitialize because Initialize does that setup. init must still
            // run here so that contentHandler, the menus and EndLevelScreen exist before
            // Initialize and LoadContent use them.
            init(true);
        }      

        /// <summary>
        /// Resets scores, 1-up counters, lives, pause and fades, and replaces the content handler,
        /// menus and end-level screen. With firsttime false it also rebuilds the world.
        /// </summary>
        private void init(bool firsttime)
        {
            this.EndLevelScreen = new EndLevelScreen(this);
            WhiteScreenAlpha = 0;
            BlackScreenAlpha = 0;
            paused = false;
            gameOverCounter = 0;
            contentHandler = new ContentHandler(this);
            score1 = 0;
            score2 = 0;
            score3 = 0;
            score4 = 0;
            oneupcounter1 = 0;
            oneupcounter2 = 0;
            oneupcounter3 = 0;
            oneupcounter4 = 0;
            mainMenu = new MainMenu(this);
            difficultyMenu = new DifficultyMenu(this);
            inGameMenu = new InGameMenu(this);
            // Every player starts at 0 lives, which counts as out; StartGame sets lives from the
            // chosen difficulty for the players who join.
            lives1 = lives2 = lives3 = lives4 = 0;
            numPlayers = 1;

            if (!firsttime)
            {
                ReInitialize();
            }
        }

        /// <summary>
        /// Rebuilds the entity lists, overlays, rumble state, stars and screens, and loads content
        /// for the new content handler and menus. InputHandler and SoundHandler carry over. A null
        /// currentLevel makes Draw clear to black and skip scenery.
        /// </summary>
        protected void ReInitialize()
        {
            currentLevel = null;            
            starField = new StarBackground(this);
            MainEntityList = new List<Entity>();
            entitiesToBeCreated = new List<Entity>();
            entitiesToBeRemoved = new List<Entity>();
            WhiteScreen = new Entity(this, Content.Load<Texture2D>("Images\\whitescreen"), new Point(0, 0));
            WhiteScreen.Size = new Size(1920, 1200);
            BlackScreen = new Entity(this, Content.Load<Texture2D>("Images\\blackscreen"), new Point(0, 0));
            BlackScreen.Size = new Size(1920, 1200);
            rumbleTimer1 = rumbleTimer2 = rumbleTimer3 = rumbleTimer4 = 0;
            rumbleTimerInterval1 = rumbleTimerInterval2 = rumbleTimerInterval3 = rumbleTimerInterval4 = 0;
            contentHandler.LoadAllContent();            
            EndLevelScreen.Initialize();
            mainMenu.LoadContent();
            difficultyMenu.LoadContent();
            inGameMenu.LoadContent();

            IntroScreen = new IntroScreen(this);
            TitleScreen = new TitleScreen(this);
            CreditsScreen = new CreditsScreen(this);
            GameState = GameState.Intro;
        }

        protected override void Initialize()
        {
            base.Initialize();
            this.InputHandler = new InputHandler(this);
            this.SoundHandler = new SoundHandler(this);
            starField = new StarBackground(this);
            MainEntityList = new List<Entity>();
            entitiesToBeCreated = new List<Entity>();
            entitiesToBeRemoved = new List<Entity>();
            WhiteScreen = new Entity(this, Content.Load<Texture2D>("Images\\whitescreen"), new Point(0, 0));
            WhiteScreen.Size = new Size(1920, 1200);
            BlackScreen = new Entity(this, Content.Load<Texture2D>("Images\\blackscreen"), new Point(0, 0));
            BlackScreen.Size = new Size(1920, 1200);
            rumbleTimer1 = rumbleTimer2 = rumbleTimer3 = rumbleTimer4 = 0;
            rumbleTimerInterval1 = rumbleTimerInterval2 = rumbleTimerInterval3 = rumbleTimerInterval4 = 0;

            EndLevelScreen.Initialize();
            mainMenu.LoadContent();
            difficultyMenu.LoadContent();
            inGameMenu.LoadContent();
           
            IntroScreen = new IntroScreen(this);
            TitleScreen = new TitleScreen(this);
            CreditsScreen = new CreditsScreen(this);
            GameState = GameState.Intro;
            base.Initialize();
        }

        /// <summary>
        /// The title cue is only fetched here, not played. Any failure while fetching it is
        /// swallowed.
        /// </summary>
        protected override void LoadContent()
        {
            mainSpriteBatch = new SpriteBatch(GraphicsDevice);
            contentHandler.LoadAllContent();

            
            try
            {
                this.SoundHandler.cue = this.SoundHandler.musicSoundBank.GetCue("title-intro01");
            }
            catch
            {
            }
        }

        protected override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            this.SoundHandler.Update(gameTime);
            this.InputHandler.Update(gameTime);

            if ((this.GameState == GameState.Normal || this.GameState == GameState.Credits) )
            {

                if (!paused)
                {
                    List<Entity> ToBeRemoved = new List<Entity>();
                    // The credits update the stars below, once they are set up.
                    if (this.GameState != GameState.Credits)
                    {
                        starField.Update(gameTime);
                    }
                    // Update calls inside this foreach must not change MainEntityList directly or
                    // it throws, which is why the creation and removal queues exist.
                    foreach (Entity ent in MainEntityList)
                    {
                        ent.Update(gameTime);
                        if ((ent is Explosion) && ent.LastFrame)
                        {
                            ToBeRemoved.Add(ent);
                        }

                    }

                    foreach (Entity ent in ToBeRemoved)
                    {
                        UnregisterSprite(ent, true);
                    }
                    // Culling runs first, so far off-canvas entities no longer collide this frame.
                    CheckBoundaries();
                    CheckForCollisions();

                    // An entity queued both for creation and for removal in one frame is added and
                    // then removed.
                    foreach (Entity ent in entitiesToBeCreated)
                    {
                        MainEntityList.Add(ent);
                    }

                    foreach (Entity ent in entitiesToBeRemoved)
                    {
                        MainEntityList.Remove(ent);
                    }
                    entitiesToBeCreated.Clear();
                    entitiesToBeRemoved.Clear();
                    
                    if (this.GameState != GameState.Credits)
                    {
                        CurrentLevel.Update(gameTime);
                    }
                }
                else
                {
                    // While paused only the in-game menu runs, and entities, queues and the level
                    // stay frozen.
                    inGameMenu.Update(gameTime);
                }
            }
            else if (this.GameState == GameState.EndLevel)
            {
                this.EndLevelScreen.Update(gameTime);
                starField.Update(gameTime);
            }

            if (this.GameState == GameState.Intro)
            {
                this.IntroScreen.Update(gameTime);
            }
            if (gameState == GameState.Title)
            {
                this.TitleScreen.Update(gameTime);
            }

            // Players who never joined keep 0 lives from init, so only joined players decide this.
            // Starting from 0, BlackScreenAlpha reaches 255 after 255 frames, and the state
            // switches on the next frame.
            if (this.GameState==GameState.Normal && lives1 <=0 && lives2 <=0 && lives3 <=0 && lives4 <=0)
            {
                if (this.BlackScreenAlpha < 255)
                {
                    BlackScreenAlpha++;
                }
                else
                {
                    gameState = GameState.GameOver;
                }
            }

            if (gameState == GameState.GameOver)
            {
                // The sound plays once, on the first GameOver frame. With the counter going from 0
                // to 400, init(false) runs on the 401st frame and returns to Intro.
                if (gameOverCounter == 0)
                {
                    SoundHandler.soundBank.PlayCue("gameover");
                }                
                if (gameOverCounter < 400)
                {
                    gameOverCounter++;
                }
                else
                {
                    init(false);
                }
            }
            if (this.GameState == GameState.Credits)
            {
                // The star background is initialized the first time Credits runs, then updated
                // here instead of in the Normal-play block.
                if (!starField.initialized)
                {
                    starField.Initialize();
                }
                starField.Update(gameTime);
                this.CreditsScreen.Update(gameTime);
            }

            UpdateRumble();
        }

        /// <summary>
        /// Assumes SoundHandler.cue is set. It stops the cue at once, then rebuilds as after a game
        /// over.
        /// </summary>
        public void Restart()
        {
            SoundHandler.cue.Stop(AudioStopOptions.Immediate);
            this.init(false);
        }

        /// <summary>
        /// With duration 30, the counter climbs from 0 to 31 and the pad stops on the 32nd call
        /// after Vibrate. The duration is not cleared afterwards, so a zero vibration is sent again
        /// every 32 calls until Vibrate or ReInitialize changes it.
        /// </summary>
        private void UpdateRumble()
        {
            if (rumbleTimerInterval1 > 0)
            {
                if (rumbleTimer1 > rumbleTimerInterval1)
                {
                    GamePad.SetVibration(PlayerIndex.One, 0, 0);
                    rumbleTimer1 = 0;
                }
                else
                {
                    rumbleTimer1++;
                }
            }
            if (rumbleTimerInterval2 > 0)
            {
                if (rumbleTimer2 > rumbleTimerInterval2)
                {
                    GamePad.SetVibration(PlayerIndex.Two, 0, 0);
                    rumbleTimer2 = 0;
                }
                else
                {
                    rumbleTimer2++;
                }
            }
            if (rumbleTimerInterval3 > 0)
            {
                if (rumbleTimer3 > rumbleTimerInterval3)
                {
                    GamePad.SetVibration(PlayerIndex.Three, 0, 0);
                    rumbleTimer3 = 0;
                }
                else
                {
                    rumbleTimer3++;
                }
            }
            if (rumbleTimerInterval4 > 0)
            {
                if (rumbleTimer4 > rumbleTimerInterval4)
                {
                    GamePad.SetVibration(PlayerIndex.Four, 0, 0);
                    rumbleTimer4 = 0;
                }
                else
                {
                    rumbleTimer4++;
                }
            }
        }
        /// <summary>
        /// Only runs in Normal play, and skips explosions, BossDrone and entities with HasBounds
        /// false. It tests the Rectangle's top-left corner: y below -300 or above 1350, or x below
        /// -200 or above 2120, is culled and disposed. For example, y = -50 is kept and y = 1351 is
        /// removed.
        /// </summary>
        private void CheckBoundaries()
        {
            if (this.GameState == GameState.Normal)
            {
                List<Entity> ToBeRemoved = new List<Entity>();
                foreach (Entity ent in MainEntityList)
                {
                    if (!(ent is Explosion) && !(ent is BossDrone))
                    {
                        if (ent.HasBounds)
                        {
                            if (ent.Rectangle.Y < -300)
                            {
                                ToBeRemoved.Add(ent);
                            }
                            else if (ent.Rectangle.Y > 1200 + 150)
                            {
                                ToBeRemoved.Add(ent);
                            }
                            else if (ent.Rectangle.X < -200)
                            {
                                ToBeRemoved.Add(ent);
                            }
                            else if (ent.Rectangle.X > 1920 + 200)
                            {
                                ToBeRemoved.Add(ent);
                            }
                        }
                    }
                }
                foreach (Entity ent in ToBeRemoved)
                {
                    UnregisterSprite(ent, true);
                }
            }
        }


       

        /// <summary>
        /// Deferred sorting draws sprites in call order, so later calls here appear on top, ending
        /// with the overlays, the game-over text, the credits and the pause menu.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            if(CurrentLevel==null)
                GraphicsDevice.Clear(Color.Black);
            else
                GraphicsDevice.Clear(CurrentLevel.BackColor);
            mainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState, Matrix.CreateScale((float)this.ScreenResolution.Width/1920, (float)this.ScreenResolution.Height/1200,1));

            if (this.GameState == GameState.Intro)
            {
                this.IntroScreen.Draw();
            }
            if (gameState == GameState.Title)
            {
                this.TitleScreen.Draw();
            }

            if (CurrentLevel != null)
            {
                foreach (Projectile scenery in currentLevel.BackSceneryList)
                {
                    scenery.Draw();
                }
            }
            starField.Draw();
            if (CurrentLevel != null)
            {
                foreach (Projectile scenery in currentLevel.FrontSceneryList)
                {
                    scenery.Draw();
                }
            }
            foreach (Entity ent in MainEntityList)
            {
                    ent.Draw();
            }

            if (this.GameState == GameState.Normal || this.GameState == GameState.EndLevel)
            {
                // P2's score x is 1920 - 400 = 1520, matching its lives column. P3 and P4 scores
                // sit at y = 1200 - 125 - 50 = 1025, above their lives at 1075.
                this.WriteToScreen("P1: " + this.score1.ToString(), new Point(150, 100));
                this.WriteToScreen(lives1.ToString(), new Point(150, 150));
                if (numPlayers > 1)
                {
                    this.WriteToScreen("P2: " + this.score2.ToString(), new Point(this.resolution.Width - 400, 100));

                    this.WriteToScreen(lives2.ToString(), new Point(1520, 150));
                }
                if (numPlayers > 2)
                {
                    this.WriteToScreen("P3: " + this.score3.ToString(), new Point(150, this.resolution.Height - 125 - 50));

                    this.WriteToScreen(lives3.ToString(), new Point(150, 1075));
                }
                if (numPlayers > 3)
                {
                    this.WriteToScreen("P4: " + this.score4.ToString(), new Point(1520, this.resolution.Height - 125 - 50));

                    this.WriteToScreen(lives4.ToString(), new Point(1520, 1075));
                }
            }

            if (CurrentLevel != null)
            {
                CurrentLevel.Draw();
            }
            if (gameState == GameState.EndLevel)
            {
                this.EndLevelScreen.Draw();
            }

            WhiteScreen.Tint = new Color(WhiteScreen.Tint.R, WhiteScreen.Tint.G, WhiteScreen.Tint.B, WhiteScreenAlpha);
            WhiteScreen.Draw();
            BlackScreen.Tint = new Color(WhiteScreen.Tint.R, WhiteScreen.Tint.G, WhiteScreen.Tint.B, BlackScreenAlpha);
            BlackScreen.Draw();

            if (this.GameState == GameState.GameOver)
            {
                if (this.SoundHandler.cue.IsPlaying)
                {
                    this.SoundHandler.cue.Stop(AudioStopOptions.Immediate);
                }
                this.mainSpriteBatch.DrawString(Content.Load<SpriteFont>("Fonts\\SpriteFont2"), "GAME OVER", new Vector2(250, 500), Color.Red);
            }

            if (gameState == GameState.Credits)
            {
                this.CreditsScreen.Draw();
            }

            if (paused)
            {
                inGameMenu.Draw();
            }

            mainSpriteBatch.End();
            base.Draw(gameTime);
            
        }

        /// <summary>
        /// Works on a copy of the list, so the loop is unaffected if TakeDamage or Explode change
        /// MainEntityList. An enemy left with Health at 0 or below is exploded.
        /// </summary>
        public void DamageAllEnemies(int damage)
        {
            List<Entity> MarkedForDeath = new List<Entity>();
            foreach (Entity ent in this.MainEntityList)
            {
                MarkedForDeath.Add(ent);
            }
            foreach (Entity ent in MarkedForDeath)
            {
                if (ent is Enemy)
                {
                    ((Enemy)ent).TakeDamage(damage);
                    if (((Enemy)ent).Health <= 0)
                    {
                        ((Enemy)ent).Explode();
                    }
                }
            }
        }

        /// <summary>
        /// Must be called between mainSpriteBatch.Begin and End, with canvas coordinates.
        /// ContentManager caches assets, so repeated loads return the same font.
        /// </summary>
        public void WriteToScreen(string str, Point position)
        {
            mainSpriteBatch.DrawString(Content.Load<SpriteFont>("Fonts\\SpriteFont1"), str, new Vector2(position.X, position.Y), Color.White);
        }

        public void WriteToScreen(string str, Point position, Color color)
        {
            mainSpriteBatch.DrawString(Content.Load<SpriteFont>("Fonts\\SpriteFont1"), str, new Vector2(position.X, position.Y), color);
        }

        public void RegisterSprite(Entity sprite)
        {
            MainEntityList.Add(sprite);
        }

        /// <summary>
        /// With destroy true, the sprite is disposed even if it was not in the list.
        /// </summary>
        public void UnregisterSprite(Entity sprite, bool destroy)
        {
            MainEntityList.Remove(sprite);
            if (destroy)
            {
                sprite.Dispose();
            }
        }




        public void Pause()
        {
            paused = !paused;
        }


        /// <summary>
        /// The duration counts UpdateRumble calls, not milliseconds. A duration of 0 or less is
        /// never counted down, so that pad vibrates until the next Vibrate call.
        /// </summary>
        public void Vibrate(PlayerIndex player, float intensity, int duration)
        {
            GamePad.SetVibration(player, intensity, intensity);
            if (player.Equals(PlayerIndex.One))
            {
                rumbleTimerInterval1 = duration;
                rumbleTimer1 = 0;
            }
            else if (player.Equals(PlayerIndex.Two))
            {
                rumbleTimerInterval2 = duration;
                rumbleTimer2 = 0;
            }
            else if (player.Equals(PlayerIndex.Three))
            {
                rumbleTimerInterval3 = duration;
                rumbleTimer3 = 0;
            }
            else if (player.Equals(PlayerIndex.Four))
            {
                rumbleTimerInterval4 = duration;
                rumbleTimer4 = 0;
            }
        }

        /// <summary>
        /// Every ordered pair is tested, so an overlapping pair is visited as (A, B) and as (B, A),
        /// and each side's Collide runs twice per frame. Both entities must be Visible.
        /// </summary>
        public void CheckForCollisions()
        {
            foreach (Entity ent in MainEntityList)
            {
                foreach (Entity ent2 in MainEntityList)
                {
                    if (ent != ent2)
                    {
                        if (ent.CollisionRectangle.Intersects(ent2.CollisionRectangle) && ent.Visible && ent2.Visible)
                        {
                            ent.Collide(ent2);
                            ent2.Collide(ent);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only pairs between MainEntityList and the given entities are tested, giving one Collide
        /// per side for each overlapping pair.
        /// </summary>
        public void CheckForCollisions(params Entity[] entityList)
        {
            foreach (Entity ent in MainEntityList)
            {
                foreach (Entity ent2 in entityList)
                {
                    if (ent != ent2)
                    {
                        if (ent.CollisionRectangle.Intersects(ent2.CollisionRectangle) && ent.Visible && ent2.Visible)
                        {
                            ent.Collide(ent2);
                            ent2.Collide(ent);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// While the main menu is active, its selected choice becomes the player count.
        /// </summary>
        public void StartLevel(Level level)
        {
            if (mainMenu.IsActive)
            {
                numPlayers = mainMenu.SelectedChoice;
            }
            CurrentLevel = level;
            gameState = GameState.Normal;
        }

        /// <summary>
        /// Level N or boss fight N leads to regular level N+1. After Level09 the credits start. Any
        /// other current level, including null, leaves the state unchanged.
        /// </summary>
        public void StartNextLevel()
        {
            this.EndLevelScreen.musicStarted = false;
            this.EndLevelScreen.victoryCue.Stop(AudioStopOptions.Immediate);
            if (currentLevel is Level01 || currentLevel is BossFight01)
            {
                StartLevel(new Level02(this, numPlayers));
            }
            else if (currentLevel is Level02 || currentLevel is BossFight02)
            {
                StartLevel(new Level03(this, numPlayers));
            }
            else if (currentLevel is Level03 || currentLevel is BossFight03)
            {
                StartLevel(new Level04(this, numPlayers));
            }
            else if (currentLevel is Level04 || currentLevel is BossFight04)
            {
                StartLevel(new Level05(this, numPlayers));
            }
            else if (currentLevel is Level05 || currentLevel is BossFight05)
            {
                StartLevel(new Level06(this, numPlayers));
            }
            else if (currentLevel is Level06 || currentLevel is BossFight06)
            {
                StartLevel(new Level07(this, numPlayers));
            }
            else if (currentLevel is Level07 || currentLevel is BossFight07)
            {
                StartLevel(new Level08(this, numPlayers));
            }
            else if (currentLevel is Level08)
            {
                StartLevel(new Level09(this, numPlayers));
            }
            else if (currentLevel is Level09)
            {
                SoundHandler.cue = SoundHandler.musicSoundBank.GetCue("credits");
                SoundHandler.cue.Play();
                gameState = GameState.Credits;
            }
        }

        /// <summary>
        /// Difficulty 1 gives 100 lives, 2 gives 50, and any other value gives 25. Only players up
        /// to numPlayers receive lives.
        /// </summary>
        public void StartGame()
        {
            int startlives= 0;
            if (difficultyMenu.SelectedChoice == 1)
            {
                startlives = 100;
            }
            else if (difficultyMenu.SelectedChoice == 2)
            {
                startlives = 50;
            }
            else
            {
                startlives = 25;
            }
                lives1 = startlives;
            if (numPlayers > 1)
                lives2 = startlives;
            if (numPlayers > 2)
                lives3 = startlives;
            if (numPlayers > 3)
                lives4 = startlives;
            

            switch (bossFight)
            {
                case 1: StartLevel(new BossFight01(this, NumPlayers)); break;
                case 2: StartLevel(new BossFight02(this, NumPlayers)); break;
                case 3: StartLevel(new BossFight03(this, NumPlayers)); break;
                case 4: StartLevel(new BossFight04(this, NumPlayers)); break;
                case 5: StartLevel(new BossFight05(this, NumPlayers)); break;
                case 6: StartLevel(new BossFight06(this, NumPlayers)); break;
                case 7: StartLevel(new BossFight07(this, NumPlayers)); break;
                default: StartLevel(new Level01(this, NumPlayers)); break;
            }
        }

       
    }
}
