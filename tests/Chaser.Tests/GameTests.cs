/*
 * Drives the game through the Play harness, one frame per simulated touch or back press, and
 * checks Game1's private fields after each step. Most tests set or clear the save file through
 * Play.Saved before creating Play, so the high score the game starts with is known. Menu items are
 * reached by tapping fixed points on the 480x800 window. A Pressed touch at 200,450 starts a round
 * from the menu, the instructions or Game Over. Play seeds random with 7, so star positions repeat
 * from run to run.
 */
using System;
using System.Reflection;
using Microsoft.Phone.Shell;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Xunit;

namespace Chaser.Tests
{
    public class GameTests
    {
        //Fönstret öppnar på menyn med sparad highscore
        [Fact]
        public void StartsOnMenuWithSavedHighScore()
        {
            // Written before Play is created, so the high score is on disk when the game starts
            // and loads it.
            Play.Saved = "<State><HighScore>1234</HighScore></State>";
            using (Play play = new Play())
            {
                Assert.True(play.Get<bool>("menu"));
                Assert.False(play.Get<bool>("gameover") || play.Get<bool>("howtoplay") || play.Get<bool>("gameinfo"));
                Assert.Equal(1234, play.Get<int>("highscore"));
                // 1.5 is the starting difficulty; the saved text holds only the high score.
                Assert.Equal(1.5f, play.Get<float>("difficulty"));
                // The tap coordinates in these tests depend on this 480x800 window size.
                Assert.Equal(new Point(480, 800), play.Game.Window.ClientBounds.Size);
            }
        }

        //En runda där fingret tar en stjärna och sedan släpper
        [Fact]
        public void PlayRound()
        {
            // No save file, so the high score starts at 0 and the 200 from one star becomes the
            // new record.
            Play.Saved = null;
            using (Play play = new Play())
            {
                // The finger stays down after this press; lifting it later ends the round.
                play.Touch(TouchLocationState.Pressed, 200, 450);
                Assert.False(play.Get<bool>("menu") || play.Get<bool>("gameover"));
                int starX = play.Get<int>("starX");
                int starY = play.Get<int>("starY");
                // At difficulty 1.5 one star is worth 200.
                play.TakeStar();
                Assert.Equal(200, play.Get<int>("score"));
                // After a star is taken, it must be placed somewhere new.
                Assert.NotEqual((starX, starY), (play.Get<int>("starX"), play.Get<int>("starY")));
                // Only the release matters here, not where it happens.
                play.Touch(TouchLocationState.Released, 0, 0);
                Assert.True(play.Get<bool>("gameover"));
                Assert.Equal(200, play.Get<int>("highscore"));
            }
        }

        //På Game Over startar ett tryck en ny runda och highscore sparas
        [Fact]
        public void Replay()
        {
            Play.Saved = null;
            using (Play play = new Play())
            {
                play.Touch(TouchLocationState.Pressed, 200, 450);
                play.TakeStar();
                play.Touch(TouchLocationState.Released, 0, 0);
                // On Game Over, a new press starts another round with the score reset to 0.
                play.Touch(TouchLocationState.Pressed, 200, 450);
                Assert.False(play.Get<bool>("gameover") || play.Get<bool>("menu"));
                Assert.Equal(0, play.Get<int>("score"));
                // The record from the first round is on disk by the time the second round is
                // running.
                Assert.Contains("<HighScore>200</HighScore>", Play.Saved);
            }
        }

        //Instruktionerna, och ett tryck där startar en runda
        [Fact]
        public void HowToPlay()
        {
            using (Play play = new Play())
            {
                // (100,170) is the how-to-play item.
                play.Tap(100, 170);
                Assert.True(play.Get<bool>("howtoplay"));
                Assert.False(play.Get<bool>("menu"));
                // A press on the instructions starts a round directly, without going back to the
                // menu.
                play.Touch(TouchLocationState.Pressed, 200, 450);
                Assert.False(play.Get<bool>("howtoplay") || play.Get<bool>("gameover") || play.Get<bool>("menu"));
                Assert.False(play.Get<bool>("newgame"));
            }
        }

        //Spelinfo, och hörnet tar tillbaka till menyn
        [Fact]
        public void GameInfoAndMenuCorner()
        {
            using (Play play = new Play())
            {
                // (100,210) is the game info item.
                play.Tap(100, 210);
                Assert.True(play.Get<bool>("gameinfo"));
                Assert.False(play.Get<bool>("menu"));
                // (430,780) is the bottom-right corner that leads back to the menu.
                play.Tap(430, 780);
                Assert.True(play.Get<bool>("menu"));
                Assert.False(play.Get<bool>("gameinfo"));
            }
        }

        //Yes nollställer och sparar, No och menyvalet igen ångrar
        [Fact]
        public void ClearHighScore()
        {
            Play.Saved = "<State><HighScore>700</HighScore></State>";
            using (Play play = new Play())
            {
                // (100,250) is the clear-high-score item, which asks for confirmation first.
                play.Tap(100, 250);
                Assert.True(play.Get<bool>("confirm"));
                // (395,285) is No, which closes the question and keeps 700.
                play.Tap(395, 285);
                Assert.False(play.Get<bool>("confirm"));
                // Choosing the same item a second time while the question is open also closes it
                // without clearing.
                play.Tap(100, 250);
                play.Tap(100, 250);
                Assert.False(play.Get<bool>("confirm"));
                Assert.Equal(700, play.Get<int>("highscore"));
                play.Tap(100, 250);
                // (395,250) is Yes, which sets the high score to 0 and writes it to the file at
                // once.
                play.Tap(395, 250);
                Assert.False(play.Get<bool>("confirm"));
                Assert.Equal(0, play.Get<int>("highscore"));
                Assert.Contains("<HighScore>0</HighScore>", Play.Saved);
            }
        }

        //Hard väljs i menyn och bollen tar 8 gånger 2 pixlar per frame
        [Fact]
        public void Difficulty()
        {
            using (Play play = new Play())
            {
                // (100,290) opens the difficulty choice.
                play.Tap(100, 290);
                Assert.True(play.Get<bool>("diffchange"));
                // At y 335, x 300 picks Hard, which is difficulty 2.
                play.Tap(300, 335);
                Assert.False(play.Get<bool>("diffchange"));
                Assert.Equal(2f, play.Get<float>("difficulty"));
                play.Touch(TouchLocationState.Pressed, 200, 450);
                play.Frames(1);
                // The sum of the absolute values of circleX and circleY after the first frame is
                // the baseline. Its growth over the next frame is the step: with Hard, 8 times 2
                // gives 16. The check is to 2 decimal places, and it holds only while neither
                // coordinate changes sign between the two frames.
                float step = Math.Abs(play.Get<float>("circleX")) + Math.Abs(play.Get<float>("circleY"));
                play.Frames(1);
                float step2 = Math.Abs(play.Get<float>("circleX")) + Math.Abs(play.Get<float>("circleY")) - step;
                Assert.Equal(16f, step2, 2);
            }
        }

        //Bakåtknappen i en runda går till menyn och stannar där
        [Fact]
        public void BackFromRound()
        {
            using (Play play = new Play())
            {
                bool exiting = false;
                // Exiting fires when the game closes; the flag shows whether Back closed it.
                play.Game.Exiting += (sender, args) => exiting = true;
                play.Touch(TouchLocationState.Pressed, 200, 450);
                // Back during a round leads to the menu, not to Game Over.
                play.Back();
                Assert.True(play.Get<bool>("menu"));
                Assert.False(play.Get<bool>("gameover"));
                //Ett tryck syns bara en frame, så spelet avslutas inte från menyn
                play.Frames(2);
                Assert.False(exiting);
            }
        }

        //En runda som lämnas kommer tillbaka som Game Over
        [Fact]
        public void LeaveAndReturn()
        {
            Play.Saved = null;
            using (Play play = new Play())
            {
                play.Touch(TouchLocationState.Pressed, 200, 450);
                play.TakeStar();
                //Fönstret tappar och får fokus: MonoGames plattform sätter IsActive
                object gamePlatform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(play.Game);
                PropertyInfo isActive = gamePlatform.GetType().GetProperty("IsActive");
                isActive.SetValue(gamePlatform, false);
                // The running round is stored in the phone state as over, so coming back shows
                // Game Over instead of the round.
                Assert.Equal(true, PhoneApplicationService.Current.State["gameover"]);
                //Det nya rekordet sparas när spelet lämnas
                Assert.Contains("<HighScore>200</HighScore>", Play.Saved);
                isActive.SetValue(gamePlatform, true);
                // Getting focus back restores gameover from the stored state.
                Assert.True(play.Get<bool>("gameover"));
                Assert.False(play.Get<bool>("menu"));
            }
        }

        //SaveToFile skriver highscore som LoadFromFile läser vid nästa start
        [Fact]
        public void HighScoreKeptBetweenRuns()
        {
            Play.Saved = null;
            using (Play play = new Play())
            {
                Assert.Equal(0, play.Get<int>("highscore"));
                // Writes the private field directly, then saves without leaving or pressing Back.
                play.Set("highscore", 900);
                play.Game.SaveToFile();
            }
            // Saved is not reset in between, so the second game reads the file the first one
            // wrote.
            using (Play play = new Play())
            {
                Assert.Equal(900, play.Get<int>("highscore"));
            }
        }

        //Poängen för en stjärna vid varje svårighetsgrad
        [Fact]
        public void StarPointsAtEachDifficulty()
        {
            using (Play play = new Play())
            {
                // Each pair is the x of a difficulty button at y 335 and the points one star is
                // worth there.
                foreach ((float x, int points) in new[] { (50f, 100), (150f, 200), (300f, 400) })
                {
                    play.Tap(100, 290);
                    play.Tap(x, 335);
                    play.Touch(TouchLocationState.Pressed, 200, 450);
                    play.TakeStar();
                    Assert.Equal(points, play.Get<int>("score"));
                    play.Touch(TouchLocationState.Released, 0, 0);
                    // Back from Game Over leads to the menu, where the next pass taps the
                    // difficulty item again.
                    play.Back();
                }
            }
        }

        //bg1, bg2 och bg3 kommer med först över 500, 1000 och 1500 gånger svårighetsgraden i kvadrat
        [Fact]
        public void ExtraBallsJoinPastThresholds()
        {
            using (Play play = new Play())
            {
                play.Touch(TouchLocationState.Pressed, 200, 450);
                // At the default 1.5 the factor is 2.25, so the thresholds are 1125, 2250 and
                // 3375. Stars come in steps of 200, so the loop ends at 3400, the first score past
                // all three, after 17 stars. Each star costs one frame, and the round must not end
                // in that time.
                while (play.Get<int>("score") < 3400)
                {
                    play.TakeStar();
                    int score = play.Get<int>("score");
                    Assert.False(play.Get<bool>("gameover"));
                    Assert.Equal(score > 1125, play.Get<bool>("bg1"));
                    Assert.Equal(score > 2250, play.Get<bool>("bg2"));
                    Assert.Equal(score > 3375, play.Get<bool>("bg3"));
                }
            }
        }

        //Bollen som når fingret avslutar rundan, och en högre highscore står kvar
        [Fact]
        public void BallCatchingFingerEndsRound()
        {
            // This saved record is higher than anything reached in 60 frames, so the test checks
            // that a lower score does not replace it.
            Play.Saved = "<State><HighScore>5000</HighScore></State>";
            using (Play play = new Play())
            {
                play.Touch(TouchLocationState.Pressed, 200, 450);
                // The finger stays still for 60 frames, enough time for the ball to reach it with
                // this seed.
                play.Frames(60);
                Assert.True(play.Get<bool>("gameover"));
                Assert.Equal(5000, play.Get<int>("highscore"));
            }
        }

        //Bakåtknappen på menyn avslutar spelet och sparar ett nytt rekord
        [Fact]
        public void BackOnMenuExits()
        {
            Play.Saved = null;
            using (Play play = new Play())
            {
                bool exiting = false;
                play.Game.Exiting += (sender, args) => exiting = true;
                play.Touch(TouchLocationState.Pressed, 200, 450);
                play.TakeStar();
                play.Touch(TouchLocationState.Released, 0, 0);
                // The first Back leaves Game Over for the menu, and the second Back, now on the
                // menu, closes the game and saves the new record.
                play.Back();
                Assert.False(exiting);
                play.Back();
                Assert.True(exiting);
                Assert.Contains("<HighScore>200</HighScore>", Play.Saved);
            }
        }
    }
}
