/*
 * A textured object carrying its own collision strips, which stay aligned with it when it moves
 * vertically.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace LeftMeHere
{
    class EntityWorldObject : EntityTextured
    {
        public EntityCollidable[] collidables;
        public EntityWorldObject(Rectangle position, Texture2D texture, EntityCollidable[] collidables) : base(position, texture)
        {
            this.collidables = collidables;
        }

        /// <summary>
        /// Sets each strip's Y to the new top, and side-3 strips to the bottom minus 10; height 40
        /// puts them at top + 30. collidables must not be null.
        /// </summary>
        public override int PosY
        {
            get { return position.Y; }
            set
            {
                position.Y = value;
                foreach(EntityCollidable entity in collidables)
                {
                    entity.Y = value;
                    if (entity.Dir == 3) //set correct ground values for downwards
                    {
                        entity.Y += this.Height - EntityCollidable.COLLIDER_BASE_WIDTH;
                    }
                }
            }
        }
    }
}
