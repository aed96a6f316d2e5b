/*
 * Runs a portrait touch game at about 30 updates per second. The player holds a finger on the
 * screen while a ball steers toward it, up to three more balls patrol or bounce, and touching a
 * star adds points. The flags menu, howtoplay, gameinfo and gameover pick the screen. Update reads
 * touches and advances play only when all four flags are false, and Draw picks text or sprites
 * from the same flags. The high score is loaded in Initialize, raised from score in Draw, and
 * written to isolated storage as a small XML document, while screen flags are also kept in the
 * phone's transient state across deactivation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Phone.Shell;

namespace Chaser
{
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        
        //Texturerna
        Texture2D ball;
        Texture2D star;

        //Touch som används flitigt
        String fingerstringerX;
        String fingerstringerY;

        //Slumpinteger till stjärnan
        int starX;
        /// <summary>
        /// Star draw position. upStar sets starX to 1..449 and starY to 110..749, so starX is 0
        /// only before upStar first runs, which the scoring test checks.
        /// </summary>
        int starY;
        /// <summary>
        /// Finger point used by every hit test. A press stores the raw touch position, but each
        /// move stores it shifted 30 pixels up and left, so the two sources differ by 30 on each
        /// axis.
        /// </summary>
        float fingerX;
        float fingerY;

        //Variabler för ballen
        float circleX = 150;
        /// <summary>
        /// Top-left draw position of the chasing ball; each new game resets it to (0,0) before any
        /// chasing, so these starting values are replaced.
        /// </summary>
        float circleY = 150;
        /// <summary>
        /// Per-frame step before difficulty scaling, recomputed in Update so that the absolute
        /// values of X and Y add up to cVelocity.
        /// </summary>
        float circleVelocityX;
        float circleVelocityY;
        /// <summary>
        /// Manhattan length of the chaser's unscaled step. At difficulty 1.5 it covers 12 pixels
        /// per frame, or 360 pixels per second at the 30 Hz rate.
        /// </summary>
        float cVelocity = 8;
        /// <summary>
        /// Set only from the menu, to 1, 1.5 or 2. It scales every ball's step and the points per
        /// star, and its square scales the score thresholds for the extra balls.
        /// </summary>
        float difficulty = 1.5f;

        //Variabler för de andra bollarna
        float bg1X;
        /// <summary>
        /// Top-left positions of the extra balls. bg1 circles the rectangle 0..420 by 0..740
        /// clockwise, bg2 circles 50..370 by 50..690 counterclockwise, and bg3 bounces inside
        /// 0..420 by 0..740.
        /// </summary>
        float bg2X;
        float bg3X;
        float bg1Y;
        float bg2Y;
        float bg3Y;
        
        //Bools som bestämmer vilka bollar som ska ritas ut 
        bool bg1;
        /// <summary>
        /// Each flag turns on once score passes its threshold in a round and off only when a new
        /// round starts. A ball whose flag is off is not moved, drawn or tested for hits, so its
        /// stale position does no harm.
        /// </summary>
        bool bg2;
        bool bg3;
        
        //Olika tillstånd i spelet
        bool gameover;
        /// <summary>
        /// Play runs only when menu, howtoplay, gameinfo and gameover are all false. confirm and
        /// diffchange open extra choices that only the menu screen reads, in both Update and Draw.
        /// </summary>
        bool howtoplay;
        bool gameinfo;
        bool confirm;
        bool diffchange;

        //Slumpindefinierare
        Random random = new Random();

        //Fonten
        SpriteFont Font1;

        //Poäng
        int score;
        /// <summary>
        /// Loaded from storage at start and raised to score in Draw; only the menu's clear
        /// confirmation sets it back to zero.
        /// </summary>
        int highscore;

        //Bollens hastighet per frame (bara bg3)
        float bg3vX = 6;
        /// <summary>
        /// Unscaled per-frame step of bg3. upbgs flips the signs at the walls, and these values are
        /// not reset between games, so a new round starts bg3 in the previous round's direction.
        /// </summary>
        float bg3vY = 6;

        //För att veta om spelaren trycker på skärmen
        bool released = true;
        
        //För att veta om spelet behöver starta om
        bool newgame = true;

        //För att veta om spelaren befinner sin i menyn
        bool menu = true;

        //Konstruktor 
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            // The 480 by 800 portrait back buffer sets the pixel coordinates that the touch
            // regions in Update and the edge clamps in upbgs are laid out in.
            graphics.PreferredBackBufferWidth = 480;
            graphics.PreferredBackBufferHeight = 800;
            graphics.IsFullScreen = true;
            graphics.SupportedOrientations = DisplayOrientation.Portrait;
            Content.RootDirectory = "Content";
            // 333333 ticks of 100 ns is about 33.3 ms, so Update targets 30 calls per second.
            // Every speed in this class is in pixels per call.
            TargetElapsedTime = TimeSpan.FromTicks(333333);
            // While the game is inactive, a second passes between frames.
            InactiveSleepTime = TimeSpan.FromSeconds(1);
        }
 
        protected override void Initialize()
        {
            // The saved high score is read before base.Initialize, which goes on to call
            // LoadContent.
            LoadFromFile();
            base.Initialize();
        }

        //laddar in bilderna och fonten
        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // The same ball texture is drawn for the chaser and for all three extra balls.
            ball = Content.Load<Texture2D>("spikyball"); 
            star = Content.Load<Texture2D>("star3");
            Font1 = Content.Load<SpriteFont>("Courier New");
        }

        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Each call handles Back first, then touch events, then one step of play. Screen changes
        /// made by touches take effect in the same call, so a tap on Play resets and starts the
        /// round at once.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            //Ser om bakåtknappen trycks
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
            {
                // From the menu, Back saves and exits. From any other screen it returns to the
                // menu and sets newgame, so the next round starts fresh.
                if (menu)
                {
                    SaveToFile();
                    Exit();
                }
                else
                {
                    menu = true;
                    howtoplay = false;
                    gameinfo = false;
                    gameover = false;
                    newgame = true;
                    diffchange = false;
                    confirm = false;
                }
            }

            //Om spelaren trycker nånstans på skärmen
            TouchCollection touches = TouchPanel.GetState();
            // All touches of this frame are processed in order, so with several fingers the last
            // event seen decides the finger point and released.
            foreach (TouchLocation touch in touches)
            {
                switch (touch.State)
                {
                    // Only a fresh press checks button regions. Moves only track the finger, so
                    // dragging a held finger across the screen never triggers a button.
                    case TouchLocationState.Pressed:
                        fingerX = touch.Position.X;
                        fingerstringerX = fingerX.ToString();
                        fingerY = touch.Position.Y;
                        fingerstringerY = fingerY.ToString();

                        //Varje state på menyn har egna tryckytor
                        if (fingerX > 385 && fingerY > 755)
                        {
                            menu = true;
                            gameover = false;
                            gameinfo = false;
                            howtoplay = false;
                        }
                        if (menu)
                        {
                            // The Play region, x 80..380 and y 400..500, is shared by the menu,
                            // how-to-play and game-over screens. Clearing released makes the held
                            // finger count as down before any Moved event arrives, so the round
                            // does not end at once.
                            if (fingerX > 80 && fingerX < 380 && fingerY < 500 && fingerY > 400)
                            {
                                menu = false;
                                newgame = true;
                                released = false;
                            }
                            // The left-hand menu rows are 40-pixel bands under x 220: how to play
                            // is 150..190, game info 190..230, clear 230..270 and difficulty
                            // 270..310. Because the bounds are strict, a tap exactly on a shared
                            // edge picks neither row.
                            if (fingerX < 220 && fingerY < 190 && fingerY > 150)
                            {
                                menu = false;
                                howtoplay = true;
                            }
                            if (fingerX < 220 && fingerY < 230 && fingerY > 190)
                            {
                                menu = false; 
                                gameinfo = true;
                            }
                            // The confirm test comes before the else branch, so the tap that opens
                            // the question cannot also answer it in the same pass. Tapping the
                            // clear row again closes it.
                            if (confirm)
                            {
                                if (fingerX < 220 && fingerY < 270 && fingerY > 230)
                                {
                                    confirm = false;
                                }
                                // Yes zeroes both scores and writes the zero high score to storage
                                // immediately.
                                if (fingerX > 370 && fingerX < 420 && fingerY < 265 && fingerY > 230)
                                {
                                    score = 0;
                                    highscore = 0;
                                    confirm = false;
                                    SaveToFile();
                                }
                                if (fingerX > 370 && fingerX < 420 && fingerY < 300 && fingerY > 265)
                                {
                                    confirm = false;
                                }
                            }
                            else
                            {
                                if (fingerX < 220 && fingerY < 270 && fingerY > 230)
                                {
                                    confirm = true;
                                }
                            }
                            if (diffchange)
                            {
                                if (fingerX < 220 && fingerY < 310 && fingerY > 270)
                                {
                                    diffchange = false;
                                }
                                // The choice row spans y 310..360 and is split at x 100 and 200. A
                                // tap exactly at 100 or 200 matches none of the three and leaves
                                // the choice open.
                                if (fingerX < 100 && fingerY > 310 && fingerY < 360)
                                {
                                    difficulty = 1;
                                    diffchange = false;
                                }
                                if (fingerX < 200 && fingerX > 100 && fingerY > 310 && fingerY < 360)
                                {
                                    difficulty = 1.5f;
                                    diffchange = false;
                                }
                                if (fingerX > 200 && fingerY > 310 && fingerY < 360)
                                {
                                    difficulty = 2;
                                    diffchange = false;
                                }
                            }
                            else
                            {
                                if (fingerX < 220 && fingerY < 310 && fingerY > 270)
                                {
                                    diffchange = true;
                                }
                            }
                        }
                        else if (howtoplay)
                        {
                            // menu is already false here, so clearing howtoplay alone switches
                            // straight to play. The game-info screen has no Play region and is
                            // left only through Back or the corner.
                            if (fingerX > 80 && fingerX < 380 && fingerY < 500 && fingerY > 400)
                            {
                                howtoplay = false;
                                newgame = true;
                                gameover = false;
                                released = false;
                            }
                        }
                        else if (gameover)
                        {
                            if (fingerX > 80 && fingerX < 380 && fingerY < 500 && fingerY > 400)
                            {
                                gameover = false;
                                newgame = true;
                                released = false;
                            }
                        }
                        break;
                    // Lifting any finger sets released, which ends a running round at the next
                    // play check.
                    case TouchLocationState.Released:
                        released = true;
                        break;
                    case TouchLocationState.Moved:
                        // The shifted point is what the 30-pixel hit tests below compare with each
                        // ball's top-left draw position.
                        fingerX = touch.Position.X - 30;
                        fingerY = touch.Position.Y - 30;
                        released = false;
                        break;
                }
            }

            //Om spelet är igång
            if (!menu && !gameinfo && !howtoplay && !gameover)
            {
                //Om spelaren släpper fingret så spelet över
                if (released)
                {
                    // The round ends as soon as released is true, which is the first update after
                    // the finger lifts.
                    gameover = true;
                }
                else
                {
                    //ser om spelet måste starta om
                    if (newgame)
                    {
                        // Runs once per round, before any hit test. Extra balls are hidden, and
                        // their positions are set again when each one turns on. The save here
                        // writes the high score that Draw raised during the previous round.
                        score = 0;
                        bg1 = false;
                        bg2 = false;
                        bg3 = false;
                        upStar();
                        SaveToFile();
                        circleX = 0;
                        circleY = 0;
                        circleVelocityX = 0;
                        circleVelocityY = 0;
                        newgame = false;
                    }

                    //Ser om ballen krokat med touch
                    if (Math.Abs(fingerX - circleX) < 30 && Math.Abs(fingerY - circleY) < 30)
                    {
                        // Set when the finger point is less than 30 pixels from the chaser's
                        // position on both axes, which is a square test rather than a circle. The
                        // rest of this call still runs after gameover is set, so the balls move
                        // and a star can still score this frame.
                        gameover = true;
                    }

                    //Ser om spelaren krockat med bg1
                    if (Math.Abs(fingerX - bg1X) < 30 && Math.Abs(fingerY - bg1Y) < 30 && bg1)
                    {
                        // Each extra ball is tested only while its flag is on.
                        gameover = true;
                    }

                    //Ser om spelaren krockat med bg2
                    if (Math.Abs(fingerX - bg2X) < 30 && Math.Abs(fingerY - bg2Y) < 30 && bg2)
                    {
                        gameover = true;
                    }

                    //Ser om spelaren krockat med bg3
                    if (Math.Abs(fingerX - bg3X) < 30 && Math.Abs(fingerY - bg3Y) < 30 && bg3)
                    {
                        // The chase step below is the else branch of this bg3 test only, so on a
                        // bg3 hit the chaser keeps last frame's velocity for this step.
                        gameover = true;
                    }
                    else
                    {
                        //Ballens jaktlogik
                        float distanceX = fingerX - circleX;
                        float distanceY = fingerY - circleY;
                        float angle = distanceX / (Math.Abs(distanceX) + Math.Abs(distanceY));
                        float angle2 = distanceY / (Math.Abs(distanceX) + Math.Abs(distanceY));
                        circleVelocityX = cVelocity * angle;
                        circleVelocityY = cVelocity * angle2;
                    }
                    
                    //Uppateringar för ballen
                    circleX = circleX + circleVelocityX * difficulty;
                    circleY = circleY + circleVelocityY * difficulty;

                    //Ser om man krockat med star
                    if (Math.Abs((starX - 10) - fingerX) < 20 && Math.Abs((starY - 10) - fingerY) < 20)
                    {
                        // The star's hit box is 20 pixels each way around the star position minus
                        // 10. While starX is still 0, a touch scores nothing but still moves the
                        // star.
                        if (starX != 0)
                        {
                            // Comparing the float with 1.5 matches exactly, because 1.5 has an
                            // exact binary form. Any difficulty other than 1 or 1.5 scores as
                            // hard.
                            if (difficulty == 1)
                            {
                                score += 100;
                            }
                            else if (difficulty == 1.5)
                            {
                                score += 200;
                            }
                            else
                            {
                                score += 400;
                            }
                        }
                        // The star jumps to a new random place after every hit, and it scores
                        // again on the next frame only if that place also overlaps the finger.
                        upStar();
                    } 
                    
                    //Ser om alla bgs har blivit aktiverade
                    if (score > 500 * difficulty * difficulty && !bg1)
                    {
                        // Thresholds grow with the square of difficulty while points per star grow
                        // about linearly, so each ball arrives after about the same number of
                        // stars. bg1 needs more than 500, 1125 or 2000 points, reached at the
                        // sixth star on easy, medium and hard. bg2 arrives at star 11, 12 or 11
                        // and bg3 at star 16, 17 or 16. The !bg check stops the start position
                        // from being reset on every later frame.
                        bg1 = true;    
                        bg1X = 0;
                        bg1Y = 0;
                    }
                    if (score > 1000 * difficulty * difficulty && !bg2)
                    {
                        bg2 = true;
                        // bg2 starts at the top-right corner of its loop, so upbgs first sends it
                        // left along the top.
                        bg2X = 370;
                        bg2Y = 50;
                    }
                    if (score > 1500 * difficulty * difficulty && !bg3)
                    {
                        bg3 = true;
                        // bg3 starts at the top-left corner and bounces from there.
                        bg3X = 0;
                        bg3Y = 0;
                    }
                    // The extra balls move after the hit tests, so each collision is judged
                    // against the positions drawn on the previous frame.
                    upbgs();
                }
                base.Update(gameTime);
            }
        }

        //Flyttar stjärnan till en slumpad plats
        protected void upStar()
        {
            // Random.Next excludes its upper bound, so starX is 1..449 and starY is 110..749. No
            // star appears in the top 110 pixels, where the score labels are drawn.
            starX = random.Next(1, 450);
            starY = random.Next(110, 750);
        }

        //Interessanta funktionen för bg1, bg2, och bg3
        protected void upbgs()
        {
            // bg1 picks its move from the edge it lies on: along the top it goes right, down the
            // right side, left along the bottom and up the left side. The top and bottom tests
            // need exact float equality, which holds because steps of 10, 15 and 20 pixels are
            // whole numbers.
            if (bg1)
            {
                if (bg1Y == 0)
                {
                    if (bg1X < 420)
                    {
                        bg1X += (10f * difficulty);
                    }
                    else
                    {
                        // At the top-right corner, the first step down leaves the top edge, and X
                        // is pinned to 420 so the right-side branch matches.
                        bg1Y += (10f * difficulty);
                        bg1X = 420;
                    }
                }
                else if (bg1Y == 740)
                {
                    // The bottom run ends only when X lands on exactly 0, because the left-side
                    // branch needs X == 0 and this else does not pin X. 420 is a multiple of the
                    // 10, 15 and 20 pixel steps, so X lands on 0 with all three difficulty values.
                    if (bg1X > 0)
                    {
                        bg1X -= (10f * difficulty);
                    }
                    else
                    {
                        bg1Y -= (10f * difficulty);
                    }
                }
                else if (bg1X == 0)
                {
                    // Climbing overshoots 0 when 740 is not a multiple of the step. With a step of
                    // 15, Y goes 740, 725, ..., 20, 5, -10, so Y is clamped to 0 to match the
                    // top-edge test; descending clamps at 740 the same way.
                    bg1Y -= (10f * difficulty);
                    if (bg1Y < 0)
                    {
                        bg1Y = 0;
                    }
                }
                else if (bg1X == 420)
                {
                    bg1Y += (10f * difficulty);
                    if (bg1Y > 740) {
                        bg1Y = 740;
                    }
                }
            }
            if (bg2)
            {
                // bg2 runs inside bg1's loop: along the top it goes left, down the left side,
                // right along the bottom and up the right side. Both horizontal runs pin X at the
                // turn, so X can overshoot for one frame (55 to 40 at step 15) while the vertical
                // branches still match.
                if (bg2Y == 50)
                {
                    if (bg2X > 50)
                    {
                        bg2X -= (10f * difficulty);
                    }
                    else
                    {
                        bg2Y += (10f * difficulty);
                        bg2X = 50;
                    }
                }
                else if (bg2Y == 690)
                {
                    if (bg2X < 370)
                    {
                        bg2X += (10f * difficulty);
                    }
                    else
                    {
                        bg2Y -= (10f * difficulty);
                        bg2X = 370;
                    }
                }
                else if (bg2X == 50)
                {
                    bg2Y += (10f * difficulty);
                    if (bg2Y > 690)
                    {
                        bg2Y = 690;
                    }
                }
                else if (bg2X == 370)
                {
                    bg2Y -= (10f * difficulty);
                    if (bg2Y < 50)
                    {
                        bg2Y = 50;
                    }
                }
            }
            // Walls are checked before the move, so bg3 can sit up to one step past a wall for a
            // frame before it is clamped back and turned around. Both axes move by 6 times
            // difficulty, so it always travels on a diagonal.
            if (bg3)
            {
                if (bg3Y < 0)
                {
                    bg3vY = Math.Abs(bg3vY);
                    bg3Y = 0;
                }
                if (bg3X < 0)
                {
                    bg3vX = Math.Abs(bg3vX);
                    bg3X = 0;
                }
                if (bg3Y > 740)
                {
                    bg3vY = -Math.Abs(bg3vY);
                    bg3Y = 740;
                }
                if (bg3X > 420)
                {
                    bg3vX = -Math.Abs(bg3vX);
                    bg3X = 420;
                }

                bg3X += bg3vX * difficulty;
                bg3Y += bg3vY * difficulty;
            }
        }

        //Spararfunktionen som skickar highscoren till min iso storage
        public void SaveToFile()
        {
            // FileMode.Create replaces any earlier file, so the document holds only the current
            // high score, under State/HighScore.
            String hs = "SavedState.xml";

            // Get the iso
            using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // Open the file, creating it if necessary
                using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(hs, FileMode.Create, iso))
                {
                    // Open the StreamWriter
                    using (StreamWriter writer = new StreamWriter(stream))
                    {
                        // Create xml doc
                        XDocument document =
                            new XDocument(new XDeclaration("1.0", "utf-8", "yes"),
                                new XElement("State",
                                    new XElement("HighScore", highscore.ToString())));

                        // XDocument.ToString leaves out the declaration, so the file holds only
                        // the State element, which LoadFromFile parses.
                        writer.Write(document.ToString());
                    }
                }
            }
        }

        //Kollar fan om man har nån highscore i isoS
        public void LoadFromFile()
        {
            // An IsolatedStorageException from getting the store, opening the file or reading it
            // is swallowed, and highscore keeps its current value.
            String hs = "SavedState.xml";

            // Get the iso
            try
            {
                using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // Open the file
                    using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(hs, FileMode.Open, iso))
                    {
                        // Open the StreamReader
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            // Read the xmlfile
                            String inputString = reader.ReadToEnd();

                            // Read the states
                            XDocument xmlDoc = XDocument.Parse(inputString);
                            // Each State element contributes its HighScore child's text. A missing
                            // child casts to null and, like non-numeric text, fails TryParse and
                            // is skipped, so the last value that parses wins.
                            IEnumerable<string> states =
                                from c in xmlDoc.Descendants("State")
                                select (string)c.Element("HighScore");

                            // Taking the value from the xml
                            int number = 0;
                            foreach (string q in states)
                            {
                                if (Int32.TryParse(q, out number))
                                {
                                    highscore = number;
                                }
                            }
                        }
                    }
                }
            }
            catch (IsolatedStorageException)
            {
            }
        }
        //spar tillståndet när appen inaktiveras
        protected override void OnDeactivated(object sender, EventArgs args)
        {
            // Screen flags go into the phone's transient state dictionary and the high score goes
            // to storage. A round in progress, or the game-over screen, is recorded as game over,
            // so returning never resumes a round.
            PhoneApplicationService.Current.State["menu"] = menu; 
            PhoneApplicationService.Current.State["gameinfo"] = gameinfo; 
            PhoneApplicationService.Current.State["howtoplay"] = howtoplay;
            SaveToFile();

            if (!menu && !gameinfo && !howtoplay)
            {
                PhoneApplicationService.Current.State["gameover"] = true;
            }
            else
            {
                PhoneApplicationService.Current.State["gameover"] = false;
            }
        }

        //Loadfunktion 
        protected override void OnActivated(object sender, EventArgs args)
        {
            // The four keys are written together on deactivation, so checking one key is enough
            // before casting all four. With no saved keys, the current field values stay.
            if (PhoneApplicationService.Current.State.ContainsKey("menu"))
            {
                menu = (bool)PhoneApplicationService.Current.State["menu"];
                gameinfo = (bool)PhoneApplicationService.Current.State["gameinfo"];
                howtoplay = (bool)PhoneApplicationService.Current.State["howtoplay"];
                gameover = (bool)PhoneApplicationService.Current.State["gameover"];

            }
        }

        //Ritar spelet
        protected override void Draw(GameTime gameTime)
        {
            //olika färger för olika states
            if (menu || gameinfo || howtoplay)
            {
                GraphicsDevice.Clear(Color.DimGray);
            }
            else if (gameover)
            {
                GraphicsDevice.Clear(Color.Gray);
            }
            else
            {
                GraphicsDevice.Clear(Color.DarkBlue);
            }

            // Begin with default settings draws in call order, so the 0.5 layer depths passed
            // below have no effect and later calls draw on top.
            spriteBatch.Begin();

            // Text och bokstavs info cachas
            String scoreText;
            String highscoreText;

            String menuText = "Menu";

            String playstring = "Play!";

                //Menu
            String howToPlay = "How to play";
            String gameInfo = "Game info";

                //HowToPlay
            String howtoplayline = "Hold your finger on the screen";
            String howtoplayline2 = "and avoid the spiky balls!";
            String howtoplayline3 = "Try to get as many stars as you";
            String howtoplayline4 = "can to beat your high score!";
            String howtoplayline5 = "Press the back button at any";
            String howtoplayline6 = "time to go to the main menu.";

                //GameInfo
            String Version = "Version 1.1";
            String Contact = "Contact: contact@gamestudio.example";

                //Clear high score
            String cleartext1 = "Clear high score";
            String cleartext2 = "Really?";
            String yes = "Yes";
            String no = "No";

                //GameOver
            String gameOver = "Game Over";
            String play = "Press and hold";
            String playMore = "here to play!";
            String playMore2 = "here to replay!";

                //Difficulty
            String difficulty = "Difficulty";
            String easy = "Easy";
            String medium = "Medium";
            String hard = "Hard";

            //Uppdaterar texten med score och highscore
            scoreText = "Score: ";
            scoreText += score.ToString();
            highscoreText = "High: ";
            highscoreText += highscore.ToString();

            //Utreder varje cache storlek
            Vector2 scoreSize = Font1.MeasureString(scoreText) / 2;
            Vector2 highscoreSize = Font1.MeasureString(highscoreText) / 2;
            Vector2 Menu = Font1.MeasureString(menuText) / 2;

            Vector2 PlayButton = Font1.MeasureString(playstring) / 2;

            // Draw, not Update, raises highscore to score. The High label was built above from the
            // old value, so it trails a new record by one frame, and the storage writes in Update
            // pick up the raised value later.
            if (score > highscore) {
                highscore = score;
            }

            //Texten som ev ska visas
            if (menu) {
                spriteBatch.DrawString(Font1, play, new Vector2(135, 420), Color.LawnGreen, 0.0f, Menu, 1.1f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, playMore, new Vector2(135, 460), Color.LawnGreen, 0.0f, Menu, 1.1f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, menuText, new Vector2(75, 120), Color.Cornsilk, 0.0f, Menu, 1.0f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, howToPlay, new Vector2(75, 170), Color.Yellow, 0.0f, Menu, 0.75f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, gameInfo, new Vector2(75, 210), Color.Coral, 0.0f, Menu, 0.75f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, scoreText, new Vector2(365, 30), Color.Cyan, 0.0f, scoreSize, 1.1f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, highscoreText, new Vector2(365, 60), Color.Cyan, 0.0f, highscoreSize, 1.1f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, difficulty + ":", new Vector2(290, 90), Color.Black, 0.0f, Menu, 0.65f, SpriteEffects.None, 0.5f);
                // Any value other than 1 or 1.5 is labelled hard, matching the scoring in Update.
                if (this.difficulty == 1)
                {
                    spriteBatch.DrawString(Font1, easy, new Vector2(440, 90), Color.LightGreen, 0.0f, Menu, 0.65f, SpriteEffects.None, 0.5f);
                }
                else if (this.difficulty == 1.5)
                {
                    spriteBatch.DrawString(Font1, medium, new Vector2(425, 90), Color.DarkBlue, 0.0f, Menu, 0.65f, SpriteEffects.None, 0.5f);
                }
                else
                {
                    spriteBatch.DrawString(Font1, hard, new Vector2(440, 90), Color.DarkRed, 0.0f, Menu, 0.65f, SpriteEffects.None, 0.5f);
                }
                spriteBatch.DrawString(Font1, cleartext1, new Vector2(70, 250), Color.White, 0.0f, Menu, 0.65f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, difficulty, new Vector2(70, 290), Color.Black, 0.0f, Menu, 0.65f, SpriteEffects.None, 0.5f);
                // Yes and No are drawn beside the clear row, where Update's answer boxes at x
                // 370..420 lie.
                if (confirm)
                {
                    spriteBatch.DrawString(Font1, cleartext2, new Vector2(280, 250), Color.Black, 0.0f, Menu, 0.65f, SpriteEffects.None, 0.5f);
                    spriteBatch.DrawString(Font1, yes, new Vector2(400, 250), Color.DarkGreen, 0.0f, Menu, 0.8f, SpriteEffects.None, 0.5f);
                    spriteBatch.DrawString(Font1, no, new Vector2(400, 290), Color.Red, 0.0f, Menu, 0.8f, SpriteEffects.None, 0.5f);
                }
                if (diffchange)
                {
                    spriteBatch.DrawString(Font1, easy, new Vector2(70, 330), Color.LightGreen, 0.0f, Menu, 0.65f, SpriteEffects.None, 0.5f);
                    spriteBatch.DrawString(Font1, medium, new Vector2(140, 330), Color.DarkBlue, 0.0f, Menu, 0.65f, SpriteEffects.None, 0.5f);
                    spriteBatch.DrawString(Font1, hard, new Vector2(250, 330), Color.DarkRed, 0.0f, Menu, 0.65f, SpriteEffects.None, 0.5f);
                }
            }
            else if (howtoplay)
            {
                
                spriteBatch.DrawString(Font1, play, new Vector2(135, 420), Color.LawnGreen, 0.0f, Menu, 1.1f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, playMore, new Vector2(135, 460), Color.LawnGreen, 0.0f, Menu, 1.1f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, howToPlay + ":", new Vector2(75, 170), Color.Yellow, 0.0f, Menu, 0.8f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, howtoplayline, new Vector2(75, 210), Color.Yellow, 0.0f, Menu, 0.7f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, howtoplayline2, new Vector2(75, 235), Color.Yellow, 0.0f, Menu, 0.7f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, howtoplayline3, new Vector2(75, 280), Color.Yellow, 0.0f, Menu, 0.7f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, howtoplayline4, new Vector2(75, 305), Color.Yellow, 0.0f, Menu, 0.7f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, howtoplayline5, new Vector2(75, 340), Color.Yellow, 0.0f, Menu, 0.7f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, howtoplayline6, new Vector2(75, 365), Color.Yellow, 0.0f, Menu, 0.7f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, scoreText, new Vector2(365, 30), Color.Cyan, 0.0f, scoreSize,1.1f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, highscoreText, new Vector2(365, 60), Color.Cyan, 0.0f, highscoreSize,1.1f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, difficulty + ":", new Vector2(290, 90), Color.Black, 0.0f, Menu,0.65f, SpriteEffects.None, 0.5f);
                if (this.difficulty == 1)
                {
                    spriteBatch.DrawString(Font1, easy, new Vector2(440, 90), Color.LightGreen, 0.0f, Menu, 0.65f, SpriteEffects.None, 0.5f);
                }
                else if (this.difficulty == 1.5)
                {
                    spriteBatch.DrawString(Font1, medium, new Vector2(425, 90), Color.DarkBlue, 0.0f, Menu, 0.65f, SpriteEffects.None, 0.5f);
                }
                else
                {
                    spriteBatch.DrawString(Font1, hard, new Vector2(440, 90), Color.DarkRed, 0.0f, Menu, 0.65f, SpriteEffects.None, 0.5f);
                }
            }
            else if (gameinfo)
            {
                spriteBatch.DrawString(Font1, gameInfo + ":", new Vector2(75, 170), Color.Coral, 0.0f, Menu, 0.8f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, Version, new Vector2(75, 210), Color.Coral, 0.0f, Menu, 0.7f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, Contact, new Vector2(75, 240), Color.Coral, 0.0f, Menu, 0.7f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, scoreText, new Vector2(365, 30), Color.Cyan, 0.0f, scoreSize, 1.1f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, highscoreText, new Vector2(365, 60), Color.Cyan, 0.0f, highscoreSize, 1.1f, SpriteEffects.None, 0.5f);
                // This label marks the bottom-right corner that Update treats as a return to the
                // menu on any screen.
                spriteBatch.DrawString(Font1, menuText, new Vector2(430, 785), Color.Cornsilk, 0.0f, Menu, 1.0f, SpriteEffects.None, 0.5f);
            }
            else if (gameover)
            {
                spriteBatch.DrawString(Font1, play, new Vector2(135, 420), Color.LawnGreen, 0.0f, Menu, 1.1f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, playMore2, new Vector2(135, 460), Color.LawnGreen, 0.0f, Menu, 1.1f,SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, scoreText, new Vector2(365, 30), Color.Cyan, 0.0f, scoreSize,1.1f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, highscoreText, new Vector2(365, 60), Color.Cyan, 0.0f, highscoreSize, 1.1f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, menuText, new Vector2(430, 785), Color.Cornsilk, 0.0f, Menu, 1.0f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, gameOver, new Vector2(150, 220), Color.Firebrick, 0.0f, Menu, 1.75f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, difficulty+":", new Vector2(290, 90), Color.Black, 0.0f, Menu, 0.65f, SpriteEffects.None, 0.5f);
                if (this.difficulty == 1)
                {
                    spriteBatch.DrawString(Font1, easy, new Vector2(440, 90), Color.LightGreen, 0.0f, Menu, 0.65f, SpriteEffects.None, 0.5f);
                }
                else if (this.difficulty == 1.5)
                {
                    spriteBatch.DrawString(Font1, medium, new Vector2(425, 90), Color.DarkBlue, 0.0f, Menu, 0.65f, SpriteEffects.None, 0.5f);
                }
                else
                {
                    spriteBatch.DrawString(Font1, hard, new Vector2(440, 90), Color.DarkRed, 0.0f, Menu, 0.65f, SpriteEffects.None, 0.5f);
                }
            }
            else
            {
                //Om det inte är i nån vald menu
                spriteBatch.Draw(ball, new Vector2(circleX, circleY), Color.White);
                // Balls and star are drawn at the top-left positions that the hit tests in Update
                // compare with the finger point. The star is drawn after the balls, so it appears
                // above them.
                if (bg1)
                {
                    spriteBatch.Draw(ball, new Vector2(bg1X, bg1Y), Color.White);
                }
                if (bg2)
                {
                    spriteBatch.Draw(ball, new Vector2(bg2X, bg2Y), Color.White);
                }
                if (bg3)
                {
                    spriteBatch.Draw(ball, new Vector2(bg3X, bg3Y), Color.White);
                }
                spriteBatch.Draw(star, new Vector2(starX, starY), Color.White);
                spriteBatch.DrawString(Font1, scoreText, new Vector2(365, 30), Color.Cyan, 0.0f, scoreSize, 1.1f, SpriteEffects.None, 0.5f);
                spriteBatch.DrawString(Font1, highscoreText, new Vector2(365, 60), Color.Cyan, 0.0f, highscoreSize, 1.1f, SpriteEffects.None, 0.5f);     
            }
            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
