/*
 * Turns level data into entities: subclasses supply texture types, lists of object and texture
 * placements, and the total world height. GetWorld builds collidable world objects and
 * GetWorldTextures builds plain textured entities from them. Each entry takes its size from the
 * TextureType its index selects and loads its texture through the game's ContentManager. Both
 * getters then shift Y from world space into level space, placing world Y equal to
 * totalWorldHeight at the screen's bottom edge. The lists are never created here, so they must
 * exist before either getter is called.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace LeftMeHere
{
    class Level
    {
        /// <summary>
        /// Default collider directions for ObjectData given none; every such object shares this one
        /// array instance.
        /// </summary>
        protected static int[] collDirections = { 1, 2, 3, 4 };

        public EntityWorldObject[] worldObjects;
        public EntityTextured[] worldTextures;

        /// <summary>
        /// Must be set by a subclass, in world space; it is the anchor for TransformToLevelSpace.
        /// </summary>
        protected int totalWorldHeight;

        protected TextureType[] textureTypes;
        protected List<EntityWorldObject> worldList;
        protected List<ObjectData> objectDataList;
        protected List<EntityTextured> worldTextureList;
        protected List<TextureData> textureDataList;

        /* returns entire world with all objects in world space, transforms them also to level space
         * expects the variable totalWorldHeight to be in world space */
        public EntityWorldObject[] GetWorld(Game game, int screenheight)
        {
            // Appends to worldList, so a second call on one instance would return the earlier
            // entities again and transform them twice; LeftMeHere builds a new level on each load.
            LoadWorldEntitiesIntoList(game);
            worldObjects = worldList.ToArray();
            TransformToLevelSpace(screenheight, totalWorldHeight, worldObjects);
            return worldObjects;
        }

        /* returns entire world with all textures in world space, transforms them also to level space
         * expects the variable totalWorldHeight to be in world space */
        public EntityTextured[] GetWorldTextures(Game game, int screenheight)
        {
            LoadTextureEntitiesIntoList(game);
            worldTextures = worldTextureList.ToArray();
            TransformToLevelSpace(screenheight, totalWorldHeight, worldTextures);
            return worldTextures;
        }

        /* load textures and texture information into worldTextureList*/
        protected void LoadTextureEntitiesIntoList(Game game)
        {
            foreach (TextureData texture in textureDataList)
            {
                // Width and height come from the texture type, not the data entry, so all entries
                // of one type share a size; an index outside textureTypes throws.
                Rectangle tempPosition = new Rectangle(texture.posX, texture.posY, textureTypes[texture.textureIndex].width, textureTypes[texture.textureIndex].height);
                // ContentManager caches loads by asset name, so entries of the same type reuse one
                // texture.
                Texture2D tempTexture = game.Content.Load<Texture2D>(textureTypes[texture.textureIndex].textureFilePath);

                EntityTextured tempTextureEntity = new EntityTextured(tempPosition, tempTexture);
                worldTextureList.Add(tempTextureEntity);
            }
        }

        /* create entities and add them to worldList*/
        protected void LoadWorldEntitiesIntoList(Game game)
        {
            foreach (ObjectData obj in objectDataList)
            {
                Rectangle tempPosition = new Rectangle(obj.posX, obj.posY, textureTypes[obj.textureIndex].width, textureTypes[obj.textureIndex].height);
                Texture2D tempTexture = game.Content.Load<Texture2D>(textureTypes[obj.textureIndex].textureFilePath);
                EntityCollidable[] tempCollArray = EntityCollidable.CreateCollisionEntities(tempPosition, obj.colliderDirections);

                EntityWorldObject tempEntity = new EntityWorldObject(tempPosition, tempTexture, tempCollArray);
                worldList.Add(tempEntity);
            }
        }
       
        /* transforms World Space to Level Space*/
        public static EntityTextured[] TransformToLevelSpace(int screenheight, int totalWorldHeight, params EntityTextured[] inputEntities)
        {
            // Null or empty input is returned unchanged.
            if (inputEntities != null && inputEntities.Length > 0)
            {
                foreach (EntityTextured entity in inputEntities)
                {
                    // Example: screenheight 1080, totalWorldHeight 20000 and PosY 19000 give 1080
                    // - 1000 = 80, while PosY 20000 gives 1080. Entities change in place and the
                    // same array is returned.
                    entity.PosY = (screenheight - (totalWorldHeight- entity.PosY));
                }
            }
            return inputEntities;
        }

        // nested classes
        protected class ObjectData
        {
            public int posX;
            public int posY;
            public int textureIndex;
            public int[] colliderDirections;


            public ObjectData(int textureIndex, int posX, int posY, params int[] colliderDirections)
            {
                this.posX = posX;
                this.posY = posY;
                this.textureIndex = textureIndex;

                // A params call with no directions passes an empty array, which selects the shared
                // default; an explicit null would throw here.
                if (colliderDirections.Length == 0) {
                    this.colliderDirections = collDirections;
                } else { 
                    this.colliderDirections = colliderDirections;
                }
            }
        }

        protected class TextureData
        {
            public int posX;
            public int posY;
            public int textureIndex;

            public TextureData(int textureIndex, int posX, int posY)
            {
                this.posX = posX;
                this.posY = posY;
                this.textureIndex = textureIndex;
            }
        }

        /// <summary>
        /// Describes one texture asset and the size every entity that uses it gets.
        /// </summary>
        protected class TextureType
        {
            public string textureFilePath;
            public int width;
            public int height;

            public TextureType(string textureFilePath, int width, int height)
            {
                this.textureFilePath = textureFilePath;
                this.width = width;
                this.height = height;
            }
        }
    }
}
