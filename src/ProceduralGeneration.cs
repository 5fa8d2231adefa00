using System;
using UnityEngine;
using UnityEngine.Tilemaps;

/// <summary>
/// Lays out five 20-column strips of ground across groundArea and the tilemaps, and redraws a strip
/// from groundArea when it is loaded again. The array columns for each strip are L2 0-19, L1 27-46,
/// starting area 54-73, R1 81-100 and R2 108-127. Tile x is always the array x minus 64, so the
/// strips span tile x -64..-45, -37..-18, -10..9, 17..36 and 44..63, with 7-column gaps between
/// them that are never filled.
/// </summary>
public class ProceduralGeneration : MonoBehaviour
{
    //Blocks all have an int value to represent them that is used in some Arrays, as well as a name, and possibly an item to drop when mined as a color in widgets, or a type (placed or mined)
    //-1 = cave entrance (cave)
    //0 = no block (air), color: blue (considered none), drops nothing
    //1 = grass block (placed), color: green
    //2 = dirt block (mined), color: brown, drops dirt 
    //3 = stone block (mined), color: gray, drops stone
    //4 = copper ore (mined), color: orenge-ish, drops copper ore
    //5 = iron ore (mined), color: light gray, drops iron ore
    //6 = gold ore (mined), color: yellow (dark) (considered orange?), drops gold ore
    //7 = diamond ore (mined), color: magenta, drops diamond ore
    //8 = upgrade block (non block), color: red
    //9 = player (non block), color: cyan (considered turquoise?)
    //10 = dirt wall (background), color: maroon, drops nothing
    //11 = emerald block (mined), color: emerald?, drops emerald ore
    //12 = emerald exit to the next level (non block), color: pink
    //13 = shop (non block), color (for widgets): darker version of mint green (considered eucalyptus?)
    //14 = shop entrance (cave)

    public GameObject player;
    /// <summary>
    /// Holds the block layer that mining works on. Every strip writes the same cell here and in
    /// groundArea, so the two stay in step.
    /// </summary>
    public Tilemap groundTilemap;
    /// <summary>
    /// Only cleared here, under the two cells of each cave entrance, so the entrance is not drawn
    /// over a background tile.
    /// </summary>
    public Tilemap backgroundTilemap;
    /// <summary>
    /// Receives only the cave entrance top and bottom tiles. They sit on their own tilemap and are
    /// never recorded in groundArea.
    /// </summary>
    public Tilemap caveTilemap;
    public Tile grass;
    public Tile dirt;
    public Tile stone;
    public Tile copper;
    public Tile iron;
    public Tile gold;
    public Tile diamond;
    public Tile emerald;
    public Tile caveEntranceTop;
    public Tile caveEntranceBottom;
    public Tile stoneBackground;
    public Tile stoneBrick;

    /// <summary>
    /// Taken from the player object in Awake. GenerateLoadedArea reads the player's x position from
    /// it, so it must be set before Start invokes that method.
    /// </summary>
    private MiningBlocks miningBlocks;

    /// <summary>
    /// The top cell is at (X, Y) and the bottom cell is always one row lower, at (X, Y - 1). Both
    /// are rebuilt from the stored X and Y ints whenever a strip is redrawn.
    /// </summary>
    public Vector3Int ironCaveEntranceTopPosition;
    public Vector3Int ironCaveEntranceBottomPosition;
    public Vector3Int goldCaveEntranceTopPosition;
    public Vector3Int goldCaveEntranceBottomPosition;
    public Vector3Int diamondCaveEntranceTopPosition;
    public Vector3Int diamondCaveEntranceBottomPosition;

    /// <summary>
    /// Shared by every strip. Each strip generation overwrites these, so they only describe the
    /// strip generated last; groundArea keeps the value 11 for all of them.
    /// </summary>
    public Vector3Int emeraldLocation1;
    public Vector3Int emeraldLocation2;
    public Vector3Int emeraldLocation3;
    public Vector3Int emeraldLocation4;
    public Vector3Int emeraldLocation5;

    public Vector3Int ironCaveEntranceTopPositionL1;
    public Vector3Int ironCaveEntranceBottomPositionL1;
    public Vector3Int goldCaveEntranceTopPositionL1;
    public Vector3Int goldCaveEntranceBottomPositionL1;
    public Vector3Int diamondCaveEntranceTopPositionL1;
    public Vector3Int diamondCaveEntranceBottomPositionL1;

    public Vector3Int ironCaveEntranceTopPositionL2;
    public Vector3Int ironCaveEntranceBottomPositionL2;
    public Vector3Int goldCaveEntranceTopPositionL2;
    public Vector3Int goldCaveEntranceBottomPositionL2;
    public Vector3Int diamondCaveEntranceTopPositionL2;
    public Vector3Int diamondCaveEntranceBottomPositionL2;

    public Vector3Int ironCaveEntranceTopPositionR1;
    public Vector3Int ironCaveEntranceBottomPositionR1;
    public Vector3Int goldCaveEntranceTopPositionR1;
    public Vector3Int goldCaveEntranceBottomPositionR1;
    public Vector3Int diamondCaveEntranceTopPositionR1;
    public Vector3Int diamondCaveEntranceBottomPositionR1;

    public Vector3Int ironCaveEntranceTopPositionR2;
    public Vector3Int ironCaveEntranceBottomPositionR2;
    public Vector3Int goldCaveEntranceTopPositionR2;
    public Vector3Int goldCaveEntranceBottomPositionR2;
    public Vector3Int diamondCaveEntranceTopPositionR2;
    public Vector3Int diamondCaveEntranceBottomPositionR2;

    /// <summary>
    /// Holds the roll for the current cell. Each band compares it against disjoint ranges, so
    /// exactly one block value is written per cell.
    /// </summary>
    private int blockType;
    private int i;
    private int j;

    /// <summary>
    /// Indexed as [column, row]. Columns map to tile x by subtracting 64 and rows map to tile y by
    /// subtracting 292. For example, cell [54, 280] is drawn at tile (-10, -12). Value 0 means air,
    /// and reloads clear the tile for it.
    /// </summary>
    public int[,] groundArea = new int[128, 291]; //Region (start on left going to right, level), level height (start at bedrock going up), value of block there
    //We need groundArea to have the bottom level of bedrock on the bottom for storage purposes, so to make it so the actual ground level is at y = -1, it needs to be y = 290
    //When putting a tile on the groundTilemap, Y needs to be -292 for bottom level bedrock, and the actual ground level needs to be -1 (291 - 292 = -1)

    System.Random random = new System.Random();

    public int groundAreai;
    public int groundAreaj;

    /// <summary>
    /// Set true once a strip has been generated. After that, loading the strip redraws it from
    /// groundArea instead of rolling it again, so mined cells (stored as 0) stay mined.
    /// </summary>
    public bool alreadyGeneratedStartingArea;
    public bool alreadyGeneratedL1;
    public bool alreadyGeneratedR1;
    public bool alreadyGeneratedL2;
    public bool alreadyGeneratedR2;

    private Vector3Int tilePosition;

    /// <summary>
    /// Only the entrance X and Y are kept. On a reload, the Vector3Int positions are rebuilt from
    /// these, so these must survive between loads.
    /// </summary>
    public int ironCaveEntranceX;
    public int ironCaveEntranceL1X;
    public int ironCaveEntranceR1X;
    public int ironCaveEntranceL2X;
    public int ironCaveEntranceR2X;
    public int ironCaveEntranceY;
    public int ironCaveEntranceL1Y;
    public int ironCaveEntranceR1Y;
    public int ironCaveEntranceL2Y;
    public int ironCaveEntranceR2Y;

    public int goldCaveEntranceX;
    public int goldCaveEntranceL1X;
    public int goldCaveEntranceR1X;
    public int goldCaveEntranceL2X;
    public int goldCaveEntranceR2X;
    public int goldCaveEntranceY;
    public int goldCaveEntranceL1Y;
    public int goldCaveEntranceR1Y;
    public int goldCaveEntranceL2Y;
    public int goldCaveEntranceR2Y;

    public int diamondCaveEntranceX;
    public int diamondCaveEntranceL1X;
    public int diamondCaveEntranceR1X;
    public int diamondCaveEntranceL2X;
    public int diamondCaveEntranceR2X;
    public int diamondCaveEntranceY;
    public int diamondCaveEntranceL1Y;
    public int diamondCaveEntranceR1Y;
    public int diamondCaveEntranceL2Y;
    public int diamondCaveEntranceR2Y;

    public int emeraldX1;
    public int emeraldX2;
    public int emeraldX3;
    public int emeraldX4;
    public int emeraldX5;
    public int emeraldY1;
    public int emeraldY2;
    public int emeraldY3;
    public int emeraldY4;
    public int emeraldY5;

    /// <summary>
    /// Runs before Start, so miningBlocks is ready when the delayed GenerateLoadedArea call reads
    /// playerXPos.
    /// </summary>
    void Awake()
    {
        miningBlocks = player.GetComponent<MiningBlocks>();
    }

    /// <summary>
    /// GenerateLoadedArea runs at 0.1 s and GenerateStartingArea at 0.2 s. If the player starts in
    /// the centre, the first call already generates the starting area, so the second call takes the
    /// reload branch and only redraws it.
    /// </summary>
    void Start()
    {
        Invoke("GenerateLoadedArea", 0.1f);//Generate 1st, 2nd, 3rd, 4th, and 5th Areas on start
        Invoke("GenerateStartingArea", 0.2f);
    }

    /// <summary>
    /// First call: rolls the starting strip (array columns 54-73) band by band from the grass row
    /// downward, records the named tiles in rows 0-89, then adds 3 emeralds and the three cave
    /// entrances. Later calls: redraws the strip from groundArea and puts the cave entrances back.
    /// </summary>
    public void GenerateStartingArea()
    {
        if (alreadyGeneratedStartingArea == false)
        {
            //Generate a 20 x 1 set of grass blocks as a starting block
            for (int x = 54; x < 74; x++)
            {
                // Only row 290 is filled here, giving a one-block layer of grass.
                for (int y = 290; y < 291; y++)
                {
                    // Row 290 maps to tile y 290 - 292 = -2, and column 54 maps to tile x 54 - 64
                    // = -10.
                    tilePosition.Set(x - 64, y - 292, 0);
                    groundArea[x, y] = 1; //Holds the x and y values in the array so the generator knows what is there, instead of having the generator have to search for what is in the groundTilemap space
                    groundTilemap.SetTile(tilePosition, grass);
                }
            }
            //Generate a 20 x 10 set of dirt or stone blocks below that grass block at the start of the game (y = 280 to 290)
            for (int x = 54; x < 74; x++)
            {
                for (int y = 280; y < 290; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    // Next(1, 101) returns 1 to 100 inclusive, so each value is a 1% step. Rolls
                    // 1-78 are dirt (78%) and 79-100 are stone (22%).
                    blockType = random.Next(1, 101);
                    // The two ifs split the roll at 78/79, so every cell gets exactly one of dirt
                    // or stone.
                    if (blockType <= 78)
                    {
                        groundArea[x, y] = 2; //Different number for each block, to have different amounts if I wanted to, for exaple have stone more common than dirt
                        groundTilemap.SetTile(tilePosition, dirt);
                    }
                    if (blockType >= 79)
                    {
                        groundArea[x, y] = 3;
                        groundTilemap.SetTile(tilePosition, stone);
                    }
                }
            }

            //Generate a 20 x 40 set of dirt, stone, and copper ore blocks from y = 240 to 280, below that first 20 x 10 set, the first surface layer
            for (int x = 54; x < 74; x++)
            {
                // Rows 240-279 map to tile y -52..-13.
                for (int y = 240; y < 280; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    blockType = random.Next(1, 101);
                    // 1-78 dirt (78%), 79-97 stone (19%), 98-100 copper (3%).
                    if (blockType <= 78)
                    {
                        groundArea[x, y] = 2;
                        groundTilemap.SetTile(tilePosition, dirt);
                    }
                    if (blockType >= 79 && blockType <= 97)
                    {
                        groundArea[x, y] = 3;
                        groundTilemap.SetTile(tilePosition, stone);
                    }
                    if (blockType >= 98)
                    {
                        groundArea[x, y] = 4;
                        groundTilemap.SetTile(tilePosition, copper);
                    }
                }
            }

            //Generate a 20 x 50 set of dirt, stone, copper ore, and iron ore blocks from y = 190 to 240, below that first 20 x 40 set, the copper set
            for (int x = 54; x < 74; x++)
            {
                // Rows 190-239 map to tile y -102..-53.
                for (int y = 190; y < 240; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    blockType = random.Next(1, 101);
                    // 1-70 dirt (70%), 71-93 stone (23%), 94-99 copper (6%), 100 iron (1%).
                    if (blockType <= 70)
                    {
                        groundArea[x, y] = 2;
                        groundTilemap.SetTile(tilePosition, dirt);
                    }
                    if (blockType >= 71 && blockType <= 93)
                    {
                        groundArea[x, y] = 3;
                        groundTilemap.SetTile(tilePosition, stone);
                    }
                    if (blockType >= 94 && blockType <= 99)
                    {
                        groundArea[x, y] = 4;
                        groundTilemap.SetTile(tilePosition, copper);
                    }
                    if (blockType >= 100)
                    {
                        groundArea[x, y] = 5;
                        groundTilemap.SetTile(tilePosition, iron);
                    }
                }
            }

            //Generate a 20 x 50 set of dirt, stone, copper, iron, and gold ore blocks from y = 140 to 190, below that first 20 x 50 set, the iron set
            for (int x = 54; x < 74; x++)
            {
                // Rows 140-189 map to tile y -152..-103.
                for (int y = 140; y < 190; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    blockType = random.Next(1, 101);
                    // 1-65 dirt (65%), 66-86 stone (21%), 87-97 copper (11%), 98-99 iron (2%), 100
                    // gold (1%).
                    if (blockType <= 65)
                    {
                        groundArea[x, y] = 2;
                        groundTilemap.SetTile(tilePosition, dirt); //65% chance to be dirt
                    }
                    if (blockType >= 66 && blockType <= 86)
                    {
                        groundArea[x, y] = 3;
                        groundTilemap.SetTile(tilePosition, stone); //20% chance to be stone
                    }
                    if (blockType >= 87 && blockType <= 97)
                    {
                        groundArea[x, y] = 4;
                        groundTilemap.SetTile(tilePosition, copper); //10% chance to be copper ore
                    }
                    if (blockType >= 98 && blockType <= 99)
                    {
                        groundArea[x, y] = 5;
                        groundTilemap.SetTile(tilePosition, iron);  //2% chance to be iron ore
                    }
                    if (blockType >= 100)
                    {
                        groundArea[x, y] = 6;
                        groundTilemap.SetTile(tilePosition, gold);  //1% chance to be gold ore
                    }
                }
            }

            //Generate a 20 x 50 set of dirt, stone, copper, iron, and gold ore blocks from y = 90 to 140, below that first 20 x 50 set, the gold set
            for (int x = 54; x < 74; x++)
            {
                // Rows 90-139 map to tile y -202..-153. This is the deepest rolled band; rows
                // below it are only read back from the tilemap.
                for (int y = 90; y < 140; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    blockType = random.Next(1, 101);
                    // 1-65 dirt (65%), 66-85 stone (20%), 86-96 copper (11%), 97-98 iron (2%),
                    // 99-100 gold (2%).
                    if (blockType <= 65)
                    {
                        groundArea[x, y] = 2;
                        groundTilemap.SetTile(tilePosition, dirt); //65% chance to be dirt
                    }
                    if (blockType >= 66 && blockType <= 85)
                    {
                        groundArea[x, y] = 3;
                        groundTilemap.SetTile(tilePosition, stone); //20% chance to be stone
                    }
                    if (blockType >= 86 && blockType <= 96)
                    {
                        groundArea[x, y] = 4;
                        groundTilemap.SetTile(tilePosition, copper); //11% chance to be copper ore
                    }
                    if (blockType >= 97 && blockType <= 98)
                    {
                        groundArea[x, y] = 5;
                        groundTilemap.SetTile(tilePosition, iron);  //2% chance to be iron ore
                    }
                    if (blockType >= 99)
                    {
                        groundArea[x, y] = 6;
                        groundTilemap.SetTile(tilePosition, gold);  //2% chance to be gold ore
                    }
                }
            }

            //Go through the tilemap and put the blocks in array for collision
            for (int x = 54; x < 74; x++)
            {
                // Rows 0-89 (tile y -292..-203) are not rolled. Whatever tiles are already on
                // groundTilemap there are read back into groundArea by tile asset name. A tile
                // with any other name, or an empty cell, leaves the array value as it was.
                for (int y = 0; y < 90; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    // The cast assumes every tile in this range is a Tile asset. The null checks
                    // below skip empty cells.
                    Tile currentTile = (Tile)groundTilemap.GetTile(tilePosition);

                    // The match is on the asset's name string, so renaming a tile asset stops it
                    // from being recorded.
                    if (currentTile != null && currentTile.name == ("IronBlock"))
                    {
                        groundArea[x, y] = 5;
                    }
                    if (currentTile != null && currentTile.name == ("GoldBlock"))
                    {
                        groundArea[x, y] = 6;
                    }
                    if (currentTile != null && currentTile.name == ("DiamondBlock"))
                    {
                        groundArea[x, y] = 7;
                    }
                    
                    // The values 15 and 16 exist only for these read-back tiles. The reload branch
                    // draws them with stoneBackground and stoneBrick.
                    if (currentTile != null && currentTile.name == ("StoneBlockBackground"))
                    {
                        groundArea[x, y] = 15;
                    }
                    if (currentTile != null && currentTile.name == ("StoneBrickBlock"))
                    {
                        groundArea[x, y] = 16;
                    }
                }
            }

            //Emerald stuff
            emeraldX1 = random.Next(-10, 10);
            // Next(-10, 10) gives -10..9, which is array columns 54-73, so emeralds stay inside
            // this strip.
            emeraldX2 = random.Next(-10, 10);
            emeraldX3 = random.Next(-10, 10);
            // Next(-200, -40) gives tile y -200..-41, which is array rows 92-251, inside the
            // rolled bands.
            emeraldY1 = random.Next(-200, -40);
            emeraldY2 = random.Next(-200, -40);
            emeraldY3 = random.Next(-200, -40);

            //Generate 3 emerald blocks 
            emeraldLocation1.Set(emeraldX1, emeraldY1, 0);
            groundTilemap.SetTile(emeraldLocation1, emerald);
            // The inverse of the drawing offset: for example, tile (3, -100) is stored at [67,
            // 192].
            groundArea[emeraldX1 + 64, emeraldY1 + 292] = 11;
            emeraldLocation2.Set(emeraldX2, emeraldY2, 0);
            groundTilemap.SetTile(emeraldLocation2, emerald);
            groundArea[emeraldX2 + 64, emeraldY2 + 292] = 11;
            emeraldLocation3.Set(emeraldX3, emeraldY3, 0);
            groundTilemap.SetTile(emeraldLocation3, emerald);
            groundArea[emeraldX3 + 64, emeraldY3 + 292] = 11;

            // Set before the cave entrances are placed. Nothing between this line and the end of
            // the branch reads the flag.
            alreadyGeneratedStartingArea = true;

            //Area cave entrances, first x, then y, for each tile
            ironCaveEntranceX = random.Next(-10, 10);
            // Next(-80, -10) gives tile y -80..-11. The bottom cell goes one row lower, down to
            // -81.
            ironCaveEntranceY = random.Next(-80, -10);
            ironCaveEntranceTopPosition.Set(ironCaveEntranceX, ironCaveEntranceY, 0);
            ironCaveEntranceBottomPosition.Set(ironCaveEntranceX, ironCaveEntranceY - 1, 0);

            // Clears the background under both entrance cells first, so only the cave tiles show
            // there.
            backgroundTilemap.SetTile(ironCaveEntranceTopPosition, null);
            backgroundTilemap.SetTile(ironCaveEntranceBottomPosition, null);
            caveTilemap.SetTile(ironCaveEntranceTopPosition, caveEntranceTop);
            caveTilemap.SetTile(ironCaveEntranceBottomPosition, caveEntranceBottom);

            goldCaveEntranceX = random.Next(-10, 10);
            // The gold entrance top lands at tile y -140..-91 and the diamond entrance top at
            // -200..-151, so each entrance sits deeper than the one before it.
            goldCaveEntranceY = random.Next(-140, -90);
            goldCaveEntranceTopPosition.Set(goldCaveEntranceX, goldCaveEntranceY, 0);
            goldCaveEntranceBottomPosition.Set(goldCaveEntranceX, goldCaveEntranceY - 1, 0);

            backgroundTilemap.SetTile(goldCaveEntranceTopPosition, null);
            backgroundTilemap.SetTile(goldCaveEntranceBottomPosition, null);
            caveTilemap.SetTile(goldCaveEntranceTopPosition, caveEntranceTop);
            caveTilemap.SetTile(goldCaveEntranceBottomPosition, caveEntranceBottom);

            diamondCaveEntranceX = random.Next(-10, 10);
            diamondCaveEntranceY = random.Next(-200, -150);
            diamondCaveEntranceTopPosition.Set(diamondCaveEntranceX, diamondCaveEntranceY, 0);
            diamondCaveEntranceBottomPosition.Set(diamondCaveEntranceX, diamondCaveEntranceY - 1, 0);

            backgroundTilemap.SetTile(diamondCaveEntranceTopPosition, null);
            backgroundTilemap.SetTile(diamondCaveEntranceBottomPosition, null);
            caveTilemap.SetTile(diamondCaveEntranceTopPosition, caveEntranceTop);
            caveTilemap.SetTile(diamondCaveEntranceBottomPosition, caveEntranceBottom);
        }

        //This is so that the area can be loaded with the data in groundArea, but when it is loaded again, that generation isn't repeated, and it just loads the tilemap data
        else if (alreadyGeneratedStartingArea == true)
        {
            //Load the groundArea data into the 20 x 291 tilemap
            for (int x = 54; x < 74; x++)
            {
                // Covers every stored row, including the read-back rows 0-89 and the grass row
                // 290.
                for (int y = 0; y < 291; y++)
                {
                    // Each value is matched by its own if. A value that none of them lists leaves
                    // the tile already on the map untouched.
                    if (groundArea[x, y] == 1)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, grass);
                    }
                    if (groundArea[x, y] == 2)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, dirt);
                    }
                    if (groundArea[x, y] == 3)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, stone);
                    }
                    if (groundArea[x, y] == 4)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, copper);
                    }
                    if (groundArea[x, y] == 5)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, iron);
                    }
                    if (groundArea[x, y] == 6)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, gold);
                    }
                    if (groundArea[x, y] == 11)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, emerald);
                    }
                    if (groundArea[x, y] == 15)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, stoneBackground);
                    }
                    if (groundArea[x, y] == 16)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, stoneBrick);
                    }
                    // Air clears the tile, so a block mined earlier does not reappear when the
                    // strip is redrawn.
                    if (groundArea[x, y] == 0) //No block / air
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, null);
                    }
                }
            }

            // The entrances are not stored in groundArea, so they are rebuilt from the saved X and
            // Y every time the strip is redrawn.
            ironCaveEntranceTopPosition.Set(ironCaveEntranceX, ironCaveEntranceY, 0);
            ironCaveEntranceBottomPosition.Set(ironCaveEntranceX, ironCaveEntranceY - 1, 0);
            backgroundTilemap.SetTile(ironCaveEntranceTopPosition, null);
            backgroundTilemap.SetTile(ironCaveEntranceBottomPosition, null);
            caveTilemap.SetTile(ironCaveEntranceTopPosition, caveEntranceTop);
            caveTilemap.SetTile(ironCaveEntranceBottomPosition, caveEntranceBottom);

            goldCaveEntranceTopPosition.Set(goldCaveEntranceX, goldCaveEntranceY, 0);
            goldCaveEntranceBottomPosition.Set(goldCaveEntranceX, goldCaveEntranceY - 1, 0);
            backgroundTilemap.SetTile(goldCaveEntranceTopPosition, null);
            backgroundTilemap.SetTile(goldCaveEntranceBottomPosition, null);
            caveTilemap.SetTile(goldCaveEntranceTopPosition, caveEntranceTop);
            caveTilemap.SetTile(goldCaveEntranceBottomPosition, caveEntranceBottom);

            diamondCaveEntranceTopPosition.Set(diamondCaveEntranceX, diamondCaveEntranceY, 0);
            diamondCaveEntranceBottomPosition.Set(diamondCaveEntranceX, diamondCaveEntranceY - 1, 0);
            backgroundTilemap.SetTile(diamondCaveEntranceTopPosition, null);
            backgroundTilemap.SetTile(diamondCaveEntranceBottomPosition, null);
            caveTilemap.SetTile(diamondCaveEntranceTopPosition, caveEntranceTop);
            caveTilemap.SetTile(diamondCaveEntranceBottomPosition, caveEntranceBottom);
        }
    }

    /// <summary>
    /// Picks which strip to build from the player's x position. The bounds are inclusive and
    /// neighbouring ranges share an end value, so at x = -44, -17, 16 or 43 two strips are built in
    /// the same call.
    /// </summary>
    public void GenerateLoadedArea()
    {
        // Outer left strip L2, tile x -64..-45.
        if (miningBlocks.playerXPos >= -66 && miningBlocks.playerXPos <= -44) //If player is within the boundaries of the 1st (L1 side) loaded area
        {
            Generate(1, false); //Generate the 1st (L1 side) loaded area
        }
        // Inner left strip L1, tile x -37..-18.
        if (miningBlocks.playerXPos >= -44 && miningBlocks.playerXPos <= -17) //If player is within the boundaries of the 2nd (L1 side) loaded area  
        {
            Generate(0, false); //Generate L1 stuff
        }
        if (miningBlocks.playerXPos >= -17 && miningBlocks.playerXPos <= 16) //If player is within the boundaries of the center loaded area
        {
            GenerateStartingArea(); //Generate starting area (since that's what the center is)
        }
        // Inner right strip R1, tile x 17..36.
        if (miningBlocks.playerXPos >= 16 && miningBlocks.playerXPos <= 43) //If player is within the boundaries of the 2nd (R1 side) loaded area (first emerald generation)
        {
            Generate(0, true);  //Generate R1 stuff (with emeralds)
        }
        // Outer right strip R2, tile x 44..63.
        if (miningBlocks.playerXPos >= 43 && miningBlocks.playerXPos <= 65) //If player is within the boundaries of the 1st (or 3rd if you count L1 side) (R1 side) loaded area (second emerald generation)
        {
            Generate(1, true);  //Generate R2 stuff (with emeralds)
        }
    }

    /// <summary>
    /// region picks the inner pair (0) or the outer pair (1), and emeraldDoor picks the right side
    /// (true) or the left side (false). For example, (0, false) is L1 and (1, true) is R2. Each
    /// side first generates once and then redraws from groundArea. Any other region value does
    /// nothing.
    /// </summary>
    public void Generate(int region, bool emeraldDoor)
    {
        // When the L1 strip is first generated, the flag is set true inside this block, so the
        // redraw block right after it also runs in the same call and redraws what was just placed.
        if (region == 0 && emeraldDoor == false && alreadyGeneratedL1 == false) //Check if the player is on region 0, if there isn't an Emerald Door to the next Loaded Area, and if the area hasn't been generated yet
        {
            //Generate a 20 x 1 set of grass blocks as a starting block
            for (int x = 27; x < 47; x++)
            {
                // L1 starts at column 27, so its grass spans tile x -37..-18 at tile y -2.
                for (int y = 290; y < 291; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    groundArea[x, y] = 1;                               //Holds the x and y values in the array so the generator knows what is there, instead of having the generator have to search for what is in the groundTilemap space
                    groundTilemap.SetTile(tilePosition, grass);         //Put a grass tile into that spot
                }
            }
            //Generate the blocks below the starting set of grass blocks
            for (int x = 27; x < 47; x++)
            {
                for (int y = 280; y < 290; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    blockType = random.Next(1, 101);
                    // 1-70 dirt (70%), 71-95 stone (25%), 96-100 copper (5%).
                    if (blockType <= 70)
                    {
                        groundArea[x, y] = 2;
                        groundTilemap.SetTile(tilePosition, dirt);      //70% chance to be dirt
                    }
                    if (blockType >= 71 && blockType <= 95)
                    {
                        groundArea[x, y] = 3;
                        groundTilemap.SetTile(tilePosition, stone);     //25% chance to be stone
                    }
                    if (blockType >= 96)
                    {
                        groundArea[x, y] = 4;
                        groundTilemap.SetTile(tilePosition, copper);    //5% chance to be copper ore
                    }
                }
            }

            //Generate a 20 x 40 set of dirt, stone, and copper ore blocks from y = 240 to 280, below that first 20 x 10 set, the first surface layer
            for (int x = 27; x < 47; x++)
            {
                for (int y = 240; y < 280; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    blockType = random.Next(1, 101);
                    // 1-70 dirt (70%), 71-92 stone (22%), 93-97 copper (5%), 98-100 iron (3%).
                    if (blockType <= 70)
                    {
                        groundArea[x, y] = 2;
                        groundTilemap.SetTile(tilePosition, dirt);  //70% chance to be dirt
                    }
                    if (blockType >= 71 && blockType <= 92)
                    {
                        groundArea[x, y] = 3;
                        groundTilemap.SetTile(tilePosition, stone);  //22% chance to be stone
                    }
                    if (blockType >= 93 && blockType <= 97)
                    {
                        groundArea[x, y] = 4;
                        groundTilemap.SetTile(tilePosition, copper);  //5% chance to be copper ore
                    }
                    if (blockType >= 98)
                    {
                        groundArea[x, y] = 5;
                        groundTilemap.SetTile(tilePosition, iron);      //3% (done at the end) chance to be iron ore
                    }
                }
            }

            //Generate a 20 x 50 set of dirt, stone, and copper ore blocks from y = 190 to 240, below that first 20 x 40 set, the copper set
            for (int x = 27; x < 47; x++)
            {
                for (int y = 190; y < 240; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    blockType = random.Next(1, 101);
                    // 1-65 dirt (65%), 66-87 stone (22%), 88-95 copper (8%), 96-99 iron (4%), 100
                    // gold (1%).
                    if (blockType <= 65)
                    {
                        groundArea[x, y] = 2;
                        groundTilemap.SetTile(tilePosition, dirt);  //65% chance to be dirt
                    }
                    if (blockType >= 66 && blockType <= 87)
                    {
                        groundArea[x, y] = 3;
                        groundTilemap.SetTile(tilePosition, stone);  //21% chance to be stone
                    }
                    if (blockType >= 88 && blockType <= 95)
                    {
                        groundArea[x, y] = 4;
                        groundTilemap.SetTile(tilePosition, copper);  //8% chance to be copper ore
                    }
                    if (blockType >= 96 && blockType <= 99)
                    {
                        groundArea[x, y] = 5;
                        groundTilemap.SetTile(tilePosition, iron);    //4% chance to be iron ore
                    }
                    if (blockType >= 100)
                    {
                        groundArea[x, y] = 6;
                        groundTilemap.SetTile(tilePosition, gold);    //2% (done at the end) chance to be gold ore
                    }
                }
            }

            //Generate a 20 x 50 set of dirt, stone, copper ore, iron ore, and gold ore from y = 140 to 190, below that first 20 x 50 set, the iron set
            for (int x = 27; x < 47; x++)
            {
                for (int y = 140; y < 190; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    // Next(1, 201) gives 1 to 200, so each value is a 0.5% step and ores can get
                    // half-percent shares.
                    blockType = random.Next(1, 201);
                    // 1-130 dirt (65%), 131-175 stone (22.5%), 176-187 copper (6%), 188-197 iron
                    // (5%), 198-199 gold (1%), 200 diamond (0.5%).
                    if (blockType <= 130)
                    {
                        groundArea[x, y] = 2;
                        groundTilemap.SetTile(tilePosition, dirt);      //65% chance to be dirt
                    }
                    if (blockType >= 131 && blockType <= 175)
                    {
                        groundArea[x, y] = 3;
                        groundTilemap.SetTile(tilePosition, stone);     //22% chance to be stone
                    }
                    if (blockType >= 176 && blockType <= 187)
                    {
                        groundArea[x, y] = 4;
                        groundTilemap.SetTile(tilePosition, copper);    //6% chance to be copper ore
                    }
                    if (blockType >= 188 && blockType <= 197)
                    {
                        groundArea[x, y] = 5;
                        groundTilemap.SetTile(tilePosition, iron);      //5% chance to be iron ore
                    }
                    if (blockType >= 198 && blockType <= 199)
                    {
                        groundArea[x, y] = 6;
                        groundTilemap.SetTile(tilePosition, gold);      //1% chance to be gold ore
                    }
                    if (blockType >= 200)
                    {
                        groundArea[x, y] = 7;
                        groundTilemap.SetTile(tilePosition, diamond);    //1% (done at the end) chance to be diamond ore
                    }
                }
            }

            //Generate the blocks below the emerald block set of loot 
            for (int x = 27; x < 47; x++)
            {
                for (int y = 90; y < 140; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    blockType = random.Next(1, 101);
                    // 1-65 dirt (65%), 66-85 stone (20%), 86-90 copper (5%), 91-97 iron (7%),
                    // 98-99 gold (2%), 100 diamond (1%).
                    if (blockType <= 65)
                    {
                        groundArea[x, y] = 2;
                        groundTilemap.SetTile(tilePosition, dirt);      //65% chance to be dirt
                    }
                    if (blockType >= 66 && blockType <= 85)
                    {
                        groundArea[x, y] = 3;
                        groundTilemap.SetTile(tilePosition, stone);     //20% chance to be stone
                    }
                    if (blockType >= 86 && blockType <= 90)
                    {
                        groundArea[x, y] = 4;
                        groundTilemap.SetTile(tilePosition, copper);    //5% chance to be copper ore
                    }
                    if (blockType >= 91 && blockType <= 97)
                    {
                        groundArea[x, y] = 5;
                        groundTilemap.SetTile(tilePosition, iron);      //7% chance to be iron ore
                    }
                    if (blockType >= 98 && blockType <= 99)
                    {
                        groundArea[x, y] = 6;
                        groundTilemap.SetTile(tilePosition, gold);      //2% chance to be gold ore
                    }
                    if (blockType >= 100)
                    {
                        groundArea[x, y] = 7;
                        groundTilemap.SetTile(tilePosition, diamond);    //1% (done at the end) chance to be diamond ore
                    }
                }
            }

            //Go through the tilemap and put the blocks in array for collision
            for (int x = 27; x < 47; x++)
            {
                // Reads back the tiles already on the map in rows 0-89 for this strip, exactly as
                // the starting area does.
                for (int y = 0; y < 90; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    UnityEngine.Tilemaps.Tile currentTile = (Tile)groundTilemap.GetTile(tilePosition);

                    if (currentTile != null && currentTile.name == ("IronBlock"))
                    {
                        groundArea[x, y] = 5;
                    }
                    if (currentTile != null && currentTile.name == ("GoldBlock"))
                    {
                        groundArea[x, y] = 6;
                    }
                    if (currentTile != null && currentTile.name == ("DiamondBlock"))
                    {
                        groundArea[x, y] = 7;
                    }

                    if (currentTile != null && currentTile.name == ("StoneBlockBackground"))
                    {
                        groundArea[x, y] = 15;
                    }
                    if (currentTile != null && currentTile.name == ("StoneBrickBlock"))
                    {
                        groundArea[x, y] = 16;
                    }
                }
            }


            //Emerald stuff
            emeraldX1 = random.Next(-37, -17);
            emeraldX2 = random.Next(-37, -17);
            emeraldX3 = random.Next(-37, -17);
            emeraldX4 = random.Next(-37, -17);
            emeraldX5 = random.Next(-37, -17);
            emeraldY1 = random.Next(-200, -40);
            emeraldY2 = random.Next(-200, -40);
            emeraldY3 = random.Next(-200, -40);
            emeraldY4 = random.Next(-200, -40);
            emeraldY5 = random.Next(-200, -40);

            //Generate 1 to 5 emerald blocks 
            emeraldLocation1.Set(emeraldX1, emeraldY1, 0);
            groundTilemap.SetTile(emeraldLocation1, emerald);
            groundArea[emeraldX1 + 64, emeraldY1 + 292] = 11;
            emeraldLocation2.Set(emeraldX2, emeraldY2, 0);
            groundTilemap.SetTile(emeraldLocation2, emerald);
            groundArea[emeraldX2 + 64, emeraldY2 + 292] = 11;
            emeraldLocation3.Set(emeraldX3, emeraldY3, 0);
            groundTilemap.SetTile(emeraldLocation3, emerald);
            groundArea[emeraldX3 + 64, emeraldY3 + 292] = 11;
            emeraldLocation4.Set(emeraldX4, emeraldY4, 0);
            groundTilemap.SetTile(emeraldLocation4, emerald);
            groundArea[emeraldX4 + 64, emeraldY4 + 292] = 11;
            emeraldLocation5.Set(emeraldX5, emeraldY5, 0);
            groundTilemap.SetTile(emeraldLocation5, emerald);
            groundArea[emeraldX5 + 64, emeraldY5 + 292] = 11;

            alreadyGeneratedL1 = true;

            //Area cave entrances, first x, then y, for each tile
            ironCaveEntranceL1X = random.Next(-37, -17);
            ironCaveEntranceL1Y = random.Next(-80, -10);
            ironCaveEntranceTopPositionL1.Set(ironCaveEntranceL1X, ironCaveEntranceL1Y, 0);
            ironCaveEntranceBottomPositionL1.Set(ironCaveEntranceL1X, ironCaveEntranceL1Y - 1, 0);

            backgroundTilemap.SetTile(ironCaveEntranceTopPositionL1, null);
            backgroundTilemap.SetTile(ironCaveEntranceBottomPositionL1, null);
            caveTilemap.SetTile(ironCaveEntranceTopPositionL1, caveEntranceTop);
            caveTilemap.SetTile(ironCaveEntranceBottomPositionL1, caveEntranceBottom);

            goldCaveEntranceL1X = random.Next(-37, -17);
            goldCaveEntranceL1Y = random.Next(-140, -90);
            goldCaveEntranceTopPositionL1.Set(goldCaveEntranceL1X, goldCaveEntranceL1Y, 0);
            goldCaveEntranceBottomPositionL1.Set(goldCaveEntranceL1X, goldCaveEntranceL1Y - 1, 0);

            backgroundTilemap.SetTile(goldCaveEntranceTopPositionL1, null);
            backgroundTilemap.SetTile(goldCaveEntranceBottomPositionL1, null);
            caveTilemap.SetTile(goldCaveEntranceTopPositionL1, caveEntranceTop);
            caveTilemap.SetTile(goldCaveEntranceBottomPositionL1, caveEntranceBottom);

            diamondCaveEntranceL1X = random.Next(-37, -17);
            diamondCaveEntranceL1Y = random.Next(-200, -150);
            diamondCaveEntranceTopPositionL1.Set(diamondCaveEntranceL1X, diamondCaveEntranceL1Y, 0);
            diamondCaveEntranceBottomPositionL1.Set(diamondCaveEntranceL1X, diamondCaveEntranceL1Y - 1, 0);

            backgroundTilemap.SetTile(diamondCaveEntranceTopPositionL1, null);
            backgroundTilemap.SetTile(diamondCaveEntranceBottomPositionL1, null);
            caveTilemap.SetTile(diamondCaveEntranceTopPositionL1, caveEntranceTop);
            caveTilemap.SetTile(diamondCaveEntranceBottomPositionL1, caveEntranceBottom);
        }

        //This is so that the area can be loaded with the data in groundArea, but when it is loaded again, that generation isn't repeated, and it just loads the tilemap data
        if (region == 0 && emeraldDoor == false && alreadyGeneratedL1 == true)
        {
            //Load the groundArea data into the 20 x 291 tilemap
            for (int x = 27; x < 47; x++)
            {
                for (int y = 0; y < 291; y++)
                {
                    if (groundArea[x, y] == 1)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, grass);
                    }
                    if (groundArea[x, y] == 2)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, dirt);
                    }
                    if (groundArea[x, y] == 3)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, stone);
                    }
                    if (groundArea[x, y] == 4)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, copper);
                    }
                    if (groundArea[x, y] == 5)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, iron);
                    }
                    if (groundArea[x, y] == 6)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, gold);
                    }
                    // Unlike the starting-area redraw, this strip can hold diamond ore, so value 7
                    // is drawn here.
                    if (groundArea[x, y] == 7)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, diamond);
                    }
                    if (groundArea[x, y] == 11)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, emerald);
                    }
                    if (groundArea[x, y] == 15)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, stoneBackground);
                    }
                    if (groundArea[x, y] == 16)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, stoneBrick);
                    }
                    if (groundArea[x, y] == 0) //No block / air
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, null);
                    }
                }
            }

            // The entrance positions are recomputed from the stored L1 X and Y, because the
            // Vector3Int fields are only written when the strip is drawn.
            ironCaveEntranceTopPositionL1.Set(ironCaveEntranceL1X, ironCaveEntranceL1Y, 0);
            ironCaveEntranceBottomPositionL1.Set(ironCaveEntranceL1X, ironCaveEntranceL1Y - 1, 0);
            backgroundTilemap.SetTile(ironCaveEntranceTopPositionL1, null);
            backgroundTilemap.SetTile(ironCaveEntranceBottomPositionL1, null);
            caveTilemap.SetTile(ironCaveEntranceTopPositionL1, caveEntranceTop);
            caveTilemap.SetTile(ironCaveEntranceBottomPositionL1, caveEntranceBottom);

            goldCaveEntranceTopPositionL1.Set(goldCaveEntranceL1X, goldCaveEntranceL1Y, 0);
            goldCaveEntranceBottomPositionL1.Set(goldCaveEntranceL1X, goldCaveEntranceL1Y - 1, 0);
            backgroundTilemap.SetTile(goldCaveEntranceTopPositionL1, null);
            backgroundTilemap.SetTile(goldCaveEntranceBottomPositionL1, null);
            caveTilemap.SetTile(goldCaveEntranceTopPositionL1, caveEntranceTop);
            caveTilemap.SetTile(goldCaveEntranceBottomPositionL1, caveEntranceBottom);

            diamondCaveEntranceTopPositionL1.Set(diamondCaveEntranceL1X, diamondCaveEntranceL1Y, 0);
            diamondCaveEntranceBottomPositionL1.Set(diamondCaveEntranceL1X, diamondCaveEntranceL1Y - 1, 0);
            backgroundTilemap.SetTile(diamondCaveEntranceTopPositionL1, null);
            backgroundTilemap.SetTile(diamondCaveEntranceBottomPositionL1, null);
            caveTilemap.SetTile(diamondCaveEntranceTopPositionL1, caveEntranceTop);
            caveTilemap.SetTile(diamondCaveEntranceBottomPositionL1, caveEntranceBottom);
        }

        if (region == 0)
        {
            // R1 uses array columns 81-100 (tile x 17..36) and the same band odds as L1.
            if (emeraldDoor == true && alreadyGeneratedR1 == false)
            {
                //Generate a 20 x 1 set of grass blocks as a starting block
                for (int x = 81; x < 101; x++)
                {
                    for (int y = 290; y < 291; y++)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundArea[x, y] = 1;                               //Holds the x and y values in the array so the generator knows what is there, instead of having the generator have to search for what is in the groundTilemap space
                        groundTilemap.SetTile(tilePosition, grass);         //Put a grass tile into that spot
                    }
                }
                //Generate the blocks below the starting set of grass blocks
                for (int x = 81; x < 101; x++)
                {
                    for (int y = 280; y < 290; y++)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        blockType = random.Next(1, 101);
                        // 1-70 dirt (70%), 71-95 stone (25%), 96-100 copper (5%).
                        if (blockType <= 70)
                        {
                            groundArea[x, y] = 2;
                            groundTilemap.SetTile(tilePosition, dirt);      //70% chance to be dirt
                        }
                        if (blockType >= 71 && blockType <= 95)
                        {
                            groundArea[x, y] = 3;
                            groundTilemap.SetTile(tilePosition, stone);     //25% chance to be stone
                        }
                        if (blockType >= 96)
                        {
                            groundArea[x, y] = 4;
                            groundTilemap.SetTile(tilePosition, copper);    //5% chance to be copper ore
                        }
                    }
                }

                //Generate a 20 x 40 set of dirt, stone, and copper ore blocks from y = 240 to 280, below that first 20 x 10 set, the first surface layer
                for (int x = 81; x < 101; x++)
                {
                    for (int y = 240; y < 280; y++)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        blockType = random.Next(1, 101);
                        // 1-70 dirt (70%), 71-92 stone (22%), 93-97 copper (5%), 98-100 iron (3%).
                        if (blockType <= 70)
                        {
                            groundArea[x, y] = 2;
                            groundTilemap.SetTile(tilePosition, dirt);  //70% chance to be dirt
                        }
                        if (blockType >= 71 && blockType <= 92)
                        {
                            groundArea[x, y] = 3;
                            groundTilemap.SetTile(tilePosition, stone);  //22% chance to be stone
                        }
                        if (blockType >= 93 && blockType <= 97)
                        {
                            groundArea[x, y] = 4;
                            groundTilemap.SetTile(tilePosition, copper);  //5% chance to be copper ore
                        }
                        if (blockType >= 98)
                        {
                            groundArea[x, y] = 5;
                            groundTilemap.SetTile(tilePosition, iron);      //3% (done at the end) chance to be iron ore
                        }
                    }
                }

                //Generate a 20 x 50 set of dirt, stone, and copper ore blocks from y = 190 to 240, below that first 20 x 40 set, the copper set
                for (int x = 81; x < 101; x++)
                {
                    for (int y = 190; y < 240; y++)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        blockType = random.Next(1, 101);
                        // 1-65 dirt (65%), 66-87 stone (22%), 88-95 copper (8%), 96-99 iron (4%),
                        // 100 gold (1%).
                        if (blockType <= 65)
                        {
                            groundArea[x, y] = 2;
                            groundTilemap.SetTile(tilePosition, dirt);  //65% chance to be dirt
                        }
                        if (blockType >= 66 && blockType <= 87)
                        {
                            groundArea[x, y] = 3;
                            groundTilemap.SetTile(tilePosition, stone);  //21% chance to be stone
                        }
                        if (blockType >= 88 && blockType <= 95)
                        {
                            groundArea[x, y] = 4;
                            groundTilemap.SetTile(tilePosition, copper);  //8% chance to be copper ore
                        }
                        if (blockType >= 96 && blockType <= 99)
                        {
                            groundArea[x, y] = 5;
                            groundTilemap.SetTile(tilePosition, iron);    //4% chance to be iron ore
                        }
                        if (blockType >= 100)
                        {
                            groundArea[x, y] = 6;
                            groundTilemap.SetTile(tilePosition, gold);    //2% (done at the end) chance to be gold ore
                        }
                    }
                }

                //Generate a 20 x 50 set of dirt, stone, copper ore, iron ore, and gold ore from y = 140 to 190, below that first 20 x 50 set, the iron set
                for (int x = 81; x < 101; x++)
                {
                    for (int y = 140; y < 190; y++)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        // Each value out of 200 is 0.5%. 176-187 is 12 values, which gives 6%
                        // copper.
                        blockType = random.Next(1, 201);
                        if (blockType <= 130)
                        {
                            groundArea[x, y] = 2;
                            groundTilemap.SetTile(tilePosition, dirt);      //65% chance to be dirt
                        }
                        if (blockType >= 131 && blockType <= 175)
                        {
                            groundArea[x, y] = 3;
                            groundTilemap.SetTile(tilePosition, stone);     //22% chance to be stone
                        }
                        if (blockType >= 176 && blockType <= 187)
                        {
                            groundArea[x, y] = 4;
                            groundTilemap.SetTile(tilePosition, copper);    //6% chance to be copper ore
                        }
                        if (blockType >= 188 && blockType <= 197)
                        {
                            groundArea[x, y] = 5;
                            groundTilemap.SetTile(tilePosition, iron);      //5% chance to be iron ore
                        }
                        if (blockType >= 198 && blockType <= 199)
                        {
                            groundArea[x, y] = 6;
                            groundTilemap.SetTile(tilePosition, gold);      //1% chance to be gold ore
                        }
                        if (blockType >= 200)
                        {
                            groundArea[x, y] = 7;
                            groundTilemap.SetTile(tilePosition, diamond);    //1% (done at the end) chance to be diamond ore
                        }
                    }
                }

                //Generate a 20 x 50 set of dirt, stone, copper ore, iron ore, gold ore, and diamond ore from y = 90 to 140, below that second 20 x 50 set
                for (int x = 81; x < 101; x++)
                {
                    for (int y = 90; y < 140; y++)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        blockType = random.Next(1, 101);
                        // 1-65 dirt (65%), 66-85 stone (20%), 86-90 copper (5%), 91-97 iron (7%),
                        // 98-99 gold (2%), 100 diamond (1%).
                        if (blockType <= 65)
                        {
                            groundArea[x, y] = 2;
                            groundTilemap.SetTile(tilePosition, dirt); //65% chance to be dirt
                        }
                        if (blockType >= 66 && blockType <= 85)
                        {
                            groundArea[x, y] = 3;
                            groundTilemap.SetTile(tilePosition, stone); //20% chance to be stone
                        }
                        if (blockType >= 86 && blockType <= 90)
                        {
                            groundArea[x, y] = 4;
                            groundTilemap.SetTile(tilePosition, copper); //5% chance to be copper ore
                        }
                        if (blockType >= 91 && blockType <= 97)
                        {
                            groundArea[x, y] = 5;
                            groundTilemap.SetTile(tilePosition, iron);  //7% chance to be iron ore
                        }
                        if (blockType >= 98 && blockType <= 99)
                        {
                            groundArea[x, y] = 6;
                            groundTilemap.SetTile(tilePosition, gold);  //2% chance to be gold ore
                        }
                        if (blockType >= 100)
                        {
                            groundArea[x, y] = 7;
                            groundTilemap.SetTile(tilePosition, diamond);  //1% chance to be diamond ore
                        }
                    }
                }

                //Go through the tilemap and put the blocks in array for collision
                for (int x = 81; x < 101; x++)
                {
                    for (int y = 0; y < 90; y++)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        UnityEngine.Tilemaps.Tile currentTile = (Tile)groundTilemap.GetTile(tilePosition);

                        if (currentTile != null && currentTile.name == ("IronBlock"))
                        {
                            groundArea[x, y] = 5;
                        }
                        if (currentTile != null && currentTile.name == ("GoldBlock"))
                        {
                            groundArea[x, y] = 6;
                        }
                        if (currentTile != null && currentTile.name == ("DiamondBlock"))
                        {
                            groundArea[x, y] = 7;
                        }

                        if (currentTile != null && currentTile.name == ("StoneBlockBackground"))
                        {
                            groundArea[x, y] = 15;
                        }
                        if (currentTile != null && currentTile.name == ("StoneBrickBlock"))
                        {
                            groundArea[x, y] = 16;
                        }
                    }
                }


                //Emerald stuff
                emeraldX1 = random.Next(17, 37);
                emeraldX2 = random.Next(17, 37);
                emeraldX3 = random.Next(17, 37);
                emeraldX4 = random.Next(17, 37);
                emeraldX5 = random.Next(17, 37);
                emeraldY1 = random.Next(-200, -40);
                emeraldY2 = random.Next(-200, -40);
                emeraldY3 = random.Next(-200, -40);
                emeraldY4 = random.Next(-200, -40);
                emeraldY5 = random.Next(-200, -40);

                //Generate 1 to 5 emerald blocks 
                emeraldLocation1.Set(emeraldX1, emeraldY1, 0);
                groundTilemap.SetTile(emeraldLocation1, emerald);
                groundArea[emeraldX1 + 64, emeraldY1 + 292] = 11;
                emeraldLocation2.Set(emeraldX2, emeraldY2, 0);
                groundTilemap.SetTile(emeraldLocation2, emerald);
                groundArea[emeraldX2 + 64, emeraldY2 + 292] = 11;
                emeraldLocation3.Set(emeraldX3, emeraldY3, 0);
                groundTilemap.SetTile(emeraldLocation3, emerald);
                groundArea[emeraldX3 + 64, emeraldY3 + 292] = 11;
                emeraldLocation4.Set(emeraldX4, emeraldY4, 0);
                groundTilemap.SetTile(emeraldLocation4, emerald);
                groundArea[emeraldX4 + 64, emeraldY4 + 292] = 11;
                emeraldLocation5.Set(emeraldX5, emeraldY5, 0);
                groundTilemap.SetTile(emeraldLocation5, emerald);
                groundArea[emeraldX5 + 64, emeraldY5 + 292] = 11;

                // Setting this before the next if checks it makes the R1 redraw block run in this
                // same call.
                alreadyGeneratedR1 = true;

                //Area cave entrances, first x, then y, for each tile
                ironCaveEntranceR1X = random.Next(17, 37);
                ironCaveEntranceR1Y = random.Next(-80, -10);
                ironCaveEntranceTopPositionR1.Set(ironCaveEntranceR1X, ironCaveEntranceR1Y, 0);
                ironCaveEntranceBottomPositionR1.Set(ironCaveEntranceR1X, ironCaveEntranceR1Y - 1, 0);

                backgroundTilemap.SetTile(ironCaveEntranceTopPositionR1, null);
                backgroundTilemap.SetTile(ironCaveEntranceBottomPositionR1, null);
                caveTilemap.SetTile(ironCaveEntranceTopPositionR1, caveEntranceTop);
                caveTilemap.SetTile(ironCaveEntranceBottomPositionR1, caveEntranceBottom);

                goldCaveEntranceR1X = random.Next(17, 37);
                goldCaveEntranceR1Y = random.Next(-140, -90);
                goldCaveEntranceTopPositionR1.Set(goldCaveEntranceR1X, goldCaveEntranceR1Y, 0);
                goldCaveEntranceBottomPositionR1.Set(goldCaveEntranceR1X, goldCaveEntranceR1Y - 1, 0);

                backgroundTilemap.SetTile(goldCaveEntranceTopPositionR1, null);
                backgroundTilemap.SetTile(goldCaveEntranceBottomPositionR1, null);
                caveTilemap.SetTile(goldCaveEntranceTopPositionR1, caveEntranceTop);
                caveTilemap.SetTile(goldCaveEntranceBottomPositionR1, caveEntranceBottom);

                diamondCaveEntranceR1X = random.Next(17, 37);
                diamondCaveEntranceR1Y = random.Next(-200, -150);
                diamondCaveEntranceTopPositionR1.Set(diamondCaveEntranceR1X, diamondCaveEntranceR1Y, 0);
                diamondCaveEntranceBottomPositionR1.Set(diamondCaveEntranceR1X, diamondCaveEntranceR1Y - 1, 0);

                backgroundTilemap.SetTile(diamondCaveEntranceTopPositionR1, null);
                backgroundTilemap.SetTile(diamondCaveEntranceBottomPositionR1, null);
                caveTilemap.SetTile(diamondCaveEntranceTopPositionR1, caveEntranceTop);
                caveTilemap.SetTile(diamondCaveEntranceBottomPositionR1, caveEntranceBottom);
            }
        }

        if (region == 0)
        {
            //This is so that the area can be loaded with the data in groundArea, but when it is loaded again, that generation isn't repeated, and it just loads the tilemap data
            if (emeraldDoor == true && alreadyGeneratedR1 == true)
            {
                //Load the groundArea data into the 20 x 291 tilemap
                for (int x = 81; x < 101; x++)
                {
                    for (int y = 0; y < 291; y++)
                    {
                        if (groundArea[x, y] == 1)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, grass);
                        }
                        if (groundArea[x, y] == 2)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, dirt);
                        }
                        if (groundArea[x, y] == 3)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, stone);
                        }
                        if (groundArea[x, y] == 4)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, copper);
                        }
                        if (groundArea[x, y] == 5)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, iron);
                        }
                        if (groundArea[x, y] == 6)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, gold);
                        }
                        if (groundArea[x, y] == 7)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, diamond);
                        }
                        if (groundArea[x, y] == 11)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, emerald);
                        }
                        if (groundArea[x, y] == 15)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, stoneBackground);
                        }
                        if (groundArea[x, y] == 16)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, stoneBrick);
                        }
                        if (groundArea[x, y] == 0) //No block / air
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, null);
                        }
                    }
                }

                // The R1 entrances are rebuilt from their stored X and Y.
                ironCaveEntranceTopPositionR1.Set(ironCaveEntranceR1X, ironCaveEntranceR1Y, 0);
                ironCaveEntranceBottomPositionR1.Set(ironCaveEntranceR1X, ironCaveEntranceR1Y - 1, 0);
                backgroundTilemap.SetTile(ironCaveEntranceTopPositionR1, null);
                backgroundTilemap.SetTile(ironCaveEntranceBottomPositionR1, null);
                caveTilemap.SetTile(ironCaveEntranceTopPositionR1, caveEntranceTop);
                caveTilemap.SetTile(ironCaveEntranceBottomPositionR1, caveEntranceBottom);

                goldCaveEntranceTopPositionR1.Set(goldCaveEntranceR1X, goldCaveEntranceR1Y, 0);
                goldCaveEntranceBottomPositionR1.Set(goldCaveEntranceR1X, goldCaveEntranceR1Y - 1, 0);
                backgroundTilemap.SetTile(goldCaveEntranceTopPositionR1, null);
                backgroundTilemap.SetTile(goldCaveEntranceBottomPositionR1, null);
                caveTilemap.SetTile(goldCaveEntranceTopPositionR1, caveEntranceTop);
                caveTilemap.SetTile(goldCaveEntranceBottomPositionR1, caveEntranceBottom);

                diamondCaveEntranceTopPositionR1.Set(diamondCaveEntranceR1X, diamondCaveEntranceR1Y, 0);
                diamondCaveEntranceBottomPositionR1.Set(diamondCaveEntranceR1X, diamondCaveEntranceR1Y - 1, 0);
                backgroundTilemap.SetTile(diamondCaveEntranceTopPositionR1, null);
                backgroundTilemap.SetTile(diamondCaveEntranceBottomPositionR1, null);
                caveTilemap.SetTile(diamondCaveEntranceTopPositionR1, caveEntranceTop);
                caveTilemap.SetTile(diamondCaveEntranceBottomPositionR1, caveEntranceBottom);
            }
        }

        // L2 uses array columns 0-19 (tile x -64..-45). Its bands from row 240 down roll out of
        // 200 and include diamond higher up than the inner strips.
        if (region == 1 && emeraldDoor == false && alreadyGeneratedL2 == false) //For level two emerald block generation
        {
            //Generate a 20 x 1 set of grass blocks as a starting block
            for (int x = 0; x < 20; x++)
            {
                for (int y = 290; y < 291; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    groundArea[x, y] = 1;                               //Holds the x and y values in the array so the generator knows what is there, instead of having the generator have to search for what is in the groundTilemap space
                    groundTilemap.SetTile(tilePosition, grass);         //Put a grass tile into that spot
                }
            }
            //Generate the blocks below the starting set of grass blocks
            for (int x = 0; x < 20; x++)
            {
                for (int y = 280; y < 290; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    blockType = random.Next(1, 101);
                    // 1-70 dirt (70%), 71-94 stone (24%), 95-98 copper (4%), 99-100 iron (2%).
                    if (blockType <= 70)
                    {
                        groundArea[x, y] = 2;
                        groundTilemap.SetTile(tilePosition, dirt);      //70% chance to be dirt
                    }
                    if (blockType >= 71 && blockType <= 94)
                    {
                        groundArea[x, y] = 3;
                        groundTilemap.SetTile(tilePosition, stone);     //24% chance to be stone
                    }
                    if (blockType >= 95 && blockType <= 98)
                    {
                        groundArea[x, y] = 4;
                        groundTilemap.SetTile(tilePosition, copper);    //4% chance to be copper ore
                    }
                    if (blockType >= 99)
                    {
                        groundArea[x, y] = 5;
                        groundTilemap.SetTile(tilePosition, iron);      //1% chance to be iron ore
                    }
                }
            }

            //Generate a 20 x 40 set of dirt, stone, copper, iron, and gold ore blocks from y = 240 to 280, below that first 20 x 10 set, the first surface layer
            for (int x = 0; x < 20; x++)
            {
                for (int y = 240; y < 280; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    blockType = random.Next(1, 201);
                    // 1-139 dirt (69.5%), 140-179 stone (20%), 180-191 copper (6%), 192-197 iron
                    // (3%), 198-199 gold (1%), 200 diamond (0.5%).
                    if (blockType <= 139)
                    {
                        groundArea[x, y] = 2;
                        groundTilemap.SetTile(tilePosition, dirt);      //70% chance to be dirt
                    }
                    if (blockType >= 140 && blockType <= 179)
                    {
                        groundArea[x, y] = 3;
                        groundTilemap.SetTile(tilePosition, stone);     //19.5% chance to be stone
                    }
                    if (blockType >= 180 && blockType <= 191)
                    {
                        groundArea[x, y] = 4;
                        groundTilemap.SetTile(tilePosition, copper);    //5.5% chance to be copper ore
                    }
                    if (blockType >= 192 && blockType <= 197)
                    {
                        groundArea[x, y] = 5;
                        groundTilemap.SetTile(tilePosition, iron);      //3% chance to be iron ore
                    }
                    if (blockType >= 198 && blockType <= 199)
                    {
                        groundArea[x, y] = 6;
                        groundTilemap.SetTile(tilePosition, gold);      //1% chance to be gold ore
                    }
                    if (blockType >= 200)
                    {
                        groundArea[x, y] = 7;
                        groundTilemap.SetTile(tilePosition, diamond);    //0.5% chance to be diamond ore
                    }
                }
            }

            //Generate a 20 x 50 set of dirt, stone, copper ore, iron ore, and gold ore from y = 190 to 240, below that first 20 x 40 set
            for (int x = 0; x < 20; x++)
            {
                for (int y = 190; y < 240; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    blockType = random.Next(1, 201);
                    // 1-134 dirt (67%), 135-169 stone (17.5%), 170-188 copper (9.5%), 189-194 iron
                    // (3%), 195-198 gold (2%), 199-200 diamond (1%).
                    if (blockType <= 134)
                    {
                        groundArea[x, y] = 2;
                        groundTilemap.SetTile(tilePosition, dirt);      //67% chance to be dirt
                    }
                    if (blockType >= 135 && blockType <= 169)
                    {
                        groundArea[x, y] = 3;
                        groundTilemap.SetTile(tilePosition, stone);     //17% chance to be stone
                    }
                    if (blockType >= 170 && blockType <= 188)
                    {
                        groundArea[x, y] = 4;
                        groundTilemap.SetTile(tilePosition, copper);    //9% chance to be copper ore
                    }
                    if (blockType >= 189 && blockType <= 194)
                    {
                        groundArea[x, y] = 5;
                        groundTilemap.SetTile(tilePosition, iron);      //3% chance to be iron ore
                    }
                    if (blockType >= 195 && blockType <= 198)
                    {
                        groundArea[x, y] = 6;
                        groundTilemap.SetTile(tilePosition, gold);      //2% chance to be gold ore
                    }
                    if (blockType >= 199)
                    {
                        groundArea[x, y] = 7;
                        groundTilemap.SetTile(tilePosition, diamond);    //0.5% chance to be diamond ore
                    }
                }
            }

            //Generate a 20 x 50 set of dirt, stone, copper ore, iron ore, and gold ore from y = 140 to 190, below that first 20 x 50 set
            for (int x = 0; x < 20; x++)
            {
                for (int y = 140; y < 190; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    blockType = random.Next(1, 201);
                    // 1-129 dirt (64.5%), 130-164 stone (17.5%), 165-183 copper (9.5%), 184-191
                    // iron (4%), 192-197 gold (3%), 198-200 diamond (1.5%).
                    if (blockType <= 129)
                    {
                        groundArea[x, y] = 2;
                        groundTilemap.SetTile(tilePosition, dirt);      //64.5% chance to be dirt
                    }
                    if (blockType >= 130 && blockType <= 164)
                    {
                        groundArea[x, y] = 3;
                        groundTilemap.SetTile(tilePosition, stone);     //17% chance to be stone
                    }
                    if (blockType >= 165 && blockType <= 183)
                    {
                        groundArea[x, y] = 4;
                        groundTilemap.SetTile(tilePosition, copper);    //9% chance to be copper ore
                    }
                    if (blockType >= 184 && blockType <= 191)
                    {
                        groundArea[x, y] = 5;
                        groundTilemap.SetTile(tilePosition, iron);      //4% chance to be iron ore
                    }
                    if (blockType >= 192 && blockType <= 197)
                    {
                        groundArea[x, y] = 6;
                        groundTilemap.SetTile(tilePosition, gold);      //3% chance to be gold ore
                    }
                    if (blockType >= 198)
                    {
                        groundArea[x, y] = 7;
                        groundTilemap.SetTile(tilePosition, diamond);    //1% chance to be diamond ore
                    }
                }
            }

            //Generate a 20 x 50 set of dirt, stone, copper ore, iron ore, and diamond ore from y = 90 to 140, below that first 20 x 50 set
            for (int x = 0; x < 20; x++)
            {
                for (int y = 90; y < 140; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    blockType = random.Next(1, 201);
                    // 1-119 dirt (59.5%), 120-159 stone (20%), 160-181 copper (11%), 182-190 iron
                    // (4.5%), 191-196 gold (3%), 197-200 diamond (2%).
                    if (blockType <= 119)
                    {
                        groundArea[x, y] = 2;
                        groundTilemap.SetTile(tilePosition, dirt);      //59.5% chance to be dirt
                    }
                    if (blockType >= 120 && blockType <= 159)
                    {
                        groundArea[x, y] = 3;
                        groundTilemap.SetTile(tilePosition, stone);     //20% chance to be stone
                    }
                    if (blockType >= 160 && blockType <= 181)
                    {
                        groundArea[x, y] = 4;
                        groundTilemap.SetTile(tilePosition, copper);    //10.5% chance to be copper ore
                    }
                    if (blockType >= 182 && blockType <= 190)
                    {
                        groundArea[x, y] = 5;
                        groundTilemap.SetTile(tilePosition, iron);      //4.5% chance to be iron ore
                    }
                    if (blockType >= 191 && blockType <= 196)
                    {
                        groundArea[x, y] = 6;
                        groundTilemap.SetTile(tilePosition, gold);      //3% chance to be gold ore
                    }
                    if (blockType >= 197)
                    {
                        groundArea[x, y] = 7;
                        groundTilemap.SetTile(tilePosition, diamond);    //1.5% chance to be diamond ore
                    }
                }
            }

            //Go through the tilemap and put the blocks in array for collision
            for (int x = 0; x < 20; x++)
            {
                for (int y = 0; y < 90; y++)
                {
                    tilePosition.Set(x - 64, y - 292, 0);
                    UnityEngine.Tilemaps.Tile currentTile = (Tile)groundTilemap.GetTile(tilePosition);

                    if (currentTile != null && currentTile.name == ("IronBlock"))
                    {
                        groundArea[x, y] = 5;
                    }
                    if (currentTile != null && currentTile.name == ("GoldBlock"))
                    {
                        groundArea[x, y] = 6;
                    }
                    if (currentTile != null && currentTile.name == ("DiamondBlock"))
                    {
                        groundArea[x, y] = 7;
                    }

                    if (currentTile != null && currentTile.name == ("StoneBlockBackground"))
                    {
                        groundArea[x, y] = 15;
                    }
                    if (currentTile != null && currentTile.name == ("StoneBrickBlock"))
                    {
                        groundArea[x, y] = 16;
                    }
                }
            }

            //Emerald stuff
            emeraldX1 = random.Next(-64, -44);
            emeraldX2 = random.Next(-64, -44);
            emeraldX3 = random.Next(-64, -44);
            emeraldX4 = random.Next(-64, -44);
            emeraldX5 = random.Next(-64, -44);
            emeraldY1 = random.Next(-200, -40);
            emeraldY2 = random.Next(-200, -40);
            emeraldY3 = random.Next(-200, -40);
            emeraldY4 = random.Next(-200, -40);
            emeraldY5 = random.Next(-200, -40);

            //Generate 1 to 5 emerald blocks 
            emeraldLocation1.Set(emeraldX1, emeraldY1, 0);
            groundTilemap.SetTile(emeraldLocation1, emerald);
            groundArea[emeraldX1 + 64, emeraldY1 + 292] = 11;
            emeraldLocation2.Set(emeraldX2, emeraldY2, 0);
            groundTilemap.SetTile(emeraldLocation2, emerald);
            groundArea[emeraldX2 + 64, emeraldY2 + 292] = 11;
            emeraldLocation3.Set(emeraldX3, emeraldY3, 0);
            groundTilemap.SetTile(emeraldLocation3, emerald);
            groundArea[emeraldX3 + 64, emeraldY3 + 292] = 11;
            emeraldLocation4.Set(emeraldX4, emeraldY4, 0);
            groundTilemap.SetTile(emeraldLocation4, emerald);
            groundArea[emeraldX4 + 64, emeraldY4 + 292] = 11;
            emeraldLocation5.Set(emeraldX5, emeraldY5, 0);
            groundTilemap.SetTile(emeraldLocation5, emerald);
            groundArea[emeraldX5 + 64, emeraldY5 + 292] = 11;

            // Set before the next if, so the L2 redraw block runs in this same call.
            alreadyGeneratedL2 = true;

            //Area cave entrances, first x, then y, for each tile
            ironCaveEntranceL2X = random.Next(-64, -44);
            ironCaveEntranceL2Y = random.Next(-80, -10);
            ironCaveEntranceTopPositionL2.Set(ironCaveEntranceL2X, ironCaveEntranceL2Y, 0);
            ironCaveEntranceBottomPositionL2.Set(ironCaveEntranceL2X, ironCaveEntranceL2Y - 1, 0);

            backgroundTilemap.SetTile(ironCaveEntranceTopPositionL2, null);
            backgroundTilemap.SetTile(ironCaveEntranceBottomPositionL2, null);
            caveTilemap.SetTile(ironCaveEntranceTopPositionL2, caveEntranceTop);
            caveTilemap.SetTile(ironCaveEntranceBottomPositionL2, caveEntranceBottom);

            goldCaveEntranceL2X = random.Next(-64, -44);
            goldCaveEntranceL2Y = random.Next(-140, -90);
            goldCaveEntranceTopPositionL2.Set(goldCaveEntranceL2X, goldCaveEntranceL2Y, 0);
            goldCaveEntranceBottomPositionL2.Set(goldCaveEntranceL2X, goldCaveEntranceL2Y - 1, 0);

            backgroundTilemap.SetTile(goldCaveEntranceTopPositionL2, null);
            backgroundTilemap.SetTile(goldCaveEntranceBottomPositionL2, null);
            caveTilemap.SetTile(goldCaveEntranceTopPositionL2, caveEntranceTop);
            caveTilemap.SetTile(goldCaveEntranceBottomPositionL2, caveEntranceBottom);

            diamondCaveEntranceL2X = random.Next(-64, -44);
            diamondCaveEntranceL2Y = random.Next(-200, -150);
            diamondCaveEntranceTopPositionL2.Set(diamondCaveEntranceL2X, diamondCaveEntranceL2Y, 0);
            diamondCaveEntranceBottomPositionL2.Set(diamondCaveEntranceL2X, diamondCaveEntranceL2Y - 1, 0);

            backgroundTilemap.SetTile(diamondCaveEntranceTopPositionL2, null);
            backgroundTilemap.SetTile(diamondCaveEntranceBottomPositionL2, null);
            caveTilemap.SetTile(diamondCaveEntranceTopPositionL2, caveEntranceTop);
            caveTilemap.SetTile(diamondCaveEntranceBottomPositionL2, caveEntranceBottom);
        }

        // Redraws L2 from groundArea and rebuilds its entrances from the stored X and Y.
        if (region == 1 && emeraldDoor == false && alreadyGeneratedL2 == true)//This is so that the area can be loaded with the data in groundArea, but when it is loaded again, that generation isn't repeated, and it just loads the tilemap data
        {
            //Load the groundArea data into the 20 x 291 tilemap
            for (int x = 0; x < 20; x++)
            {
                for (int y = 0; y < 291; y++)
                {
                    if (groundArea[x, y] == 1)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, grass);
                    }
                    if (groundArea[x, y] == 2)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, dirt);
                    }
                    if (groundArea[x, y] == 3)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, stone);
                    }
                    if (groundArea[x, y] == 4)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, copper);
                    }
                    if (groundArea[x, y] == 5)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, iron);
                    }
                    if (groundArea[x, y] == 6)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, gold);
                    }
                    if (groundArea[x, y] == 7)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, diamond);
                    }
                    if (groundArea[x, y] == 11)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, emerald);
                    }
                    if (groundArea[x, y] == 15)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, stoneBackground);
                    }
                    if (groundArea[x, y] == 16)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, stoneBrick);
                    }
                    if (groundArea[x, y] == 0) //No block / air
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundTilemap.SetTile(tilePosition, null);
                    }
                }
            }

            ironCaveEntranceTopPositionL2.Set(ironCaveEntranceL2X, ironCaveEntranceL2Y, 0);
            ironCaveEntranceBottomPositionL2.Set(ironCaveEntranceL2X, ironCaveEntranceL2Y - 1, 0);
            backgroundTilemap.SetTile(ironCaveEntranceTopPositionL2, null);
            backgroundTilemap.SetTile(ironCaveEntranceBottomPositionL2, null);
            caveTilemap.SetTile(ironCaveEntranceTopPositionL2, caveEntranceTop);
            caveTilemap.SetTile(ironCaveEntranceBottomPositionL2, caveEntranceBottom);

            goldCaveEntranceTopPositionL2.Set(goldCaveEntranceL2X, goldCaveEntranceL2Y, 0);
            goldCaveEntranceBottomPositionL2.Set(goldCaveEntranceL2X, goldCaveEntranceL2Y - 1, 0);
            backgroundTilemap.SetTile(goldCaveEntranceTopPositionL2, null);
            backgroundTilemap.SetTile(goldCaveEntranceBottomPositionL2, null);
            caveTilemap.SetTile(goldCaveEntranceTopPositionL2, caveEntranceTop);
            caveTilemap.SetTile(goldCaveEntranceBottomPositionL2, caveEntranceBottom);

            diamondCaveEntranceTopPositionL2.Set(diamondCaveEntranceL2X, diamondCaveEntranceL2Y, 0);
            diamondCaveEntranceBottomPositionL2.Set(diamondCaveEntranceL2X, diamondCaveEntranceL2Y - 1, 0);
            backgroundTilemap.SetTile(diamondCaveEntranceTopPositionL2, null);
            backgroundTilemap.SetTile(diamondCaveEntranceBottomPositionL2, null);
            caveTilemap.SetTile(diamondCaveEntranceTopPositionL2, caveEntranceTop);
            caveTilemap.SetTile(diamondCaveEntranceBottomPositionL2, caveEntranceBottom);
        }

        if (region == 1)
        {
            // R2 uses array columns 108-127 (tile x 44..63), which reach the last array column,
            // 127. Its band odds are the same as L2.
            if (emeraldDoor == true && alreadyGeneratedR2 == false)
            {
                //Generate a 20 x 1 set of grass blocks as a starting block
                for (int x = 108; x < 128; x++)
                {
                    for (int y = 290; y < 291; y++)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        groundArea[x, y] = 1;                               //Holds the x and y values in the array so the generator knows what is there, instead of having the generator have to search for what is in the groundTilemap space
                        groundTilemap.SetTile(tilePosition, grass);         //Put a grass tile into that spot
                    }
                }
                //Generate the blocks below the starting set of grass blocks
                for (int x = 108; x < 128; x++)
                {
                    for (int y = 280; y < 290; y++)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        blockType = random.Next(1, 101);
                        // 1-70 dirt (70%), 71-94 stone (24%), 95-98 copper (4%), 99-100 iron (2%).
                        if (blockType <= 70)
                        {
                            groundArea[x, y] = 2;
                            groundTilemap.SetTile(tilePosition, dirt);      //70% chance to be dirt
                        }
                        if (blockType >= 71 && blockType <= 94)
                        {
                            groundArea[x, y] = 3;
                            groundTilemap.SetTile(tilePosition, stone);     //24% chance to be stone
                        }
                        if (blockType >= 95 && blockType <= 98)
                        {
                            groundArea[x, y] = 4;
                            groundTilemap.SetTile(tilePosition, copper);    //4% chance to be copper ore
                        }
                        if (blockType >= 99)
                        {
                            groundArea[x, y] = 5;
                            groundTilemap.SetTile(tilePosition, iron);      //1% chance to be iron ore
                        }
                    }
                }

                //Generate a 20 x 40 set of dirt, stone, copper ore, iron ore, and gold ore blocks from y = 240 to 280, below that first 20 x 10 set, the first surface layer
                for (int x = 108; x < 128; x++)
                {
                    for (int y = 240; y < 280; y++)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        blockType = random.Next(1, 201);
                        // 1-139 dirt (69.5%), 140-179 stone (20%), 180-191 copper (6%), 192-197
                        // iron (3%), 198-199 gold (1%), 200 diamond (0.5%).
                        if (blockType <= 139)
                        {
                            groundArea[x, y] = 2;
                            groundTilemap.SetTile(tilePosition, dirt);      //70% chance to be dirt
                        }
                        if (blockType >= 140 && blockType <= 179)
                        {
                            groundArea[x, y] = 3;
                            groundTilemap.SetTile(tilePosition, stone);     //19.5% chance to be stone
                        }
                        if (blockType >= 180 && blockType <= 191)
                        {
                            groundArea[x, y] = 4;
                            groundTilemap.SetTile(tilePosition, copper);    //5.5% chance to be copper ore
                        }
                        if (blockType >= 192 && blockType <= 197)
                        {
                            groundArea[x, y] = 5;
                            groundTilemap.SetTile(tilePosition, iron);      //3% chance to be iron ore
                        }
                        if (blockType >= 198 && blockType <= 199)
                        {
                            groundArea[x, y] = 6;
                            groundTilemap.SetTile(tilePosition, gold);      //1% chance to be gold ore
                        }
                        if (blockType >= 200)
                        {
                            groundArea[x, y] = 7;
                            groundTilemap.SetTile(tilePosition, diamond);    //0.5% chance to be diamond ore
                        }
                    }
                }

                //Generate a 20 x 50 set of dirt, stone, copper ore, iron ore, and gold ore blocks from y = 190 to 240, below that first 20 x 40 set
                for (int x = 108; x < 128; x++)
                {
                    for (int y = 190; y < 240; y++)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        blockType = random.Next(1, 201);
                        // 1-134 dirt (67%), 135-169 stone (17.5%), 170-188 copper (9.5%), 189-194
                        // iron (3%), 195-198 gold (2%), 199-200 diamond (1%).
                        if (blockType <= 134)
                        {
                            groundArea[x, y] = 2;
                            groundTilemap.SetTile(tilePosition, dirt);      //67% chance to be dirt
                        }
                        if (blockType >= 135 && blockType <= 169)
                        {
                            groundArea[x, y] = 3;
                            groundTilemap.SetTile(tilePosition, stone);     //17% chance to be stone
                        }
                        if (blockType >= 170 && blockType <= 188)
                        {
                            groundArea[x, y] = 4;
                            groundTilemap.SetTile(tilePosition, copper);    //9% chance to be copper ore
                        }
                        if (blockType >= 189 && blockType <= 194)
                        {
                            groundArea[x, y] = 5;
                            groundTilemap.SetTile(tilePosition, iron);      //3% chance to be iron ore
                        }
                        if (blockType >= 195 && blockType <= 198)
                        {
                            groundArea[x, y] = 6;
                            groundTilemap.SetTile(tilePosition, gold);      //2% chance to be gold ore
                        }
                        if (blockType >= 199)
                        {
                            groundArea[x, y] = 7;
                            groundTilemap.SetTile(tilePosition, diamond);    //0.5% chance to be diamond ore
                        }
                    }
                }

                //Generate a 20 x 50 set of dirt, stone, copper ore, iron ore, and gold ore blocks from y = 140 to 190, below that first 20 x 50 set
                for (int x = 108; x < 128; x++)
                {
                    for (int y = 140; y < 190; y++)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        blockType = random.Next(1, 201);
                        // 1-129 dirt (64.5%), 130-164 stone (17.5%), 165-183 copper (9.5%),
                        // 184-191 iron (4%), 192-197 gold (3%), 198-200 diamond (1.5%).
                        if (blockType <= 129)
                        {
                            groundArea[x, y] = 2;
                            groundTilemap.SetTile(tilePosition, dirt);      //64.5% chance to be dirt
                        }
                        if (blockType >= 130 && blockType <= 164)
                        {
                            groundArea[x, y] = 3;
                            groundTilemap.SetTile(tilePosition, stone);     //17% chance to be stone
                        }
                        if (blockType >= 165 && blockType <= 183)
                        {
                            groundArea[x, y] = 4;
                            groundTilemap.SetTile(tilePosition, copper);    //9% chance to be copper ore
                        }
                        if (blockType >= 184 && blockType <= 191)
                        {
                            groundArea[x, y] = 5;
                            groundTilemap.SetTile(tilePosition, iron);      //4% chance to be iron ore
                        }
                        if (blockType >= 192 && blockType <= 197)
                        {
                            groundArea[x, y] = 6;
                            groundTilemap.SetTile(tilePosition, gold);      //3% chance to be gold ore
                        }
                        if (blockType >= 198)
                        {
                            groundArea[x, y] = 7;
                            groundTilemap.SetTile(tilePosition, diamond);    //1% chance to be diamond ore
                        }
                    }
                }

                //Generate a 20 x 50 set of dirt, stone, copper ore, iron ore, and diamond ore from y = 90 to 140, below that first 20 x 50 set
                for (int x = 108; x < 128; x++)
                {
                    for (int y = 90; y < 140; y++)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        blockType = random.Next(1, 201);
                        // 1-119 dirt (59.5%), 120-159 stone (20%), 160-181 copper (11%), 182-190
                        // iron (4.5%), 191-196 gold (3%), 197-200 diamond (2%).
                        if (blockType <= 119)
                        {
                            groundArea[x, y] = 2;
                            groundTilemap.SetTile(tilePosition, dirt);      //59.5% chance to be dirt
                        }
                        if (blockType >= 120 && blockType <= 159)
                        {
                            groundArea[x, y] = 3;
                            groundTilemap.SetTile(tilePosition, stone);     //20% chance to be stone
                        }
                        if (blockType >= 160 && blockType <= 181)
                        {
                            groundArea[x, y] = 4;
                            groundTilemap.SetTile(tilePosition, copper);    //10.5% chance to be copper ore
                        }
                        if (blockType >= 182 && blockType <= 190)
                        {
                            groundArea[x, y] = 5;
                            groundTilemap.SetTile(tilePosition, iron);      //4.5% chance to be iron ore
                        }
                        if (blockType >= 191 && blockType <= 196)
                        {
                            groundArea[x, y] = 6;
                            groundTilemap.SetTile(tilePosition, gold);      //3% chance to be gold ore
                        }
                        if (blockType >= 197)
                        {
                            groundArea[x, y] = 7;
                            groundTilemap.SetTile(tilePosition, diamond);    //1.5% chance to be diamond ore
                        }
                    }
                }

                //Go through the tilemap and put the blocks in array for collision
                for (int x = 108; x < 128; x++)
                {
                    for (int y = 0; y < 90; y++)
                    {
                        tilePosition.Set(x - 64, y - 292, 0);
                        UnityEngine.Tilemaps.Tile currentTile = (Tile)groundTilemap.GetTile(tilePosition);

                        if (currentTile != null && currentTile.name == ("IronBlock"))
                        {
                            groundArea[x, y] = 5;
                        }
                        if (currentTile != null && currentTile.name == ("GoldBlock"))
                        {
                            groundArea[x, y] = 6;
                        }
                        if (currentTile != null && currentTile.name == ("DiamondBlock"))
                        {
                            groundArea[x, y] = 7;
                        }

                        if (currentTile != null && currentTile.name == ("StoneBlockBackground"))
                        {
                            groundArea[x, y] = 15;
                        }
                        if (currentTile != null && currentTile.name == ("StoneBrickBlock"))
                        {
                            groundArea[x, y] = 16;
                        }
                    }
                }

                //Emerald stuff
                emeraldX1 = random.Next(44, 64);
                emeraldX2 = random.Next(44, 64);
                emeraldX3 = random.Next(44, 64);
                emeraldX4 = random.Next(44, 64);
                emeraldX5 = random.Next(44, 64);
                emeraldY1 = random.Next(-200, -40);
                emeraldY2 = random.Next(-200, -40);
                emeraldY3 = random.Next(-200, -40);
                emeraldY4 = random.Next(-200, -40);
                emeraldY5 = random.Next(-200, -40);

                //Generate 1 to 5 emerald blocks to the next level
                emeraldLocation1.Set(emeraldX1, emeraldY1, 0);
                groundTilemap.SetTile(emeraldLocation1, emerald);
                groundArea[emeraldX1 + 64, emeraldY1 + 292] = 11;
                emeraldLocation2.Set(emeraldX2, emeraldY2, 0);
                groundTilemap.SetTile(emeraldLocation2, emerald);
                groundArea[emeraldX2 + 64, emeraldY2 + 292] = 11;
                emeraldLocation3.Set(emeraldX3, emeraldY3, 0);
                groundTilemap.SetTile(emeraldLocation3, emerald);
                groundArea[emeraldX3 + 64, emeraldY3 + 292] = 11;
                emeraldLocation4.Set(emeraldX4, emeraldY4, 0);
                groundTilemap.SetTile(emeraldLocation4, emerald);
                groundArea[emeraldX4 + 64, emeraldY4 + 292] = 11;
                emeraldLocation5.Set(emeraldX5, emeraldY5, 0);
                groundTilemap.SetTile(emeraldLocation5, emerald);
                groundArea[emeraldX5 + 64, emeraldY5 + 292] = 11;

                // Set before the next if, so the R2 redraw block runs in this same call.
                alreadyGeneratedR2 = true;

                //Area cave entrances, first x, then y, for each tile
                ironCaveEntranceR2X = random.Next(44, 64);
                ironCaveEntranceR2Y = random.Next(-80, -10);
                ironCaveEntranceTopPositionR2.Set(ironCaveEntranceR2X, ironCaveEntranceR2Y, 0);
                ironCaveEntranceBottomPositionR2.Set(ironCaveEntranceR2X, ironCaveEntranceR2Y - 1, 0);

                backgroundTilemap.SetTile(ironCaveEntranceTopPositionR2, null);
                backgroundTilemap.SetTile(ironCaveEntranceBottomPositionR2, null);
                caveTilemap.SetTile(ironCaveEntranceTopPositionR2, caveEntranceTop);
                caveTilemap.SetTile(ironCaveEntranceBottomPositionR2, caveEntranceBottom);

                goldCaveEntranceR2X = random.Next(44, 64);
                goldCaveEntranceR2Y = random.Next(-140, -90);
                goldCaveEntranceTopPositionR2.Set(goldCaveEntranceR2X, goldCaveEntranceR2Y, 0);
                goldCaveEntranceBottomPositionR2.Set(goldCaveEntranceR2X, goldCaveEntranceR2Y - 1, 0);

                backgroundTilemap.SetTile(goldCaveEntranceTopPositionR2, null);
                backgroundTilemap.SetTile(goldCaveEntranceBottomPositionR2, null);
                caveTilemap.SetTile(goldCaveEntranceTopPositionR2, caveEntranceTop);
                caveTilemap.SetTile(goldCaveEntranceBottomPositionR2, caveEntranceBottom);

                diamondCaveEntranceR2X = random.Next(44, 64);
                diamondCaveEntranceR2Y = random.Next(-200, -150);
                diamondCaveEntranceTopPositionR2.Set(diamondCaveEntranceR2X, diamondCaveEntranceR2Y, 0);
                diamondCaveEntranceBottomPositionR2.Set(diamondCaveEntranceR2X, diamondCaveEntranceR2Y - 1, 0);

                backgroundTilemap.SetTile(diamondCaveEntranceTopPositionR2, null);
                backgroundTilemap.SetTile(diamondCaveEntranceBottomPositionR2, null);
                caveTilemap.SetTile(diamondCaveEntranceTopPositionR2, caveEntranceTop);
                caveTilemap.SetTile(diamondCaveEntranceBottomPositionR2, caveEntranceBottom);
            }
        }

        if(region == 1)
        {
            //This is so that the area can be loaded with the data in groundArea, but when it is loaded again, that generation isn't repeated, and it just loads the tilemap data
            if (emeraldDoor == true && alreadyGeneratedR2 == true)
            {
                //Load the groundArea data into the 20 x 291 tilemap
                for (int x = 108; x < 128; x++)
                {
                    for (int y = 0; y < 291; y++)
                    {
                        if (groundArea[x, y] == 1)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, grass);
                        }
                        if (groundArea[x, y] == 2)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, dirt);
                        }
                        if (groundArea[x, y] == 3)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, stone);
                        }
                        if (groundArea[x, y] == 4)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, copper);
                        }
                        if (groundArea[x, y] == 5)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, iron);
                        }
                        if (groundArea[x, y] == 6)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, gold);
                        }
                        if (groundArea[x, y] == 7)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, diamond);
                        }
                        if (groundArea[x, y] == 11)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, emerald);
                        }
                        if (groundArea[x, y] == 15)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, stoneBackground);
                        }
                        if (groundArea[x, y] == 16)
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, stoneBrick);
                        }
                        if (groundArea[x, y] == 0) //No block / air
                        {
                            tilePosition.Set(x - 64, y - 292, 0);
                            groundTilemap.SetTile(tilePosition, null);
                        }
                    }
                }

                ironCaveEntranceTopPositionR2.Set(ironCaveEntranceR2X, ironCaveEntranceR2Y, 0);
                ironCaveEntranceBottomPositionR2.Set(ironCaveEntranceR2X, ironCaveEntranceR2Y - 1, 0);
                backgroundTilemap.SetTile(ironCaveEntranceTopPositionR2, null);
                backgroundTilemap.SetTile(ironCaveEntranceBottomPositionR2, null);
                caveTilemap.SetTile(ironCaveEntranceTopPositionR2, caveEntranceTop);
                caveTilemap.SetTile(ironCaveEntranceBottomPositionR2, caveEntranceBottom);

                goldCaveEntranceTopPositionR2.Set(goldCaveEntranceR2X, goldCaveEntranceR2Y, 0);
                goldCaveEntranceBottomPositionR2.Set(goldCaveEntranceR2X, goldCaveEntranceR2Y - 1, 0);
                backgroundTilemap.SetTile(goldCaveEntranceTopPositionR2, null);
                backgroundTilemap.SetTile(goldCaveEntranceBottomPositionR2, null);
                caveTilemap.SetTile(goldCaveEntranceTopPositionR2, caveEntranceTop);
                caveTilemap.SetTile(goldCaveEntranceBottomPositionR2, caveEntranceBottom);

                diamondCaveEntranceTopPositionR2.Set(diamondCaveEntranceR2X, diamondCaveEntranceR2Y, 0);
                diamondCaveEntranceBottomPositionR2.Set(diamondCaveEntranceR2X, diamondCaveEntranceR2Y - 1, 0);
                backgroundTilemap.SetTile(diamondCaveEntranceTopPositionR2, null);
                backgroundTilemap.SetTile(diamondCaveEntranceBottomPositionR2, null);
                caveTilemap.SetTile(diamondCaveEntranceTopPositionR2, caveEntranceTop);
                caveTilemap.SetTile(diamondCaveEntranceBottomPositionR2, caveEntranceBottom);
            }
        }
    }
}
