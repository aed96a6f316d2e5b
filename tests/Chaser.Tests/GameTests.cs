using Microsoft.Xna.Framework;
using Xunit;

namespace Chaser.Tests
{
    public class GameTests
    {
        //Jobb 1: fönstret öppnar på menyn med sparad highscore
        [Fact]
        public void StartsOnMenuWithSavedHighScore()
        {
            Play.Saved = "<State><HighScore>1234</HighScore></State>";
            using (Play play = new Play())
            {
                Assert.True(play.Get<bool>("menu"));
                Assert.False(play.Get<bool>("gameover") || play.Get<bool>("howtoplay") || play.Get<bool>("gameinfo"));
                Assert.Equal(1234, play.Get<int>("highscore"));
                Assert.Equal(1.5f, play.Get<float>("difficulty"));
                Assert.Equal(new Point(480, 800), play.Game.Window.ClientBounds.Size);
            }
        }

        //Jobb 10: SaveToFile skriver highscore som LoadFromFile läser vid nästa start
        [Fact]
        public void HighScoreKeptBetweenRuns()
        {
            Play.Saved = null;
            using (Play play = new Play())
            {
                Assert.Equal(0, play.Get<int>("highscore"));
                play.Set("highscore", 900);
                play.Game.SaveToFile();
            }
            using (Play play = new Play())
            {
                Assert.Equal(900, play.Get<int>("highscore"));
            }
        }
    }
}
