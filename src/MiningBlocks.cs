/*
 * Lets the player dig out ground tiles next to them while a touch mining button is held, and
 * passes each removed tile's type to the inventory. Each frame Update advances a shared mining
 * timer, keeps the dig sounds looping and works out the cells below, right and left of the player.
 * For each held button it calls MineBlock, ParticleEffects and AlphaTile on that cell, in that
 * order. MineBlock reads the block type from the tile name, checks the tool level and starts the
 * timer; once Update raises canMine, the next MineBlock call on the same cell removes the tile.
 */
using UnityStandardAssets._2D;
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;

public class MiningBlocks : MonoBehaviour
{
    public GameObject canvas;
    public GameObject mineDownButton, mineLeftButton, mineRightButton;

    public GameObject audioManagerObject;
    public GameObject gameManagerObject;

    private InventoryUI inventoryUI;

    public GameObject upgradeShop;
    private UpgradeShopInteraction upgradeShopInteraction;
    private AudioManager audioManager;
    private Animator anim;
    private PlatformerCharacter2D platformerCharacter2d;
    private ProceduralGeneration proceduralGeneration;

    private MiningButton miningButtonDown, miningButtonLeft, miningButtonRight;

    /// <summary>
    /// Tile that MineBlock read at the target cell; null when that cell is empty or after a reset.
    /// Its name picks both the block type and the dig sound.
    /// </summary>
    private Tile tileMined;

    public Tilemap groundTileMap;

    // Particle Effects
    public Tilemap effectsTileMap;
    public Tile alphaTile;

    /// <summary>
    /// tileFirstBeingMined is the cell the running timer belongs to, and alphaTileLocation is the
    /// last cell passed to MineBlock.
    /// </summary>
    private Vector3Int tileBelow, tileRight, tileLeft, alphaTileLocation, tileFirstBeingMined;
    private int xPosBelow, xPosRight, xPosLeft, yPosBelow, yPosRight, yPosLeft;
    private Vector3 particlePositionBelow, particlePositionRight, particlePositionLeft;
    /// <summary>
    /// Base seconds per block type, indexed by the constants below, so this order must match them
    /// and particleEffects. Entries of 60 belong to types MineBlock never starts a timer on.
    /// </summary>
    private float[] mineTimes = {
        60, // stone brick block
        1.5f, // grass
        1.5f, // dirt
        2f, // stone
        2.5f, // copper
        3, // iron
        3.5f, // gold
        4, // diamond
        60, // copper bar
        60, // iron bar
        60, // Gold bar
        5 // emerald
    };
    /// <summary>
    /// Reset to exactly 0, which lets the == 0 tests in Update detect a fresh start.
    /// </summary>
    private float miningTimer;
    private bool miningTimerRunning = false;
    private bool canMine = false;
    private float blockMineTime;
    private const int STONE_BRICK_BLOCK = 0;
    private const int GRASS_BLOCK = 1;
    private const int DIRT_BLOCK = 2;
    private const int STONE_BLOCK = 3;
    private const int COPPER_BLOCK = 4;
    private const int IRON_BLOCK = 5;
    private const int GOLD_BLOCK = 6;
    private const int DIAMOND_BLOCK = 7;
    private const int COPPER_BAR = 8;
    private const int IRON_BAR = 9;
    private const int GOLD_BAR = 10;
    private const int EMERALD_BLOCK = 11;
    /// <summary>
    /// Type index of the last recognised tile, used for mineTimes and particleEffects. An empty
    /// cell or an unmatched name leaves the old value in place.
    /// </summary>
    private int intBeingMined;

    public GameObject[] particleEffects = new GameObject[12];
    private bool particleEffectsPlaying = false;
    private bool alphaTileExists = false;
    private GameObject particleEffect;
    /// <summary>
    /// Time the current particle effect has played; it is destroyed after the block's full mining
    /// duration.
    /// </summary>
    private float particleTimer;

    /// <summary>
    /// Multiplier on mineTimes per tool level, indexed by upgradeShopInteraction.currentTools, so
    /// levels 0 to 8 are valid; each level takes 0.06 off.
    /// </summary>
    public float[] toolMineTimes = { 1, 0.94f, 0.88f, 0.82f, 0.76f, 0.7f, 0.64f, 0.58f, 0.52f };
    private bool toolsCanMine;

    public Text message;
    public Text backpackFullMessage;

    private bool miningSoundPlaying;


    
    /// <summary>
    /// Exposed each frame from Update; X is snapped to a cell centre.
    /// </summary>
    public float playerXPos;
    public float playerYPos;

    /// <summary>
    /// Caches components from the linked objects. Later code uses them without null checks, so each
    /// object must carry its component.
    /// </summary>
    private void Awake()
    {
        inventoryUI = canvas.GetComponent<InventoryUI>();
        upgradeShopInteraction = upgradeShop.GetComponent<UpgradeShopInteraction>();
        miningButtonDown = mineDownButton.GetComponent<MiningButton>();
        miningButtonLeft = mineLeftButton.GetComponent<MiningButton>();
        miningButtonRight = mineRightButton.GetComponent<MiningButton>();
        audioManager = audioManagerObject.GetComponent<AudioManager>();
        anim = GetComponent<Animator>();
        platformerCharacter2d = GetComponent<PlatformerCharacter2D>();
        proceduralGeneration = gameManagerObject.GetComponent<ProceduralGeneration>();
    }

    void Start()
    {
        
    }

    void Update()
    {
        //---------
        // Timer
        //---------
        if(miningTimerRunning == true)
        {
            // Example: iron (base 3 s) with tool level 3 (0.82) completes after 2.46 s of holding.
            miningTimer += Time.deltaTime;
            miningSoundPlaying = true;

            // canMine is only raised here; MineBlock consumes it on the next frame it is called
            // for the same tile, and it is dropped once the timer stops.
            if (miningTimer >= mineTimes[intBeingMined]*toolMineTimes[upgradeShopInteraction.currentTools])
            {
                canMine = true;
                miningTimer = 0f;
            }
        }

        // Any frame without a running timer wipes progress, so a release or a change of target
        // restarts the count at zero.
        if(miningTimerRunning == false)
        {
            miningTimer = 0f;
            canMine = false;
            miningSoundPlaying = false;
        }

        // Mining sound
        if(miningSoundPlaying == true)
        {
            // Dirt and grass share one loop and the ore-bearing stones another. Play is only
            // called when the checked source (sounds[3] or sounds[5]) is silent, so the loop isn't
            // restarted every frame.
            if(tileMined.name == "DirtBlock" || tileMined.name == "GrassBlock")
            {
                if (!audioManager.sounds[3].isPlaying)
                {
                    audioManager.Play("MiningSound", true);
                }
            }
            if (tileMined.name == "StoneBlock" || 
                tileMined.name == "CopperBlock" || 
                tileMined.name == "IronBlock" || 
                tileMined.name == "GoldBlock" || 
                tileMined.name == "DiamondBlock" || 
                tileMined.name == "EmeraldBlock")
            {
                if (!audioManager.sounds[5].isPlaying)
                {
                    audioManager.Play("MiningOres", true);
                }
            }
        }

        if(miningSoundPlaying == false)
        {
            audioManager.Play("MiningSound", false);
            audioManager.Play("MiningOres", false);
        }



        //------------
        // Tile values
        //------------
        xPosBelow = (int)Mathf.Floor(transform.position.x);
        // Example at position (3.4, -7.2): below uses cell (3, -7) with particles at (3.5, -8.5).
        // Right uses floor(4.4)=4 and floor(-6.2)=-7, giving cell (4, -6); left gives cell (2,
        // -6).
        yPosBelow = (int)Mathf.Floor(transform.position.y);
        tileBelow = new Vector3Int(xPosBelow, yPosBelow + 1, 0); // tile below
        particlePositionBelow = new Vector3(xPosBelow+0.5f, yPosBelow-0.5f , 0); // particle Position - middle of tile

        xPosRight = (int)Mathf.Floor(transform.position.x + 1f);
        yPosRight = (int)Mathf.Floor(transform.position.y + 1f);
        tileRight = new Vector3Int(xPosRight, yPosRight + 1, 0); // tile right
        particlePositionRight = new Vector3(xPosRight + 0.5f, yPosRight - 0.5f, 0); // particle Position

        xPosLeft = (int)Mathf.Floor(transform.position.x - 1f);
        yPosLeft = (int)Mathf.Floor(transform.position.y + 1f);
        tileLeft = new Vector3Int(xPosLeft, yPosLeft + 1, 0); // tile left
        particlePositionLeft = new Vector3(xPosLeft+0.5f, yPosLeft - 0.5f, 0); // particle Position

        //---------
        // Mining
        //---------
        if (miningButtonDown.mineDown == true || miningButtonRight.mineRight == true || miningButtonLeft.mineLeft == true)
        {
            // down button pressed
            if (miningButtonDown.mineDown == true && inventoryUI.backpackFull == false)
            {
                
                // MineBlock runs before the target is recorded, so on the first frame at a new
                // cell it still compares against the old cell. It takes its reset branch, the zero
                // check below then records this cell, and the timer starts on the next frame.
                MineBlock(tileBelow);
                anim.SetBool("Mining", true);
                ParticleEffects(particlePositionBelow);
                AlphaTile();

                if (miningTimer == 0)
                {
                    tileFirstBeingMined = tileBelow;
                }

                // Moving or switching buttons mid-dig changes the target cell, which stops the
                // timer and discards progress.
                if (tileFirstBeingMined != tileBelow)
                {
                    miningTimerRunning = false;
                }

            }
            
            // right button pressed
            if (miningButtonRight.mineRight == true && inventoryUI.backpackFull == false)
            {
                
                MineBlock(tileRight);
                // The animation and the flip only happen when the cell holds a tile, so holding
                // toward empty space doesn't turn the player.
                if(platformerCharacter2d.m_FacingRight == true && groundTileMap.GetTile(tileRight) != null)
                {
                    anim.SetBool("Mining", true); //  mining animation when mining to the right
                }
                if (platformerCharacter2d.m_FacingRight == false && groundTileMap.GetTile(tileRight) != null) // flip player before mining animation
                {
                    platformerCharacter2d.Flip();
                    anim.SetBool("Mining", true);
                }
                ParticleEffects(particlePositionRight);
                AlphaTile();
                
                if (miningTimer == 0)
                {
                    tileFirstBeingMined = tileRight;
                }

                if (tileFirstBeingMined != tileRight)
                {
                    miningTimerRunning = false;
                }
                
            }

            // left button pressed
            if (miningButtonLeft.mineLeft == true && inventoryUI.backpackFull == false)
            {
                
                MineBlock(tileLeft);

                if(platformerCharacter2d.m_FacingRight == false && groundTileMap.GetTile(tileLeft) != null)
                {
                    anim.SetBool("Mining", true);
                }
                if(platformerCharacter2d.m_FacingRight == true && groundTileMap.GetTile(tileLeft) != null) // flip player before mining animation
                {
                    platformerCharacter2d.Flip();
                    anim.SetBool("Mining", true);
                }

                ParticleEffects(particlePositionLeft);
                AlphaTile();

                if (miningTimer == 0)
                {
                    tileFirstBeingMined = tileLeft;
                }

                if (tileFirstBeingMined != tileLeft)
                {
                    miningTimerRunning = false;
                }
            }
            else if(inventoryUI.backpackFull == true)
            {
                backpackFullMessage.text = "You can't carry any more materials!";

                Destroy(particleEffect);
                particleEffectsPlaying = false;
                alphaTileExists=false;
                miningTimerRunning = false;
                miningTimer = 0;
                tileMined = null;
                anim.SetBool("Mining", false);
            }
        }
        else
        {
            // No mining button is held, so messages, progress and effects all reset.
            backpackFullMessage.text = string.Empty;
            miningTimerRunning = false;
            miningTimer = 0;
            tileMined = null;
            particleEffectsPlaying = false;
            message.text = string.Empty;
            Destroy(particleEffect);
            alphaTileExists = false;

            anim.SetBool("Mining", false);
        }

        //------------
        // Particles
        //------------
        if(particleEffectsPlaying == true)
        {
            particleTimer += Time.deltaTime;

            // The effect lasts the same time the current block takes to mine at the current tool
            // level.
            if(particleTimer >= mineTimes[intBeingMined] * toolMineTimes[upgradeShopInteraction.currentTools])
            {
                Destroy(particleEffect);
                particleEffectsPlaying = false;
                particleTimer = 0;
            }
        }

        if(particleEffectsPlaying == false)
        {
            particleTimer = 0;
        }

        // Alpha tile if not null

        if (alphaTileExists == false)
        {
            // Clears only the last target cell's overlay; completing a block clears the whole
            // effects map instead.
            effectsTileMap.SetTile(alphaTileLocation, null);
        }

        // Example: x = 3.4 gives 4 - 0.5 = 3.5, and an exact x = 3 gives 2.5.
        playerXPos = Mathf.CeilToInt(gameObject.transform.position.x)-0.5f;
        playerYPos = (gameObject.transform.position.y);

    }

    /// <summary>
    /// Classifies the tile at the cell and checks the tool level. If the cell is the recorded
    /// target, it starts the shared timer and removes the tile once canMine is set; any other cell
    /// cancels progress and effects.
    /// </summary>
    private void MineBlock(Vector3Int blockBeingMined)
    {

        // Read the tile for name
        tileMined = groundTileMap.GetTile<Tile>(blockBeingMined);
        // Stored so AlphaTile and Update's cleanup act on the cell now targeted.
        alphaTileLocation = blockBeingMined;
        //----------------------------------------------------------
        // If tile being mined contains a certain name... then...
        //----------------------------------------------------------
        // STONE BRICKS
        if (tileMined != null && tileMined.name == "StoneBrickBlock")
        {
            // Stone brick gets a type but is excluded from the timer start below, so it is never
            // removed.
            intBeingMined = STONE_BRICK_BLOCK;

            print("You cant mine this block");

        }
        // GRASS
        else if (tileMined != null && tileMined.name == "GrassBlock")
        {
            intBeingMined = GRASS_BLOCK;
            toolsCanMine = true;

        }
        // DIRT
        else if (tileMined != null && tileMined.name == "DirtBlock")
        {
            intBeingMined = DIRT_BLOCK;
            toolsCanMine = true;

        }
        // STONE
        else if (tileMined != null && tileMined.name == "StoneBlock")
        {
            intBeingMined = STONE_BLOCK;
            toolsCanMine = true;

        }
        // COPPER
        else if (tileMined != null && tileMined.name == "CopperBlock")
        {
            intBeingMined = COPPER_BLOCK;
            // Required tool levels: copper 1, iron 3, and gold, diamond and emerald 5. Below that
            // a message shows until the buttons are released or the target changes.
            if (upgradeShopInteraction.currentTools >= 1)
            {
                toolsCanMine = true;
            }
            else
            {
                toolsCanMine = false;
                message.text = "Your tools must be upgraded to mine this block!";
            }
        }
        // IRON
        else if (tileMined != null && tileMined.name == "IronBlock")
        {
            intBeingMined = IRON_BLOCK;
            if (upgradeShopInteraction.currentTools >= 3)
            {
                toolsCanMine = true;
            }
            else
            {
                toolsCanMine = false;
                message.text = "Your tools must be upgraded to mine this block!";
            }
        }
        // GOLD
        else if (tileMined != null && tileMined.name == "GoldBlock")
        {
            intBeingMined = GOLD_BLOCK;
            if(upgradeShopInteraction.currentTools >= 5)
            {
                toolsCanMine = true;
            }else
            {
                toolsCanMine = false;
                message.text = "Your tools must be upgraded to mine this block!";
            }
        }
        // DIAMOND
        else if (tileMined != null && tileMined.name == "DiamondBlock")
        {
            intBeingMined = DIAMOND_BLOCK;
            if (upgradeShopInteraction.currentTools >= 5)
            {
                toolsCanMine = true;
            }
            else
            {
                toolsCanMine = false;
                message.text = "Your tools must be upgraded to mine this block!";
            }
        }
        // EMERALD
        else if (tileMined != null && tileMined.name == "EmeraldBlock")
        {
            intBeingMined = EMERALD_BLOCK;
            if (upgradeShopInteraction.currentTools >= 5)
            {
                toolsCanMine = true;
            }
            else
            {
                toolsCanMine = false;
                message.text = "Your tools must be upgraded to mine this block!";
            }
        }

        if(tileFirstBeingMined == blockBeingMined)
        {
            // The timer starts only for a non-empty, non-brick tile the current tools allow.
            if(intBeingMined != STONE_BRICK_BLOCK && tileMined != null && toolsCanMine == true)
            {
                miningTimerRunning = true;
            }

            // Completion clears the tile, credits its type to the inventory and resets all dig
            // state, including every effects-map tile. It also zeroes the groundArea entry, whose
            // indices are the tile coordinates shifted by fixed offsets.
            if(canMine == true)
            {
                groundTileMap.SetTile(blockBeingMined, null);
                inventoryUI.UpdateMaterialCount(intBeingMined);
                toolsCanMine = false;
                miningTimerRunning = false;
                canMine = false;

                anim.SetBool("Mining", false);

                Destroy(particleEffect);
                particleEffectsPlaying = false;
                effectsTileMap.ClearAllTiles();
                alphaTileExists = false;

                //Destroy tile ground area value
                proceduralGeneration.groundArea[blockBeingMined.x + 64, blockBeingMined.y + 292] = 0;
            }
        }
        else
        {
            // A cell other than the recorded target cancels everything; if the timer is then at
            // zero, Update records this cell.
            miningTimerRunning = false;
            miningTimer = 0;
            effectsTileMap.ClearAllTiles();
            alphaTileExists = false;
            message.text = string.Empty;
            Destroy(particleEffect);
            particleEffectsPlaying = false;
        }


    }

    //-----------------------
    // Particle Effect method
    //-----------------------
    private void ParticleEffects(Vector3 particlePosition)
    {
        // Spawns one effect per dig for the current type; the flag stops a new instance every
        // frame. An empty target destroys it again in the same call.
        if(particleEffectsPlaying == false)
        {
            particleEffect = Instantiate(particleEffects[intBeingMined], particlePosition, transform.rotation);
            particleEffectsPlaying = true;
        }

        if(tileMined == null)
        {
            Destroy(particleEffect);
            particleEffectsPlaying = false;
        }
    }

    /// <summary>
    /// Draws the overlay once per dig at the cell MineBlock last stored, and removes it when that
    /// cell is empty.
    /// </summary>
    private void AlphaTile()
    {
        if(alphaTileExists == false)
        {
            effectsTileMap.SetTile(alphaTileLocation, alphaTile);
            alphaTileExists = true;
        }

        if(tileMined == null)
        {
            effectsTileMap.SetTile(alphaTileLocation, null);
            alphaTileExists = false;
        }

    }
    
}
