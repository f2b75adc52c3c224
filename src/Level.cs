/*
 * Serves as the base for each level: it places and registers the player ships, builds the enemy
 * generator and asteroid field, and lets a subclass schedule timed events through the virtual
 * InitLevelEvents. Update advances those subsystems and the scenery and adds the elapsed
 * milliseconds to counter. It uses that one clock both to fade the level title in and out and to
 * run each due event once. A subclass starts the flashing WARNING by setting warningActive, and
 * Update then runs the flash and alarm sequence until it expires. Draw renders the particles and
 * the two text overlays.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace StarField
{
    public class Level : DrawableGameComponent
    {

        private Color backColor;
        private List<Entity> particleList;
        /// <summary>
        /// Update runs each event once counter reaches its Time and then removes it, so the list
        /// empties as the level plays.
        /// </summary>
        public List<LevelEvent> eventList;
        private EnemyGenerator enemyGenerator;

        private List<Projectile> backSceneryList;
        private List<Projectile> frontSceneryList;
        protected AsteroidField asteroidField;

        /// <summary>
        /// Counts updates between flips of warningVisible; a flip happens once it has reached 25.
        /// </summary>
        private int warningFlashTimer;
        /// <summary>
        /// Counts the updates of the running warning; reaching 200 ends the warning and resets all
        /// warning state.
        /// </summary>
        private int warningTimer;
        protected bool warningVisible;
        protected bool warningActive;

        /// <summary>
        /// Cleared on the first warning and never set back, so only this level's first warning
        /// plays the opening alarm.
        /// </summary>
        private bool firstwarning = true;


        private byte levelTextAlpha;
        private string levelName;

        public MusicType musicType;

        private SpriteFont warningSpriteFont;
        private SpriteFont levelTextSpriteFont;


        public StarFieldGame Game
        {
            get { return (base.Game as StarFieldGame); }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        public List<Entity> ParticleList
        {
            get { return particleList; }
            set { particleList = value; }
        }

        public EnemyGenerator EnemyGenerator
        {
            get { return enemyGenerator; }
            set { enemyGenerator = value; }
        }

        public List<Projectile> BackSceneryList
        {
            get { return backSceneryList; }
            set { backSceneryList = value; }
        }
        public List<Projectile> FrontSceneryList
        {
            get { return frontSceneryList; }
            set { frontSceneryList = value; }
        }

        public string LevelName
        {
            get { return levelName; }
            set { levelName = value; }
        }

        public Level(Game game, int numPlayers) : base(game)
        {
            // Active ships are spaced 200 apart around 900, so two players start at 800 and 1000.
            // Unused ships, or every ship if numPlayers is outside 1 to 4, keep X = 0.
            int ship1StartX = 0;
            int ship2StartX = 0;
            int ship3StartX = 0;
            int ship4StartX = 0;
            if (numPlayers == 1)
            {
                ship1StartX = 900;
            }
            else if (numPlayers == 2)
            {
                ship1StartX = 800;
                ship2StartX = 1000;
            }
            else if (numPlayers == 3)
            {
                ship1StartX = 700;
                ship2StartX = 900;
                ship3StartX = 1100;
            }
            else if (numPlayers == 4)
            {
                ship1StartX = 600;
                ship2StartX = 800;
                ship3StartX = 1000;
                ship4StartX = 1200;
            }

            warningSpriteFont = Game.Content.Load<SpriteFont>("Fonts\\SpriteFont2");
            levelTextSpriteFont = Game.Content.Load<SpriteFont>("Fonts\\SpriteFont3");

            // All four ships are created whatever numPlayers is, so this constructor leaves none
            // of them null. StartingPosition keeps each spawn point for later MoveToSpot calls.
            Game.ship = new Ship(Game, new Microsoft.Xna.Framework.Point(ship1StartX, 1000));
            Game.ship.StartingPosition = Game.ship.Position;
            Game.ship2 = new Ship(Game, new Microsoft.Xna.Framework.Point(ship2StartX, 1000),Game.contentHandler.Ship2);
            Game.ship2.StartingPosition = Game.ship2.Position;
            Game.ship3 = new Ship(Game, new Microsoft.Xna.Framework.Point(ship3StartX, 1000),Game.contentHandler.Ship3);
            Game.ship3.StartingPosition = Game.ship3.Position;
            Game.ship4 = new Ship(Game, new Microsoft.Xna.Framework.Point(ship4StartX, 1000),Game.contentHandler.Ship4);
            Game.ship4.StartingPosition = Game.ship4.Position;

            frontSceneryList = new List<Projectile>();
            backSceneryList = new List<Projectile>();
            warningFlashTimer = 0;
            warningTimer = 0;
            warningVisible = false;
            warningActive = false;
            levelTextAlpha = 0;
            eventList = new List<LevelEvent>();

            // Only players who are in the game and have lives left are added; for example,
            // numPlayers = 3 with lives2 = 0 adds ship3 and then ship.
            if (numPlayers == 4 && Game.lives4 > 0)
            {
                Game.MainEntityList.Add(Game.ship4);
            }
            if (numPlayers >= 3 && Game.lives3 > 0)
            {
                Game.MainEntityList.Add(Game.ship3);
            }
            if (numPlayers >= 2 && Game.lives2 > 0)
            {
                Game.MainEntityList.Add(Game.ship2);
            }
            if (Game.lives1 > 0)
            {
                Game.MainEntityList.Add(Game.ship);
            }

            enemyGenerator = new EnemyGenerator(Game);
            Game.ship.Name = "p1";
            Game.ship.Player = PlayerIndex.One;
            Game.ship2.Name = "p2";
            Game.ship2.Player = PlayerIndex.Two;
            Game.ship3.Name = "p3";
            Game.ship3.Player = PlayerIndex.Three;
            Game.ship4.Name = "p4";
            Game.ship4.Player = PlayerIndex.Four;
            Game.NumPlayers = numPlayers;
            asteroidField = new AsteroidField(Game);

            particleList = new List<Entity>();
            // This virtual call runs a subclass override before that subclass's constructor body,
            // so fields assigned in that body are still unset here; event lambdas read them only
            // when they fire.
            InitLevelEvents();
            backColor = Color.Black;
        }

        double counter = 0;

        /// <summary>
        /// Returns true once counter has reached val and sets counter back to 0, which would also
        /// restart the title fade and the clock that event Times are measured against.
        /// </summary>
        private Boolean counterIsVal(int val)
        {
            if (counter >= val)
            {
                counter = 0;
                return true;
            }
            return false;
            
        }

        public override void Update(GameTime gameTime)
        {
            
            asteroidField.Update(gameTime);
            
            enemyGenerator.Update(gameTime);
            foreach (Entity entity in particleList)
            {
                entity.Update(gameTime);
            }

            foreach (Projectile backScenery in backSceneryList)
            {
                backScenery.Update(gameTime);
            }
            foreach (Projectile frontScenery in frontSceneryList)
            {
                frontScenery.Update(gameTime);
            }
            // Title alpha is counter / 5 for the first 1275 ms, so 500 ms gives 100 and the end of
            // that span gives about 255. It holds until 2000 ms, then drops by 3 per update and is
            // clamped at 0 instead of wrapping.
            counter += gameTime.ElapsedGameTime.TotalMilliseconds;
            if (counter < 1275)
            {
                levelTextAlpha = Convert.ToByte(counter / 5);
            }
            else if (counter > 2000 && levelTextAlpha>0)
            {
                int levelTextAlphaInt = Convert.ToInt32(levelTextAlpha);
                if ((levelTextAlphaInt - 3) < 0)
                {
                    levelTextAlpha = 0;
                }
                else
                {
                    levelTextAlpha -= 3;
                }
            }

            // Due events are removed after the loop because changing eventList inside its own
            // foreach would throw; for the same reason, an event function must not add to or
            // remove from eventList. An event with a null function is never run or removed.
            List<LevelEvent> eventToBeRemoved = new List<LevelEvent>();
            foreach (LevelEvent levelEvent in eventList)
            {
                if ((int)counter >= levelEvent.Time)
                {
                    if (levelEvent.LevelEventFunction != null)
                    {
                        levelEvent.LevelEventFunction();
                        eventToBeRemoved.Add(levelEvent);
                    }
                }
            }
            foreach (LevelEvent levelEvent in eventToBeRemoved)
            {
                eventList.Remove(levelEvent);
            }


            // A warning lasts 200 updates. warningVisible flips on every 26th update (26, 52, ...
            // 182), the alarm replays on each flip to visible, and update 201 clears all warning
            // state.
            if (warningActive)
            {
                if (firstwarning)
                {
                    firstwarning = false;
                    this.Game.SoundHandler.soundBank.PlayCue("alarm");
                }
                if (warningTimer < 200)
                {
                    warningTimer++;
                    if (warningFlashTimer < 25)
                    {
                        warningFlashTimer++;
                    }
                    else
                    {
                        warningVisible = !warningVisible;
                        if (warningVisible)
                        {
                            this.Game.SoundHandler.soundBank.PlayCue("alarm");
                        }
                        warningFlashTimer = 0;
                    }
                }
                else
                {
                    warningTimer = 0;
                    warningVisible = false;
                    warningFlashTimer = 0;
                    warningActive = false;
                }
            }
            base.Update(gameTime);
        }

        public virtual void InitLevelEvents()
        {
        }

        /// <summary>
        /// This is not the Draw(GameTime) override, so it runs only when called directly, and its
        /// DrawString calls need the caller to have begun MainSpriteBatch.
        /// </summary>
        public void Draw()
        {
            foreach (Entity entity in particleList)
            {
                if (entity.Visible)
                {
                    entity.Draw();
                }
            }
            if (levelTextAlpha > 0)
            {
                Game.MainSpriteBatch.DrawString(levelTextSpriteFont, LevelName, new Vector2(700, 525), new Color(255, 255, 255, (int)levelTextAlpha));
            }
            if (warningVisible)
            {
                Game.MainSpriteBatch.DrawString(warningSpriteFont, "WARNING", new Vector2(400f, 500f), Color.Red);
            }
        }
    }
}
