using System.Diagnostics;
using Xunit;
using Xunit.Abstractions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StarField.Tests
{
    public class StartTests
    {
        readonly ITestOutputHelper output;

        public StartTests(ITestOutputHelper output)
        {
            this.output = output;
        }

        [Fact]
        public void IntroPlaysThroughToTheTitleScreen()
        {
            using (Play play = new Play())
            {
                Assert.Equal(GameState.Intro, play.Game.GameState);
                Stopwatch watch = Stopwatch.StartNew();
                play.Until(() => play.Game.GameState == GameState.Title, 2000);
                output.WriteLine("frames took " + watch.ElapsedMilliseconds);
            }
        }
    }
}
