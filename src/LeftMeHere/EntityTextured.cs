/*
 * An Entity with a Texture2D, which is either given directly, given and then painted one solid
 * colour, or loaded through the game's content manager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LeftMeHere
{
    class EntityTextured : Entity
    {
        public Texture2D texture;
        public EntityTextured(Rectangle position, Texture2D texture) : base(position)
        {
            this.texture = texture;
        }

        public EntityTextured(Rectangle position, Texture2D texture, Color color) : base(position)
        {
            this.texture = texture;
            this.FillWithColor(color);
        }

        public EntityTextured(Rectangle position, string textureFilePath, Game activeGameObject) : base(position)
        {
            LoadTexture(textureFilePath, activeGameObject);
        }

        public void LoadTexture(string filepath, Game thisGameObject)
        {
            this.texture = thisGameObject.Content.Load<Texture2D>(filepath);
        }

        /// <summary>
        /// Overwrites every pixel of the existing texture with one colour through SetData. The
        /// texture must already be set, and every holder of that texture object sees the change.
        /// </summary>
        public void FillWithColor(Color color)
        {
            Color[] rawColorData = new Color[this.texture.Width * this.texture.Height];

            for (int i = 0; i < rawColorData.Length; i++)
            {
                rawColorData[i] = color;
            }

            this.texture.SetData<Color>(rawColorData);
        }

        /// <summary>
        /// Virtual so EntityWorldObject can move its colliders along with it; CameraManager moves
        /// everything through this property.
        /// </summary>
        public virtual int PosY
        {
            get { return position.Y; }
            set { position.Y = value; }
        }

    }
}
