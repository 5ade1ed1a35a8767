/*
 * A base positioned object: a public Rectangle whose X, Y, Width and Height properties read and
 * write its fields in place.
 */
using Microsoft.Xna.Framework;

namespace LeftMeHere
{
    class Entity
    {
        public Rectangle position;

        public Entity(Rectangle position)
        {
            this.position = position;
        }

        public int X
        {
            get { return position.X; }
            set { position.X = value; }
        }

        public int Y
        {
            get { return position.Y; }
            set { position.Y = value; }
        }

        public int Width
        {
            get { return position.Width; }
            set { position.Width = value; }
        }

        public int Height
        {
            get { return position.Height; }
            set { position.Height = value; }
        }

        /// <summary>
        /// Virtual so subclasses can use another rectangle; by default, reading or assigning it
        /// uses position itself.
        /// </summary>
        public virtual Rectangle TexturePos
        {
            get { return position; } //Position == Texturepos by default;
            set { position = value; }
        }
    }
}
