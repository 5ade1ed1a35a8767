/*
 * Runs the game as a MonoGame Game: it sets a 1920x1080 fullscreen mode and loads fonts, textures
 * and the level. Each frame it moves the player, lets the camera manager choose and shift the
 * entities to draw, and times the run between a start zone and an end zone. Touching the start
 * zone starts the timer. Touching the end zone afterwards stops the timer, clears input and
 * switches to an end screen whose text fades in. On the end screen only the X key is read, and it
 * restarts by calling LoadContent again, which resets all state; Draw renders the camera's entity
 * list, the timer, the end screen text and a full-screen filter, in that order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace LeftMeHere
{
    public class LeftMeHere : Game
    {
        // Initialization and Variables
        EntityMovable playerCharacter;
        EntityTextured background;
        /// <summary>
        /// Filled by the camera manager through ref parameters; Draw draws exactly these entities,
        /// in array order.
        /// </summary>
        EntityTextured[] drawTheseEntities;
        TimeTracker timeTracker;
        CameraManager cameraManager;
        /// <summary>
        /// Used both for the back buffer height and for the level space conversion in Level, so the
        /// level layout depends on this value.
        /// </summary>
        const int SCREENHEIGHT = 1080;

        Texture2D t_background;
        Texture2D t_playerCharacter;
        Texture2D t_filter;
        Texture2D t_timerBack;

        Rectangle gameStart;
        Rectangle gameEnd;
        Rectangle screen;
        Rectangle timerBackPosition;

        /// <summary>
        /// True while the run is between the start and end zones; TimeTracker is told to count only
        /// while it is true.
        /// </summary>
        bool timerIsActive;
        /// <summary>
        /// True during play; false once the end zone is reached, which makes Update read only
        /// restart input and Draw show the end screen.
        /// </summary>
        bool mainGameLoop;

        /// <summary>
        /// Seconds of fade left on the end screen text, counting down from BASE_FADE_IN_DELAY.
        /// </summary>
        float fadeInDelay;
        const float BASE_FADE_IN_DELAY = 5f;

        Color endScreenFontColor;
        string endScreenText;
        string endScreenRetryText;

        Vector2 endScreenTextPosition;
        Vector2 endScreenTimePosition;
        Vector2 endScreenRetryPosition;

        private GraphicsDeviceManager _graphics;
        private SpriteBatch _spriteBatch;

        float deltaTime;
        Keys[] keyboardInput;

        SpriteFont zilla;
        SpriteFont zillaMedium;
        SpriteFont bpDots;
        SpriteFont bpDotsLarge;

        Vector2 debugPosition;
        Vector2 timePosition;
        Vector2 timerBaseSize;

        float timerOffsetX;

        public LeftMeHere()
        {
            _graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            IsMouseVisible = false;
        }

        // Sets Screen Resolution
        protected override void Initialize()
        {
            // Resolution is applied after base.Initialize, which in MonoGame already calls
            // LoadContent, so content is loaded before the display mode changes.
            base.Initialize();
            _graphics.PreferredBackBufferWidth = 1920;
            _graphics.PreferredBackBufferHeight = SCREENHEIGHT;
            _graphics.IsFullScreen = true;
            _graphics.ApplyChanges();
        }

        // Sets Player Location, Textures and so on
        protected override void LoadContent()
        {
            // Also reached from AskForRestart, so everything here doubles as the reset for a new
            // run; setting mainGameLoop to true returns Update to normal input.
            mainGameLoop = true;
            _spriteBatch = new SpriteBatch(GraphicsDevice);

            // Load Fonts
            zilla = Content.Load<SpriteFont>("ZillaFont/ZillaSlab-Regular");
            zillaMedium = Content.Load<SpriteFont>("ZillaFont/ZillaSlab-Medium");
            bpDots = Content.Load<SpriteFont>("bpDots/bpdots-unicasesquare-bold");
            bpDotsLarge = Content.Load<SpriteFont>("bpDots/bpdots-unicasesquare-bold-large");

            // Load Textures 
            t_background = Content.Load<Texture2D>("images/gameBackgroundJPG");
            t_playerCharacter = Content.Load<Texture2D>("images/grey_block");
            t_filter = Content.Load<Texture2D>("images/Filter");
            t_timerBack = Content.Load<Texture2D>("images/TimerBox");

            // Load Entities and Levels

            drawTheseEntities = new EntityTextured[] { };
            
            playerCharacter = new EntityMovable(new Rectangle(400, 650, 80, 160), t_playerCharacter, null);
            background = new EntityTextured(new Rectangle(0, -2000, 1920, 3500), t_background);

            // Load Level Data from Document
            Level1 myLevel = new Level1();
            EntityWorldObject[] worldObjects = myLevel.GetWorld(this, SCREENHEIGHT);
            EntityTextured[] worldTextures = myLevel.GetWorldTextures(this, SCREENHEIGHT);

            // The camera gets drawTheseEntities by ref and may replace the array; -2000 matches
            // the background's starting Y.
            cameraManager = new CameraManager(worldObjects, worldTextures, ref drawTheseEntities, playerCharacter, background, -2000, 17);
            timeTracker = new TimeTracker(new Rectangle(200, 200, 200, 100));

            gameStart = new Rectangle(1250, 380, 250, 250);
            // The end zone lies far above the start (Y -18120 versus 380); both zones are passed
            // by ref to the camera each Update, so their positions can change as the view moves.
            gameEnd = new Rectangle(1000, -18120, 250, 250);

            timerIsActive = false;

            endScreenText = "You were fast and yet ...\nonly emptiness awaited you.\nNo tracks, no train and no trace of her.";
            endScreenTextPosition = new Vector2(430f, 290f);

            endScreenTimePosition = new Vector2(426f, 45f);

            endScreenRetryText = "PRESS X TO TRY AGAIN!";
            endScreenRetryPosition = new Vector2(430f, 570f);

            debugPosition = new Vector2(300f, 300f);
            timePosition = new Vector2(93f, 70f);
           
            timerBackPosition = new Rectangle(53, 62, 180, 73);
            // Width of the "00:00" string, used as the fixed slot that the running time is
            // centered in.
            timerBaseSize = bpDots.MeasureString("00:00");
            screen = new Rectangle(0, 0, 1920, SCREENHEIGHT);
        }

        // Where Game Logic get executed
        protected override void Update(GameTime gameTime)
        {
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Escape))
                Exit();

            // Time is relative to time it takes to produce one frame
            deltaTime = (float) gameTime.ElapsedGameTime.TotalSeconds;

            // Check Keyboardinput while playing
            if (mainGameLoop) {
                // After the end screen starts, keyboardInput keeps the empty array set in
                // CheckTimerGameState, so the player gets no further key input.
                keyboardInput = Keyboard.GetState().GetPressedKeys();
            // else check for retry input only
            } else {
                AskForRestart(Keyboard.GetState().GetPressedKeys());
            }

            playerCharacter.ComputeMovement(keyboardInput, deltaTime);
            cameraManager.UpdateWorldPosition(ref drawTheseEntities, playerCharacter, background, ref gameStart, ref gameEnd);

            CheckTimerGameState();
            timeTracker.UpdateTime(deltaTime, timerIsActive);
            // Time has to align in the same space regardless build of time string
            timerOffsetX = (timerBaseSize.X - bpDots.MeasureString(timeTracker.Time).X) / 2;

            ManageEndscreen(mainGameLoop);


            base.Update(gameTime);
        }

        // Temporary filled method, where everything get drawn to the screen
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.CornflowerBlue);

            _spriteBatch.Begin();

            // Draw all Entities of the current screensection
            foreach (EntityTextured t in drawTheseEntities)
            {
                _spriteBatch.Draw(t.texture, t.TexturePos, Color.White);
            }

            // Timer and String stuff
            _spriteBatch.Draw(t_timerBack, timerBackPosition, Color.White);
             // Adds half the width difference: if "00:00" measured 100 pixels and the current time
             // 80, the text shifts 10 pixels right and stays centered.
             _spriteBatch.DrawString(bpDots, timeTracker.Time, timePosition + new Vector2(timerOffsetX, 0), Color.White);

            // Draw Endscreen if it has been reached
            if (!mainGameLoop)
            {
                // ManageEndscreen raises the alpha of endScreenFontColor, so all three strings
                // fade in together.
                _spriteBatch.DrawString(zillaMedium, endScreenText, endScreenTextPosition, endScreenFontColor);
                _spriteBatch.DrawString(bpDotsLarge, timeTracker.Time, endScreenTimePosition, endScreenFontColor);
                _spriteBatch.DrawString(zillaMedium, endScreenRetryText, endScreenRetryPosition, endScreenFontColor);
            }

            // Nice Filter on top
            _spriteBatch.Draw(t_filter, screen, Color.White);

            _spriteBatch.End();

            base.Draw(gameTime);
        }

        protected void CheckTimerGameState()
        {
            // The start zone is checked only while the timer is off and the end zone only while it
            // runs, so the end needs the start first; the return keeps one frame from handling
            // both.
            if (!timerIsActive)
            {
                if (playerCharacter.position.Intersects(gameStart))
                {
                    timerIsActive = true;
                    return;
                }
            }
            else if (playerCharacter.position.Intersects(gameEnd))
            {
                timerIsActive = false;
                mainGameLoop = false;
                // Update no longer refreshes keyboardInput after this, so ComputeMovement receives
                // no keys from here on.
                keyboardInput = new Keys[] { };
                // Text color starts fully transparent (alpha 0) and ManageEndscreen fades it in.
                endScreenFontColor = new Color(new Vector4(11f/255, 7f/ 255, 8f/ 255, 0f));
                fadeInDelay = BASE_FADE_IN_DELAY;
            }
        }

        // Check if Retry was demanded, if yes reload everything
        protected void AskForRestart(Keys[] checkTheseKeys)
        {
            // Any X in the pressed list triggers a full reload. LoadContent sets mainGameLoop back
            // to true, so this method is not called again and a held X restarts only once.
            foreach (Keys k in checkTheseKeys)
            {
                if (k.Equals(Keys.X)) LoadContent();
            }
        }

        // Manage fading of Endscreen Background
        protected void ManageEndscreen(bool mainGameLoop)
        {
            // The parameter shadows the field and Update passes the field. Fading stops once the
            // remaining delay is no more than one frame's time. Alpha is the elapsed share of the
            // 5 second fade: with 2 seconds left, 255 * (5 - 2) / 5 = 153.
            if (!mainGameLoop && fadeInDelay > deltaTime)
            {
                fadeInDelay -= deltaTime;
                endScreenFontColor.A = (byte)(Byte.MaxValue * ((BASE_FADE_IN_DELAY - fadeInDelay) / BASE_FADE_IN_DELAY));
            }
        }
    }
}
