/*
 * Plays each level and boss fight to its end screen with Play.Fight and checks what follows, plus
 * a few single behaviors inside levels. StartGame hands its arguments to the game as command-line
 * arguments and picks one player on Easy; StartLevel reaches a later level by building its Level
 * class by name; FinishLevel fights to the end screen, checks player one's results and presses
 * Enter.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace StarField.Tests
{
    /// <summary>
    /// Each level and boss fight played to its end by player one on Easy, drawing every tenth
    /// frame to keep the run short.
    /// </summary>
    public class LevelTests
    {
        const int Minutes = 60 * 60;

        static Play StartGame(params string[] args)
        {
            Play play = new Play(args);
            play.Until(() => play.Game.GameState == GameState.Title, 100000);
            play.Press(Keys.Enter);
            play.Press(Keys.Enter);
            play.Press(Keys.W);
            play.Press(Keys.Enter);
            play.DrawEvery = 10;
            return play;
        }

        /// <summary>
        /// Starts level n as StartNextLevel does, once the level before has cleared the screen.
        /// </summary>
        static Play StartLevel(int n)
        {
            Play play = StartGame();
            StarFieldGame game = play.Game;
            if (n > 1)
            {
                // Level one is already running from StartGame; clearing its entities keeps them
                // out of the new level.
                game.MainEntityList.Clear();
                // The class is found by name, so n must be a single digit: 6 gives
                // StarField.Level06.
                Type level = typeof(StarFieldGame).Assembly.GetType("StarField.Level0" + n);
                // Each Level class reached here must take the game and the player count as its
                // constructor arguments.
                game.StartLevel((Level)Activator.CreateInstance(level, game, game.NumPlayers));
            }
            return play;
        }

        /// <summary>
        /// Fights to the end-of-level screen, which lists player one's results, and takes Enter
        /// to the next level.
        /// </summary>
        static void FinishLevel(Play play, string levelName, Type next)
        {
            StarFieldGame game = play.Game;
            // A level may take up to 20 minutes of frames, 72000, before the test fails.
            play.Fight(() => game.GameState == GameState.EndLevel, 20 * Minutes);
            Assert.Equal(levelName, game.CurrentLevel.LevelName.ToUpper());
            Assert.True(game.ship.EnemiesKilled > 0);
            Assert.True(game.ship.ShotsFired > 0);
            // The end screen is drawn on each of ten frames before Enter moves on.
            play.DrawEvery = 1;
            play.Frames(10);
            play.Press(Keys.Enter);
            // Level nine passes null, since Enter after its end screen leads to the credits, not
            // another level.
            if (next != null)
            {
                Assert.IsType(next, game.CurrentLevel);
                Assert.Equal(GameState.Normal, game.GameState);
            }
        }

        [Theory]
        [InlineData(1, typeof(Level02))]
        [InlineData(2, typeof(Level03))]
        [InlineData(3, typeof(Level04))]
        [InlineData(4, typeof(Level05))]
        [InlineData(5, typeof(Level06))]
        [InlineData(6, typeof(Level07))]
        [InlineData(7, typeof(Level08))]
        public void LevelRunsToItsEndScreen(int n, Type next)
        {
            using (Play play = StartLevel(n))
            {
                FinishLevel(play, "LEVEL " + n, next);
            }
        }

        [Fact]
        public void LevelEightMovesOnToLevelNine()
        {
            using (Play play = StartLevel(8))
            {
                // Fight presses only Up, Down, A and D, so level eight passes to Level09 without
                // Enter being pressed.
                play.Fight(() => play.Game.CurrentLevel is Level09, 20 * Minutes);
                Assert.Equal(GameState.Normal, play.Game.GameState);
            }
        }

        [Fact]
        public void LevelNineEndsWithTheCreditsAndTheIntro()
        {
            using (Play play = StartLevel(9))
            {
                StarFieldGame game = play.Game;
                FinishLevel(play, "LEVEL ?", null);
                Assert.Equal(GameState.Credits, game.GameState);
                play.DrawEvery = 10;
                // The credits must reach the intro within ten minutes of frames, and the level is
                // then gone.
                play.Until(() => game.GameState == GameState.Intro, 10 * Minutes);
                Assert.Null(game.CurrentLevel);
            }
        }

        [Theory]
        [InlineData("1", typeof(BossFight01), typeof(Level02))]
        [InlineData("2", typeof(BossFight02), typeof(Level03))]
        [InlineData("3", typeof(BossFight03), typeof(Level04))]
        [InlineData("4", typeof(BossFight04), typeof(Level05))]
        [InlineData("5", typeof(BossFight05), typeof(Level06))]
        [InlineData("6", typeof(BossFight06), typeof(Level07))]
        [InlineData("7", typeof(BossFight07), typeof(Level08))]
        public void BossFightFromTheFirstArgumentRunsToItsEndScreen(string arg, Type fight, Type next)
        {
            // The argument is the number of the boss fight to start at, in place of level one.
            using (Play play = StartGame(arg))
            {
                StarFieldGame game = play.Game;
                Assert.IsType(fight, game.CurrentLevel);
                // A boss is recognised only by its type name starting with "Boss".
                Predicate<Entity> isBoss = e => e.GetType().Name.StartsWith("Boss");
                play.Until(() => game.MainEntityList.Exists(isBoss), 20 * 60);
                // A boss cannot be hit right after it appears.
                Assert.False(game.MainEntityList.Find(isBoss).Collidable);
                FinishLevel(play, "LEVEL " + arg, next);
            }
        }

        /// <summary>
        /// A ship moved straight up before the fight is flown back down to its start.
        /// </summary>
        [Fact]
        public void ShipSentBackBeforeAFightReachesItsStart()
        {
            using (Play play = StartGame("1"))
            {
                Ship ship = play.Game.ship;
                Point start = ship.StartingPosition;
                // Twelve frames of W move the ship 120 up, 10 a frame, and the level then flies it
                // back to its start within 300 frames.
                play.Frames(12, Keys.W);
                Assert.Equal(new Point(start.X, start.Y - 120), ship.Position);
                play.Until(() => ship.Position == start, 300);
            }
        }

        [Fact]
        public void LevelSixLaunchesItsTriBotPairsApart()
        {
            using (Play play = StartLevel(6))
            {
                StarFieldGame game = play.Game;
                // The ship is made invincible so it lasts the 13212 frames.
                game.ship.MakeInvincible(true);
                play.DrawEvery = 100;
                // 13212 frames of 1/60 s end just past 220 s, when the first pair comes in.
                play.Frames(13212);
                // Exactly two TriBots are above the screen's top edge, Y below 0, at that moment.
                Assert.Equal(2, game.MainEntityList.FindAll(e => e is TriBot && e.Position.Y < 0).Count);
            }
        }

        [Fact]
        public void IceBallThatExpiresOrHitsGivesBackItsPlace()
        {
            using (Play play = StartGame("4"))
            {
                StarFieldGame game = play.Game;
                play.Frames(60);
                // The boss is built here only to track iceballcount; it is not added to the entity
                // list.
                BossFrostbyte boss = new BossFrostbyte(game);
                BossFrostbyte.IceBall ball = new BossFrostbyte.IceBall(game, new Point(1800, 0), boss);
                game.entitiesToBeCreated.Add(ball);
                // Placed at (1800, 0), away from the ship, the ball is still alive and counted
                // after 250 frames.
                play.Frames(250);
                Assert.Contains(ball, game.MainEntityList);
                Assert.Equal(1, boss.iceballcount);
                play.Frames(60);
                Assert.DoesNotContain(ball, game.MainEntityList);
                Assert.Equal(0, boss.iceballcount);

                // A ball placed on the ship hits within three frames and also gives back its
                // count.
                ball = new BossFrostbyte.IceBall(game, game.ship.Position, boss);
                game.entitiesToBeCreated.Add(ball);
                play.Frames(3);
                Assert.DoesNotContain(ball, game.MainEntityList);
                Assert.Equal(0, boss.iceballcount);
            }
        }

        /// <summary>
        /// What a level's events hand on: an empty enemy sequence, and a behavior that adds
        /// another when it runs.
        /// </summary>
        [Fact]
        public void EmptySequencesAndBehaviorsAddedByBehaviorsRun()
        {
            using (Play play = StartGame())
            {
                StarFieldGame game = play.Game;
                // An empty enemy sequence is launched; the frames that follow must still run.
                game.CurrentLevel.EnemyGenerator.LaunchEnemySequence(new Enemy[0], 10);
                Behavior behavior = game.ship.Behavior;
                bool ran = false;
                // The outer behavior adds the inner one while behaviors are running, and both must
                // run within three frames.
                behavior.AddBehavior(() => behavior.AddBehavior(() => ran = true, 0), 0);
                play.Frames(3);
                Assert.True(ran);
            }
        }

        [Fact]
        public void FirstArgumentThatIsNotANumberStartsLevelOne()
        {
            // An argument that is not a number starts the game at level one.
            using (Play play = StartGame("x"))
            {
                Assert.IsType<Level01>(play.Game.CurrentLevel);
            }
        }
    }
}
