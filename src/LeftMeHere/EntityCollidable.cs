/*
 * Thin rectangular collision strips, each tagged with a side number from 1 to 4 that EntityMovable
 * reads to decide which way a body is pushed out. Factories build the strips along the edges of a
 * rectangle, or just outside the screen's left and right edges.
 */
using System;
using Microsoft.Xna.Framework;

namespace LeftMeHere
{
    class EntityCollidable : Entity
    {
        public static int COLLIDER_BASE_WIDTH = 10;
        public enum Direction { up, right, down, left};

        private int orientation; //1: upwards; 2: right; 3: bottom; 4: left
        public int Dir
        {
            get { return orientation; }
            private set //no setting the collisionBorder direction - feels better
            {
                orientation = value;
            }
        }

        /// <summary>
        /// Any orientation outside 1..4 silently becomes 1.
        /// </summary>
        public EntityCollidable(Rectangle position, int orientation = 1) : base(position)
        {
            if(orientation > 4 || orientation < 1)
            {
                orientation = 1;
            }
            this.orientation = orientation;
        }

        /// <summary>
        /// Builds one 10 px strip per requested number: 1 along the top edge, 2 inside the right
        /// edge, 3 along the bottom edge, and 4 inside the left edge. No numbers means all four,
        /// and any other number throws. For example, rectangle (100, 200, 50, 40) with 3 gives
        /// (100, 230, 50, 10).
        /// </summary>
        public static EntityCollidable[] CreateCollisionEntities(Rectangle position, params int[] directions)
        {
            if(directions.Length == 0) //create full collision for unique directions
            {
                directions = new int[4] { 1, 2, 3, 4 };
            }

            int n = directions.Length;
            Rectangle newCollider = new Rectangle();

            int x = position.X;
            int y = position.Y;
            int w = position.Width;
            int h = position.Height;

            EntityCollidable[] wallPosition = new EntityCollidable[n];

            for(int i = 0; i < n; i++)
            {
                switch (directions[i])
                {
                    case 1:
                        newCollider = new Rectangle(x, y, w, COLLIDER_BASE_WIDTH);
                        break;
                    case 2:
                        newCollider = new Rectangle((x + w - COLLIDER_BASE_WIDTH), y, COLLIDER_BASE_WIDTH, h);
                        break;
                    case 3:
                        newCollider = new Rectangle(x, (y + h - COLLIDER_BASE_WIDTH), w, COLLIDER_BASE_WIDTH);
                        break;
                    case 4:
                        newCollider = new Rectangle(x, y, COLLIDER_BASE_WIDTH, h);
                        break;
                    default:
                        throw new ArgumentException("Error: \"" + directions[i] + "\" is not a valid collider direction!");
                }

                wallPosition[i] = new EntityCollidable(newCollider, directions[i]);
            }

            return wallPosition;
        }

        /// <summary>
        /// Direction 2 places the strip at x -10 to 0, just left of the screen, and direction 4
        /// places it starting at screenWidth. Both span y 0 to screenHeight, and any other value
        /// throws.
        /// </summary>
        public static EntityCollidable CreateScreenBorder(int screenHeight, int screenWidth, int direction)
        {
            EntityCollidable screenBorder;

            switch (direction)
            {
                case 2: //left screen border
                    screenBorder = new EntityCollidable(new Rectangle(-COLLIDER_BASE_WIDTH, 0, COLLIDER_BASE_WIDTH, screenHeight), 2);
                    break;
                case 4: //right screen border
                    screenBorder = new EntityCollidable(new Rectangle(screenWidth, 0, COLLIDER_BASE_WIDTH, screenHeight), 4);
                    break;
                default:
                    throw new ArgumentException("Error: \"" + direction.ToString() + "\" is not a valid screenborder direction!");
            }
            return screenBorder;
        }
    }
}
