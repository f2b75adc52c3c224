/*
 * Drives whole games through Play, key press by key press: from the title screen through the
 * player and difficulty menus into play, through the pause menu's resume and restart choices, and
 * into the fade to game over.
 */
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace StarField.Tests
{
    public class GameFlowTests
    {
        /// <summary>
        /// From the intro to the difficulty menu's pick with players picked by S presses from 1.
        /// </summary>
        static void StartGame(Play play, int players, params Keys[] difficultyKeys)
        {
            // The intro has up to 100000 frames to reach the title screen.
            play.Until(() => play.Game.GameState == GameState.Title, 100000);
            play.Press(Keys.Enter);
            for (int i = 1; i < players; i++)
            {
                play.Press(Keys.S);
            }
            play.Press(Keys.Enter);
            foreach (Keys key in difficultyKeys)
            {
                play.Press(key);
            }
            play.Press(Keys.Enter);
        }

        [Fact]
        public void MenusStartLevelOneWithTheChosenPlayersAndLives()
        {
            using (Play play = new Play())
            {
                play.Until(() => play.Game.GameState == GameState.Title, 100000);
                play.Press(Keys.Enter);
                Assert.True(play.Game.mainMenu.IsActive);
                play.Press(Keys.W);
                // W on the first choice wraps round to the last, 4; the two S presses then wrap
                // back to 1 and step to 2.
                Assert.Equal(4, play.Game.mainMenu.SelectedChoice);
                play.Press(Keys.S);
                play.Press(Keys.S);
                Assert.Equal(2, play.Game.mainMenu.SelectedChoice);
                play.Press(Keys.Enter);
                Assert.True(play.Game.difficultyMenu.IsActive);
                play.Press(Keys.W);
                play.Press(Keys.W);
                Assert.Equal(3, play.Game.difficultyMenu.SelectedChoice);
                play.Press(Keys.Enter);

                StarFieldGame game = play.Game;
                Assert.Equal(GameState.Normal, game.GameState);
                Assert.IsType<Level01>(game.CurrentLevel);
                Assert.Equal(2, game.NumPlayers);
                // Choice 3 on the difficulty menu gives each of the two players 25 lives, and the
                // unused players three and four get none.
                Assert.Equal(new[] { 25, 25, 0, 0 }, new[] { game.lives1, game.lives2, game.lives3, game.lives4 });
                Assert.Contains(game.ship2, game.MainEntityList);
                Assert.DoesNotContain(game.ship3, game.MainEntityList);

                int x1 = game.ship.Position.X;
                int x2 = game.ship2.Position.X;
                // D and J are held together for ten frames: player one moves right and player two
                // left, each on its own keys.
                play.Frames(10, Keys.D, Keys.J);
                Assert.True(game.ship.Position.X > x1);
                Assert.True(game.ship2.Position.X < x2);
            }
        }

        [Fact]
        public void PauseMenuResumesOnNoAndRestartsAtTheIntroOnYes()
        {
            using (Play play = new Play())
            {
                StartGame(play, 1);
                StarFieldGame game = play.Game;
                play.Press(Keys.Enter);
                Assert.True(game.paused);
                play.Press(Keys.S);
                play.Press(Keys.Enter);
                Assert.True(game.inGameMenu.quitmenu);
                // Enter on the quit prompt without moving its choice answers No, so play resumes.
                play.Press(Keys.Enter);
                Assert.False(game.paused);

                play.Press(Keys.Enter);
                play.Press(Keys.S);
                play.Press(Keys.Enter);
                // This time S moves the quit prompt to Yes, which drops the level and goes back to
                // the intro.
                play.Press(Keys.S);
                play.Press(Keys.Enter);
                Assert.Equal(GameState.Intro, game.GameState);
                Assert.Null(game.CurrentLevel);
                Assert.False(game.paused);
            }
        }

        [Fact]
        public void LosingTheLastLifeFadesToGameOverAndBackToTheIntro()
        {
            using (Play play = new Play())
            {
                StartGame(play, 1);
                StarFieldGame game = play.Game;
                play.Frames(60);
                game.lives1 = 1;
                game.ship.TakeDamage();
                play.Until(() => game.GameState == GameState.GameOver, 300);
                // Game over is reached with the black screen fully opaque, alpha 255.
                Assert.Equal(255, game.BlackScreenAlpha);
                play.Until(() => game.GameState == GameState.Intro, 410);
            }
        }

        [Fact]
        public void NewGameAfterARestartEndsALevelAndReachesGameOver()
        {
            // The argument "1" starts the game at boss fight 1, as in LevelTests.
            using (Play play = new Play("1"))
            {
                StarFieldGame game = play.Game;
                // One W press on the difficulty menu gives 100 lives to each player.
                StartGame(play, 2, Keys.W);
                Assert.Equal(100, game.lives2);
                play.Press(Keys.Enter);
                play.Press(Keys.S);
                play.Press(Keys.Enter);
                play.Press(Keys.S);
                play.Press(Keys.Enter);

                // After the restart the game again begins with the argument's fight, whose end
                // leads on to Level02.
                StartGame(play, 1);
                Assert.Equal(1, game.NumPlayers);
                Assert.NotNull(game.EndLevelScreen.victoryCue);
                play.DrawEvery = 10;
                // Fight must reach the end screen within 18000 frames, 300 seconds; drawing one
                // frame in ten shortens the run.
                play.Fight(() => game.GameState == GameState.EndLevel, 60 * 300);
                play.DrawEvery = 1;
                play.Frames(10);
                Assert.True(game.EndLevelScreen.musicStarted);
                play.Press(Keys.Enter);
                Assert.IsType<Level02>(game.CurrentLevel);
                Assert.Equal(GameState.Normal, game.GameState);

                play.Frames(60);
                game.lives1 = 1;
                // Fight leaves the ship invincible by pressing Up, so invincibility is turned off
                // here for the hit to cost a life.
                game.ship.MakeInvincible(false);
                game.ship.TakeDamage();
                play.Until(() => game.GameState == GameState.GameOver, 300);
                play.Until(() => game.GameState == GameState.Intro, 410);
            }
        }
    }
}
