/*
 * Checks that a new game opens in Intro and reaches Title. Tests in this assembly run one at a
 * time, since Play changes static keyboard and sound state.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StarField.Tests
{
    public class StartTests
    {
        [Fact]
        public void IntroPlaysThroughToTheTitleScreen()
        {
            using (Play play = new Play())
            {
                Assert.Equal(GameState.Intro, play.Game.GameState);
                play.Until(() => play.Game.GameState == GameState.Title, 100000);
            }
        }
    }
}
