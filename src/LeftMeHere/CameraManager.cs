/*
 * Keeps a vertically scrolling view over a level that is split into screen-tall horizontal bands.
 * The constructor sorts every world and texture entity into a band by its Y. It then builds the
 * draw array (background, the three bands around middleChunkIndex, then the player) and gives the
 * player the colliders of those bands plus two screen-edge walls. Each UpdateWorldPosition call
 * pans when the player nears the top or bottom edge, shifting drawn entities and the caller's
 * start and end rectangles alike. When the camera crosses a band line, it also steps
 * middleChunkIndex and rebuilds both arrays.
 */
using System;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace LeftMeHere
{
    class CameraManager
    {
        //preloaded screen height
        private const int SCREEN_HEIGHT = 1080;
        private const int SCREEN_WIDTH = 1920;

        //markers when chunks are swapped out
        private int middleChunkIndex = 1; //middleChunkIndex is relative to the world. the chunk on the very bottom has therefore index 0 .. etc.

        private EntityCollidable leftScreenBorder, rightScreenBorder;
        /// <summary>
        /// Bands are indexed upward: the constructor never fills index 0, index 1 holds everything
        /// at Y &gt;= 0, and higher indices hold ever more negative Y.
        /// </summary>
        private List<EntityTextured>[] chunks;

        //chunk height = screen height; is used to load specific chunks of objects into memory
        private const int CHUNK_PIXEL_HEIGHT = 1080;

        //if objects would be in one of the lines adjacent to the screen border, the chunks around the screen are swapped;
        private const int SEARCH_HEIGHT = 200;
        private readonly int SEARCH_HEIGHT_INVERTED;

        private const float CAMERA_PAN_SPEED = 4;
        /// <summary>
        /// Per-frame decay of the pan speed. After a single 4 px push, the applied shifts run 4, 3,
        /// 2, 2, 1, 1, 1, 0, and the pan stops once the value drops below 1.
        /// </summary>
        private const float CAMERA_IDLENESS_MULTIPLIER = 0.8f;

        //chunk update variables;
        private int currentCameraHeight = 0; //this is the current camera height based on y = 0
        private bool reevalutaChunks = false;
        private int drawNewIndex;
        private List<EntityCollidable> newCollidables;
        private EntityWorldObject currentWorld;

        //camera pan variables
        private bool currentlyAdapting = false;
        /// <summary>
        /// Signed pan velocity in pixels per frame. Positive values move drawn objects down the
        /// screen and negative values move them up; only the truncated integer part is applied.
        /// </summary>
        private float globalObjectDisplacement = 0;
        private int intDisplacement;

        private readonly int BG_BASE_DISPLACEMENT;
        /// <summary>
        /// Background Y is currentCameraHeight / BG_DISPLACEMENT_DIVIDEND + BG_BASE_DISPLACEMENT,
        /// so the dividend must not be zero. For example, dividend 4 and base -200 with camera
        /// height 400 give -100.
        /// </summary>
        private readonly int BG_DISPLACEMENT_DIVIDEND;

        public CameraManager(EntityWorldObject[] insertWorldEntities, EntityTextured[] insertTextureEntities, ref EntityTextured[] drawTheseEntities, EntityMovable playerCharacter, EntityTextured background, int BG_BASE_DISPLACEMENT, int BG_DISPLACEMENT_DIVIDEND)
        {
            leftScreenBorder = EntityCollidable.CreateScreenBorder(SCREEN_HEIGHT, SCREEN_WIDTH, 2);
            rightScreenBorder = EntityCollidable.CreateScreenBorder(SCREEN_HEIGHT, SCREEN_WIDTH, 4);

            SEARCH_HEIGHT_INVERTED = SCREEN_HEIGHT - (SEARCH_HEIGHT);

            this.BG_BASE_DISPLACEMENT = BG_BASE_DISPLACEMENT;
            this.BG_DISPLACEMENT_DIVIDEND = BG_DISPLACEMENT_DIVIDEND;

            newCollidables = new List<EntityCollidable>();

            int i, worldEntitiesCount = insertWorldEntities.Length;
            int chunkAmount = 0;

            // Starting at SCREEN_HEIGHT keeps the band count below at 3 or more, even when there
            // are no entities or all lie at Y >= 1080.
            int lowestPixel = SCREEN_HEIGHT;

            for (i = 0; i < worldEntitiesCount; i++)
            {
                if (insertWorldEntities[i].Y < lowestPixel)
                {
                    lowestPixel = insertWorldEntities[i].Y;
                }
            }

            for (i = 0; i < insertTextureEntities.Length; i++)
            {
                if (insertTextureEntities[i].Y < lowestPixel)
                {
                    lowestPixel = insertTextureEntities[i].Y;
                }
            }

            // Example: a lowest Y of -2000 gives (2000 + 1080) / 1080 = 2, plus 3 = 5 bands. The
            // highest filled band is then 3, which leaves band 4 empty as the upper neighbour and
            // band 0 empty as the lower one.
            chunkAmount = (-lowestPixel + SCREEN_HEIGHT) / CHUNK_PIXEL_HEIGHT + 3; //for the background chunk and to cover the +y chunk

            chunks = new List<EntityTextured>[chunkAmount];

            for (i = 0; i < chunkAmount; i++)
            {
                chunks[i] = new List<EntityTextured>();
            }

            int chunk;
            for (i = 0; i < worldEntitiesCount; i++)
            {
                if (insertWorldEntities[i].Y >= 0)
                {
                    chunks[1].Add(insertWorldEntities[i]);
                }
                else
                {
                    // Y from -1 to -1079 maps to band 2, -1080 to -2159 to band 3, and so on. The
                    // result never exceeds chunkAmount - 2, because lowestPixel is at or below
                    // this Y.
                    chunk = (-insertWorldEntities[i].Y + SCREEN_HEIGHT) / CHUNK_PIXEL_HEIGHT + 1;
                    chunks[chunk].Add(insertWorldEntities[i]);
                }
            }

            for (i = 0; i < insertTextureEntities.Length; i++)
            {
                if (insertTextureEntities[i].Y >= 0)
                {
                    chunks[1].Add(insertTextureEntities[i]);
                }
                else
                {
                    chunk = (-insertTextureEntities[i].Y + SCREEN_HEIGHT) / CHUNK_PIXEL_HEIGHT + 1;
                    chunks[chunk].Add(insertTextureEntities[i]);
                }
            }

            RefillDrawingEntities(ref drawTheseEntities, playerCharacter, background);
            ReevaluateCollidables(ref drawTheseEntities, playerCharacter);
        }

        public void UpdateWorldPosition(ref EntityTextured[] drawTheseEntities, EntityMovable playerCharacter, EntityTextured background, ref Rectangle gameStart, ref Rectangle gameEnd)
        {
            // The sign checks stop a pan from reversing while the view still moves the other way,
            // so it must decay to 0 first. Downward pans run 1.8 times faster, at 7.2 per frame.
            if (playerCharacter.Y < SEARCH_HEIGHT && globalObjectDisplacement >= 0) //upwards movement
            {
                currentlyAdapting = true;
                globalObjectDisplacement += CAMERA_PAN_SPEED;
                
            }
            else if (playerCharacter.position.Bottom > SEARCH_HEIGHT_INVERTED && globalObjectDisplacement <= 0) //downwards movement
            {
                currentlyAdapting = true;
                globalObjectDisplacement -= CAMERA_PAN_SPEED * 1.8f;
            }

            if (currentlyAdapting)
            {
                intDisplacement = (int)globalObjectDisplacement;
                currentCameraHeight += intDisplacement;

                gameStart.Y += intDisplacement;
                gameEnd.Y += intDisplacement;

                drawTheseEntities[0].PosY = currentCameraHeight / BG_DISPLACEMENT_DIVIDEND + BG_BASE_DISPLACEMENT; //background is first value in the array

                // The loop starts at 1 to skip the background. The player, last in the array, is
                // shifted too, so its screen position follows the view.
                for (int i = 1; i < drawTheseEntities.Length; i++)
                {
                    drawTheseEntities[i].PosY += intDisplacement;
                }
                
            }

            if (Math.Abs(globalObjectDisplacement) >= 1) //cutoff for infitisemal values;
            {
                globalObjectDisplacement *= CAMERA_IDLENESS_MULTIPLIER;
            }
            else
            {
                currentlyAdapting = false;
                globalObjectDisplacement = 0;
            }

            //chunk shifting
            if (middleChunkIndex * CHUNK_PIXEL_HEIGHT - currentCameraHeight < SEARCH_HEIGHT) //player is entering chunkUp
            {
                foreach(EntityTextured entity in chunks[middleChunkIndex - 1])
                {
                    entity.PosY -= currentCameraHeight;
                }

                foreach (EntityTextured entity in chunks[middleChunkIndex + 2])
                {
                    entity.PosY += currentCameraHeight;
                }

                middleChunkIndex++;
                reevalutaChunks = true;
            }
            else if ((middleChunkIndex - 1) * CHUNK_PIXEL_HEIGHT - currentCameraHeight > SEARCH_HEIGHT_INVERTED) //player is entering chunkDown
            {
                foreach (EntityTextured entity in chunks[middleChunkIndex + 1])
                {
                    entity.PosY -= currentCameraHeight;
                }

                foreach (EntityTextured entity in chunks[middleChunkIndex - 2])
                {
                    entity.PosY += currentCameraHeight;
                }

                middleChunkIndex--;
                reevalutaChunks = true;
            }

            if (reevalutaChunks) //swap chunks
            {
                RefillDrawingEntities(ref drawTheseEntities, playerCharacter, background);
                ReevaluateCollidables(ref drawTheseEntities, playerCharacter);
            }
        }

        /// <summary>
        /// Builds a new array sized count(middle-1) + count(middle) + count(middle+1) + 2, with the
        /// background at 0, the bands in ascending order, and the player last. For example, counts
        /// 0, 5 and 3 give 10 slots with the player at 9. UpdateWorldPosition relies on this
        /// layout.
        /// </summary>
        private void RefillDrawingEntities(ref EntityTextured[] drawTheseEntities, EntityMovable playerCharacter, EntityTextured background)
        {
            EntityTextured[] newDrawing = new EntityTextured[chunks[middleChunkIndex - 1].Count + chunks[middleChunkIndex].Count + chunks[middleChunkIndex + 1].Count + 2];

            newDrawing[0] = background;
            drawNewIndex = 1;

            for (int j = middleChunkIndex - 1; j <= middleChunkIndex + 1; j++)
            {
                foreach (EntityTextured entity in chunks[j])
                {
                    newDrawing[drawNewIndex] = entity;
                    drawNewIndex++;
                }
            }

            newDrawing[drawNewIndex] = playerCharacter;

            drawTheseEntities = newDrawing;
        }

        /// <summary>
        /// Replaces the player's whole collider array, dropping anything added through
        /// AddCollisionEntity. Only EntityWorldObject entries contribute, in draw order, followed
        /// by the two screen walls.
        /// </summary>
        private void ReevaluateCollidables(ref EntityTextured[] drawTheseEntities, EntityMovable playerCharacter)
        {
            newCollidables = new List<EntityCollidable>();

            for (int i = 1; i < drawTheseEntities.Length - 1; i++) //skip 'background' and 'player'
            {
                if (drawTheseEntities[i] is EntityWorldObject) //includes worldObject-subclasses
                {
                    currentWorld = (EntityWorldObject)drawTheseEntities[i];
                    foreach(EntityCollidable entity in currentWorld.collidables)
                    {
                        newCollidables.Add(entity);
                    }
                }
            }

            newCollidables.Add(rightScreenBorder);
            newCollidables.Add(leftScreenBorder);

            playerCharacter.collisionEntities = newCollidables.ToArray();
        }
    }
}
