using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

// every test that starts the game shares the one window and keyboard, so none run side by side
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LeftMeHere.Tests
{
    // The real game, stepped frame by frame; its private state is read and placed by reflection
    class TestGame : LeftMeHere
    {
        // a column of the drawn frame, from where the player's feet rest down into the ground
        public Color[] ColumnUnderPlayer = new Color[60];

        /// <summary>
        /// Fields are found by name; renaming one in LeftMeHere makes Field return null and the
        /// test fail at run time.
        /// </summary>
        public T Get<T>(string field) => (T)Field(field).GetValue(this);

        public void Set(string field, object value) => Field(field).SetValue(this, value);

        public EntityMovable Player => Get<EntityMovable>("playerCharacter");

        public TimeTracker Clock => Get<TimeTracker>("timeTracker");

        /// <summary>
        /// Each RunOneFrame does one Update and one Draw, without the timing loop of Run.
        /// </summary>
        public void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                RunOneFrame();
            }
        }

        // keys as the SDL platform would hold them while they are down
        public static void Press(params Keys[] keys)
        {
            // Replaces the whole set of held keys; Press() with no keys releases them all.
            var down = (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            down.Clear();
            down.AddRange(keys);
        }

        protected override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            // Column x 440 is the player's middle (400 to 480); y 850 to 909 spans the feet
            // resting at 880.
            GraphicsDevice.GetBackBufferData(new Rectangle(440, 850, 1, 60), ColumnUnderPlayer, 0, 60);
        }

        /// <summary>
        /// Looks up LeftMeHere's private fields, since TestGame declares none of them.
        /// </summary>
        static FieldInfo Field(string name) => typeof(LeftMeHere).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
    }
}
