/*
 * Checks each player-facing behaviour of the game, either by running the real game through
 * TestGame or by building an EntityMovable or CameraManager directly and stepping it. The
 * game-level tests advance with Frames and read or place private fields by name. They hold keys
 * through the static keyboard list, so each test calls Press with no keys afterwards to release
 * them before the next test. ReachFinish starts the timer and puts the player on the finish area,
 * which the end-screen tests rely on.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace LeftMeHere.Tests
{
    // One test for each job in JOBS.md
    public class JobTests
    {
        /// <summary>
        /// Step passes this as the elapsed time, so sixty steps stand for one second of play.
        /// </summary>
        const float FRAME = 1f / 60;

        [Fact]
        public void J1_Start_ShowsTheLevelWithThePlayerOnTheGroundAndTheClockAtZero()
        {
            using var game = new TestGame();
            game.Frames(30);

            var backBuffer = game.GraphicsDevice.PresentationParameters;
            Assert.Equal((1920, 1080), (backBuffer.BackBufferWidth, backBuffer.BackBufferHeight));
            Assert.Equal(880, game.Player.position.Bottom);
            Assert.Equal("00:00", game.Clock.Time);
            // The sampled column starts at row 850, so index 0 is thirty pixels above the feet at
            // 880 and index 59 is row 909, inside the ground.
            Assert.Equal(new Color(128, 128, 128), game.ColumnUnderPlayer[0]); // grey_block
            Assert.Equal(new Color(63, 95, 42), game.ColumnUnderPlayer[59]); // TextureGround
        }

        [Fact]
        public void J2_Move_WalksJumpsAndIsHeldAndStoppedByPlatformsAndTheScreenBorder()
        {
            // The player's bottom starts at 810, so it must fall 70 pixels to reach the ground top
            // at 880.
            var player = new EntityMovable(new Rectangle(400, 650, 80, 160), null);
            // Colliders are the ground, a block whose left face is at X 700, a ledge over X 0 to
            // 300 with its underside at Y 600, and the screen border.
            player.collisionEntities = EntityCollidable.CreateCollisionEntities(new Rectangle(0, 880, 1920, 400))
                .Concat(EntityCollidable.CreateCollisionEntities(new Rectangle(700, 630, 250, 250)))
                .Concat(EntityCollidable.CreateCollisionEntities(new Rectangle(0, 500, 300, 100)))
                .Append(EntityCollidable.CreateScreenBorder(1080, 1920, 2))
                .ToArray();

            Step(player, 30);
            Assert.Equal(880, player.position.Bottom);

            Step(player, 60, Keys.D);
            Assert.Equal(700, player.position.Right);

            // The ledge spans Y 500 to 600 and the standing player spans 720 to 880, so only the
            // border stops this walk at X 0.
            Step(player, 90, Keys.A);
            Assert.Equal(0, player.X);

            int highest = player.Y;
            for (int i = 0; i < 20; i++)
            {
                Step(player, 1, Keys.W);
                highest = Math.Min(highest, player.Y);
            }
            // Jumping from X 0 puts the player under the ledge, so its top can rise no higher than
            // the ledge's underside at 600.
            Assert.Equal(600, highest); // lifted, then stopped by the underside above

            Step(player, 60);
            Assert.Equal(880, player.position.Bottom);

            // at 30 frames a second a step to the right also comes to rest
            player.ComputeMovement(new[] { Keys.D }, 2 * FRAME);
            for (int i = 0; i < 30; i++)
            {
                player.ComputeMovement(new Keys[0], 2 * FRAME);
            }
            // Starting from X 0, the held frame must move the player at least a pixel and the idle
            // frames must leave it below 100.
            Assert.InRange(player.X, 1, 100);
        }

        [Fact]
        public void J3_Climb_PansTheWorldDownWithParallaxAndSwapsInTheChunksAbove()
        {
            // The player's top at 100 is near the top of the 1080-pixel screen, which makes the
            // camera pan.
            var player = new EntityMovable(new Rectangle(400, 100, 80, 160), null);
            var background = new EntityTextured(new Rectangle(0, -2000, 1920, 3500), (Texture2D)null);
            // Four chunks, each 250 by 100 with its own colliders, stacked upward from the ground
            // at 880.
            var world = new[] { 880, -500, -1500, -2500 }.Select(y =>
            {
                var position = new Rectangle(0, y, 250, 100);
                return new EntityWorldObject(position, null, EntityCollidable.CreateCollisionEntities(position));
            }).ToArray();
            EntityTextured[] drawn = null;
            var camera = new CameraManager(world, new EntityTextured[0], ref drawn, player, background, -2000, 17);
            Rectangle start = Rectangle.Empty, end = Rectangle.Empty;

            for (int i = 0; i < 20; i++)
            {
                camera.UpdateWorldPosition(ref drawn, player, background, ref start, ref end);
            }
            int moved = world[0].Y - 880;
            Assert.True(moved > 0);
            // Both rectangles start at Y 0, so their Y equals the pan distance, the same as the
            // ground chunk's shift.
            Assert.Equal((moved, moved), (start.Y, end.Y));
            // The background moved, but less than the world did, which is the parallax.
            Assert.InRange(background.Y + 2000, 1, moved - 1);

            var ground = world[0].collidables[0];
            // The player is pinned at 100 until the ground chunk's first side leaves its
            // colliders, with 300 updates as the bound.
            for (int i = 0; i < 300 && player.collisionEntities.Contains(ground); i++)
            {
                player.Y = 100; // keeps climbing
                camera.UpdateWorldPosition(ref drawn, player, background, ref start, ref end);
            }

            var expected = world.Skip(1).SelectMany(w => w.collidables).ToList();
            Assert.Equal(expected.Count + 2, player.collisionEntities.Length);
            Assert.Equal(expected, player.collisionEntities.Take(expected.Count));
            // The two trailing colliders have Dir 2 and 4, the right and left sides in
            // CreateCollisionEntities order.
            Assert.Equal(new[] { 2, 4 }, player.collisionEntities.Skip(expected.Count).Select(c => c.Dir).OrderBy(d => d));
            Assert.Equal(-1000, world[3].Y - world[2].Y); // the swapped-in chunk stands where the level puts it
        }

        [Fact]
        public void J4_Timer_StartsWhenThePlayerTouchesTheStartArea()
        {
            using var game = new TestGame();
            game.Frames(70);
            Assert.Equal("00:00", game.Clock.Time);

            // Places the player on the private start area's top-left corner.
            game.Player.position.Location = game.Get<Rectangle>("gameStart").Location;
            game.Frames(70);

            Assert.NotEqual("00:00", game.Clock.Time);
        }

        [Fact]
        public void J5_Finish_StopsTheClockAndTheControlsAndFadesInTheEndScreen()
        {
            using var game = new TestGame();
            ReachFinish(game);
            string finalTime = game.Clock.Time;
            int x = game.Player.X;

            // Holding D for 90 frames must not move the player once the game has finished.
            TestGame.Press(Keys.D);
            game.Frames(90);
            TestGame.Press();

            Assert.False(game.Get<bool>("mainGameLoop"));
            Assert.Equal(finalTime, game.Clock.Time);
            Assert.Equal(x, game.Player.X);
            Assert.True(game.Get<Color>("endScreenFontColor").A > 0);
        }

        [Fact]
        public void J6_Retry_XOnTheEndScreenStartsTheLevelAgain()
        {
            using var game = new TestGame();
            ReachFinish(game);
            // A few frames on the end screen pass before X is pressed.
            game.Frames(5);

            TestGame.Press(Keys.X);
            game.Frames(1);
            TestGame.Press();

            Assert.True(game.Get<bool>("mainGameLoop"));
            Assert.Equal(400, game.Player.X);
            Assert.Equal("00:00", game.Clock.Time);
        }

        [Fact]
        public void J7_Quit_EscapeEndsTheGame()
        {
            using var game = new TestGame();
            game.Frames(1);
            bool exiting = false;
            game.Exiting += (sender, args) => exiting = true;

            TestGame.Press(Keys.Escape);
            game.Frames(1);
            TestGame.Press();

            Assert.True(exiting);
        }

        [Fact]
        public void J8_CrashRestart_PrintsTheMessageAndStartsTheGameAgainFourTimesInAll()
        {
            // Renaming Content makes asset loading fail, and Main is reached by reflection because
            // it is non-public.
            string content = Path.Combine(AppContext.BaseDirectory, "Content");
            var printed = new StringWriter();
            var console = Console.Out;
            Directory.Move(content, content + ".away");
            try
            {
                Console.SetOut(printed);
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            finally
            {
                Console.SetOut(console);
                Directory.Move(content + ".away", content);
            }

            Assert.Equal(string.Concat(Enumerable.Repeat("Could not load ZillaFont/ZillaSlab-Regular asset!" + Environment.NewLine, 4)), printed.ToString());
        }

        /// <summary>
        /// Holds the same keys for the given number of movement steps, each one FRAME long.
        /// </summary>
        static void Step(EntityMovable player, int frames, params Keys[] keys)
        {
            for (int i = 0; i < frames; i++)
            {
                player.ComputeMovement(keys, FRAME);
            }
        }

        /// <summary>
        /// One frame loads the game, the timer is switched on directly instead of through the start
        /// area, and one more frame lets the game see the player on the finish.
        /// </summary>
        static void ReachFinish(TestGame game)
        {
            game.Frames(1);
            game.Set("timerIsActive", true);
            game.Player.position.Location = game.Get<Rectangle>("gameEnd").Location;
            game.Frames(1);
        }
    }
}
