/*
 * Builds one fixed level by filling the lists it inherits from Level. It first lists every texture
 * with an image path and two numbers, and puts them in an array whose order matches the Tex enum.
 * It then records placements as a texture index plus an x and a y. Placements go into two lists:
 * objectDataList, whose entries also carry an int array (empty here), and textureDataList, which
 * has no array. All of this happens in the constructor, and worldList and worldTextureList start
 * empty. Placements run from the ground at y 19800 up to y 435 in a world 20000 high.
 */
using System.Collections.Generic;

namespace LeftMeHere
{
    /// <summary>
    /// The four lists, totalWorldHeight and textureTypes are inherited from Level; Level1 adds no
    /// methods of its own and only fills them in its constructor.
    /// </summary>
    class Level1 : Level
    {
        /// <summary>
        /// Each member's integer value is used as an index into textureTypes, so the members must
        /// stay in the same order as that array. Null is 0 and pairs with noTexture, TextureA is 1,
        /// and Finish is 12. Inserting a member here without inserting its TextureType at the same
        /// place in the array moves every later placement onto the wrong texture.
        /// </summary>
        private enum Tex
        {
            Null,
            TextureA,
            TextureB,
            TextureC, 
            TextureGround, 
            TextureFinWorldEnt, 
            TextureStartingArea, 
            TextureLeftLevelEnd, 
            TexturePlant,
            TextureControls,
            GameStartsHere,
            Impressum,
            Finish
        }

        /// <summary>
        /// Never assigned, so it holds the default null. It fills slot 0 of textureTypes so that
        /// Tex.Null lines up with it.
        /// </summary>
        TextureType noTexture;
        /// <summary>
        /// Each TextureType takes a path under images/ and two numbers. The placements below line
        /// up with those numbers as width and height: a TextureA block at y 19550 plus its 250 ends
        /// at 19800, where the ground starts.
        /// </summary>
        TextureType textureA = new TextureType("images/TextureA", 250, 250);
        TextureType textureB = new TextureType("images/TextureB", 100, 250);
        TextureType textureC = new TextureType("images/TextureC", 250, 100);
        TextureType textureGround = new TextureType("images/TextureGround", 1920, 400);
        TextureType textureFinWorldEnt = new TextureType("images/TextureFinWorldEnt", 600, 350);
        TextureType textureStartingArea = new TextureType("images/TextureStartingArea", 1250, 700);
        TextureType textureLeftLevelEnd = new TextureType("images/TextureLeftLevelEnd", 750, 750);
        TextureType texturePlant = new TextureType("images/TexturePlant", 137, 174);
        TextureType textureControls = new TextureType("images/TextureControls", 250, 250);
        TextureType gameStartsHere = new TextureType("images/gameStartsHere", 250, 250);
        TextureType impressum = new TextureType("images/impressum", 695, 64);
        TextureType finish = new TextureType("images/Finish", 304, 109);

        /// <summary>
        /// Every instance builds its own TextureType objects and fresh lists, so two Level1
        /// instances hold equal but separate data.
        /// </summary>
        public Level1()
        {
            // All four lists are replaced with new empty ones before anything is added, so the Add
            // calls below always start from empty lists.
            worldList = new List<EntityWorldObject>();
            objectDataList = new List<ObjectData>();
            worldTextureList = new List<EntityTextured>();
            textureDataList = new List<TextureData>();
            // Uses the same units as the y values below; every placement y here lies between 435
            // and 19895.
            totalWorldHeight = 20000;
            // Index i of this array is the TextureType for the Tex member with value i, with
            // thirteen entries for thirteen members. Field initialisers run before the constructor
            // body, so every field but noTexture is already set here.
            textureTypes = new TextureType[] { noTexture, textureA, textureB, textureC, textureGround, textureFinWorldEnt, textureStartingArea, textureLeftLevelEnd, texturePlant, textureControls, gameStartsHere, impressum, finish};


            // Each ObjectData takes a texture index, x, y and an int array, and every entry here
            // passes an empty array. In Momentum, gravity adds to Y, so Y grows downward: this
            // ground entry is the bottom, and later entries climb toward y 0.
            objectDataList.Add(new ObjectData((int)Tex.TextureGround, 0, (int)19800, new int [] {}));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1250, (int)19550, new int[] { }));
            // 19300 + 250 = 19550, the y of the TextureC entry at the same x 1500 on the next
            // line, so this block rests on it.
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1500, (int)19300, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1500, (int)19550, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1750, (int)19050, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1150, (int)18900, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 500, (int)18800, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 0, (int)18550, new int[] { }));
            // 400 + 250 = 650, so these two TextureC entries at y 18300 join edge to edge into one
            // run from x 400 to 900.
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 400, (int)18300, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 650, (int)18300, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 800, (int)18050, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1400, (int)18100, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 0, (int)18050, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 350, (int)17800, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 600, (int)17700, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1700, (int)17850, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1850, (int)17600, new int[] { }));
            // Three TextureB entries step left by 100 and up by 150 each, from x 1650, y 17400 to
            // x 1450, y 17100. Each is 100 wide, so each step starts where the previous one ends.
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1650, (int)17400, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1550, (int)17250, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1450, (int)17100, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 650, (int)17450, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 0, (int)17400, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 0, (int)17150, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1250, (int)16950, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 200, (int)16900, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 550, (int)16750, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1050, (int)16750, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 950, (int)16500, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1550, (int)16500, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 100, (int)16500, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 0, (int)16250, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1300, (int)16250, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 100, (int)16000, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 650, (int)16100, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 750, (int)15850, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1200, (int)15600, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1700, (int)15350, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 0, (int)15100, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 700, (int)15100, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1250, (int)15100, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1800, (int)15100, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 100, (int)14850, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 50, (int)14600, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 500, (int)14350, new int[] { }));
            // Three TextureC entries at y 14500 join edge to edge, covering x 700 to 1450.
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 700, (int)14500, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 950, (int)14500, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1200, (int)14500, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 700, (int)14200, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1700, (int)14250, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 900, (int)14050, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1750, (int)14000, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 100, (int)13950, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1100, (int)13900, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1300, (int)13750, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 50, (int)13700, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1350, (int)13500, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 150, (int)13450, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 500, (int)13250, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1650, (int)13250, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 750, (int)13250, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 700, (int)13000, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1700, (int)13000, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 400, (int)12750, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1200, (int)12800, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1300, (int)12950, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 200, (int)12500, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1300, (int)12700, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1750, (int)12700, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1300, (int)12450, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1800, (int)12600, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1300, (int)12350, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 650, (int)12250, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 900, (int)12000, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1000, (int)12150, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 300, (int)11600, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 500, (int)11750, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1150, (int)11750, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1500, (int)11600, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 100, (int)11450, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1700, (int)11450, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 350, (int)11200, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1300, (int)11200, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 400, (int)10950, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 900, (int)11000, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1400, (int)10950, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 700, (int)10900, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 950, (int)10900, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 750, (int)10650, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1050, (int)10650, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1500, (int)10400, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1550, (int)10150, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1700, (int)10000, new int[] { }));
            // Four TextureB entries and one TextureC share y 9750, with gaps between them, for
            // example 400 to 600.
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 300, (int)9750, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 600, (int)9750, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 950, (int)9750, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1200, (int)9750, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1350, (int)9750, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 100, (int)9500, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 450, (int)9300, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 700, (int)9150, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1100, (int)9300, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1100, (int)8900, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1700, (int)9000, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1750, (int)8750, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1800, (int)8500, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 100, (int)8300, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1050, (int)8200, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 350, (int)8500, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 700, (int)8400, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1150, (int)8350, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 800, (int)8200, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 450, (int)8100, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1400, (int)7950, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 200, (int)7650, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 500, (int)7800, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 800, (int)7850, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1600, (int)7850, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 850, (int)7500, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 950, (int)7550, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1050, (int)7650, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1700, (int)7550, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 950, (int)7300, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1800, (int)7300, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1000, (int)7050, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1200, (int)7100, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 150, (int)6800, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 400, (int)6800, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 650, (int)6800, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1300, (int)6650, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1350, (int)6400, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1800, (int)6150, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1150, (int)6000, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1100, (int)5900, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1200, (int)5650, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1700, (int)5500, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1750, (int)5250, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 550, (int)5000, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1300, (int)5000, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 100, (int)4750, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1050, (int)5150, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 600, (int)4600, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1250, (int)4450, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1700, (int)4450, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1300, (int)4200, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 550, (int)4200, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 600, (int)3950, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 0, (int)3700, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 550, (int)3700, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1050, (int)3500, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1100, (int)3250, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 500, (int)3050, new int[] { }));
            // Six TextureB entries rise as a stair, each 100 further right and 150 higher, from x
            // 1150, y 2900 to x 1650, y 2150.
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1150, (int)2900, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1250, (int)2750, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1350, (int)2600, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1450, (int)2450, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1550, (int)2300, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1650, (int)2150, new int[] { }));
            // Each of these four entries is 250 higher than the last, and its y + 250 equals the
            // previous y, starting on the TextureB at y 2150. Each is shifted 50 right, so they
            // stack into a leaning column.
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1700, (int)1900, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1750, (int)1650, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1800, (int)1400, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureA, 1850, (int)1150, new int[] { }));
            // The TextureB at y 750 ends at 750 + 250 = 1000 and so rests on this TextureC.
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1450, (int)1000, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureB, 1450, (int)750, new int[] { }));
            // These are the smallest y values placed. The two TextureC entries at y 435 form one
            // run from x 1200 to 1700.
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1450, (int)435, new int[] { }));
            objectDataList.Add(new ObjectData((int)Tex.TextureC, 1200, (int)435, new int[] { }));
            // Given 600 by 350, this entry spans x 750 to 1350 and y 1150 to 1500.
            objectDataList.Add(new ObjectData((int)Tex.TextureFinWorldEnt, 750, (int)1150, new int[] { }));
            
            // TextureData entries take only a texture index, x and y. With 1250 by 700, this area
            // spans y 19100 to 19800, ending at the ground, and x 0 to 1250, where the first
            // TextureA block begins.
            textureDataList.Add(new TextureData((int)Tex.TextureStartingArea, 0, (int)19100));
            // With 750 it spans y 850 to 1600 from x 0, beside the highest platforms.
            textureDataList.Add(new TextureData((int)Tex.TextureLeftLevelEnd, 0, (int)850));
            // Most plant y values equal a block's y minus the 174 given for texturePlant, so the
            // plant ends on that block's top. Here 18900 − 174 = 18726, on the TextureA block at x
            // 1150.
            textureDataList.Add(new TextureData((int)Tex.TexturePlant, 1250, (int)18726));
            // 18300 − 174 = 18126, on the TextureC at x 650. The plant then spans x 663 to 800,
            // inside that block's 650 to 900.
            textureDataList.Add(new TextureData((int)Tex.TexturePlant, 663, (int)18126));
            textureDataList.Add(new TextureData((int)Tex.TexturePlant, 1238, (int)16776));
            textureDataList.Add(new TextureData((int)Tex.TexturePlant, 88, (int)15825));
            textureDataList.Add(new TextureData((int)Tex.TexturePlant, 1250, (int)14926));
            textureDataList.Add(new TextureData((int)Tex.TexturePlant, 1081, (int)13725));
            textureDataList.Add(new TextureData((int)Tex.TexturePlant, 700, (int)12826));
            textureDataList.Add(new TextureData((int)Tex.TexturePlant, 1500, (int)11426));
            textureDataList.Add(new TextureData((int)Tex.TexturePlant, 740, (int)10476));
            textureDataList.Add(new TextureData((int)Tex.TexturePlant, 1100, (int)8726));
            textureDataList.Add(new TextureData((int)Tex.TexturePlant, 481, (int)7626));
            textureDataList.Add(new TextureData((int)Tex.TexturePlant, 1350, (int)6226));
            textureDataList.Add(new TextureData((int)Tex.TexturePlant, 531, (int)4826));
            textureDataList.Add(new TextureData((int)Tex.TexturePlant, 531, (int)2875));
            // Shares x 1250 with the TextureA block at y 19550 and starts 2 lower. Both are given
            // 250 by 250, so this texture covers almost the same square.
            textureDataList.Add(new TextureData((int)Tex.TextureControls, 1250, (int)19552));
            // 19300 + 250 = 19550, so it sits directly above that same TextureA block.
            textureDataList.Add(new TextureData((int)Tex.GameStartsHere, 1250, (int)19300));
            // Given 304 by 109, it spans x 915 to 1219 and y 975 to 1084. That lies just above the
            // FinWorldEnt entry at y 1150 and within its x range.
            textureDataList.Add(new TextureData((int)Tex.Finish, 915, (int)975));
            // Given 695 by 64, it spans x 1155 to 1850 and y 19895 to 19959, inside the ground
            // entry's area.
            textureDataList.Add(new TextureData((int)Tex.Impressum, 1155, (int)19895));
        }
    }
}
