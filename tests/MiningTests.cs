/*
 * Tests mining with the Down, Left and Right buttons. Holding a button counts time against the
 * targeted block. When the block comes due, its tile leaves the ground tilemap, its groundArea
 * cell becomes 0, and the material count and backpack load go up. The tests cover the tool level
 * each ore needs, how the tool multiplier scales mine time, how release or a switch of block
 * restarts the count, the backpack limit, and which sound plays. Tool level is set directly on the
 * shop's currentTools field.
 */
using UnityEngine;
using UnityEngine.Tilemaps;
using Xunit;

public class MiningTests : SceneTest
{
    private Tilemap Effects => scene.Get<Tilemap>("EffectsTilemap");
    private AudioSource[] Sounds => scene.Get<AudioManager>("AudioManager").sounds;
    private UpgradeShopInteraction Tools => scene.Get<UpgradeShopInteraction>("UpgradeShop");

    [Fact]
    public void EachMiningButtonRemovesItsBlockAndCountsIt()
    {
        scene.Do("MineDownButton onPointerDownMineDownButton");
        scene.Wait(0.5f);
        Assert.Equal("AlphaTile", TileName(Effects, 0, -2));
        Assert.NotNull(GameObject.Find("ParticleEffect1(Clone)"));
        Assert.True(scene.player.GetComponent<Animator>().GetBool("Mining"));
        scene.Wait(1.1f);
        scene.Do("MineDownButton onPointerUpMineDownButton");
        Assert.Null(TileName(Ground, 0, -2));
        // groundArea is indexed by tile coordinates offset by 64 and 292, so tile (0, −2) is cell
        // [64, 290].
        Assert.Equal(0, Generation.groundArea[64, 290]);
        Assert.Equal(1, Inventory.materialCount[1]);
        Assert.Null(GameObject.Find("ParticleEffect1(Clone)"));

        scene.Wait(0.3f);
        Assert.Equal(-3.5f, Position.y);
        Mine("Right", 1.6f);
        Assert.Null(TileName(Ground, 1, -2));
        Assert.Equal(0, Generation.groundArea[65, 290]);
        Mine("Left", 1.6f);
        Assert.Null(TileName(Ground, -1, -2));
        Assert.Equal(0, Generation.groundArea[63, 290]);
        Assert.Equal(3, Inventory.materialCount[1]);
        Assert.Equal(3, Inventory.currentBackpackCapacity);
        Assert.False(scene.player.GetComponent<UnityStandardAssets._2D.PlatformerCharacter2D>().m_FacingRight);
    }

    [Fact]
    public void StoneBricksAreNeverMined()
    {
        Paint(0, -2, Generation.stoneBrick);
        // Even at tool level 8, holding for 35 s leaves the brick in place and adds nothing to the
        // backpack.
        Tools.currentTools = 8;
        Mine("Down", 35f);
        Assert.Equal("StoneBrickBlock", TileName(Ground, 0, -2));
        Assert.Equal(0, Inventory.currentBackpackCapacity);
    }

    [Theory]
    [InlineData("CopperBlock", 1, 4, 2.5f)]
    [InlineData("IronBlock", 3, 5, 3f)]
    [InlineData("GoldBlock", 5, 6, 3.5f)]
    [InlineData("DiamondBlock", 5, 7, 4f)]
    [InlineData("EmeraldBlock", 5, 11, 5f)]
    public void EachOreIsRefusedJustBelowItsToolLevelAndMinedAtIt(string ore, int level, int block, float mineTime)
    {
        var tile = new Tile { name = ore };
        Paint(0, -2, tile);
        // With tools one level short, the hold lasts past the block's base time plus 0.2 s, yet
        // the tile stays and the upgrade message shows.
        Tools.currentTools = level - 1;
        scene.Do("MineDownButton onPointerDownMineDownButton");
        scene.Wait(mineTime + 0.2f);
        Assert.Equal(ore, TileName(Ground, 0, -2));
        Assert.Equal("Your tools must be upgraded to mine this block!", Text("MiningMessage"));
        scene.Do("MineDownButton onPointerUpMineDownButton");
        scene.Wait(0.1f);

        Tools.currentTools = level;
        // At the required level, the hold is the base time scaled by that level's entry in
        // toolMineTimes, plus 0.1 s of slack.
        Mine("Down", mineTime * scene.player.GetComponent<MiningBlocks>().toolMineTimes[level] + 0.1f);
        Assert.Null(TileName(Ground, 0, -2));
        Assert.Equal(1, Inventory.materialCount[block]);
    }

    [Fact]
    public void BlockBreaksAtItsMineTimeTimesTheToolMultiplierAndRestartsOnReleaseOrSwitch()
    {
        Paint(0, -2, Generation.stone);
        Tools.currentTools = 3;
        scene.Do("MineDownButton onPointerDownMineDownButton");
        scene.Wait(1.6f);
        Assert.Equal("StoneBlock", TileName(Ground, 0, -2));
        // At tool level 3 the stone is still there at 1.6 s and gone by 1.76 s, so its due time
        // falls between the two.
        scene.Wait(0.16f);
        Assert.Null(TileName(Ground, 0, -2));
        scene.Do("MineDownButton onPointerUpMineDownButton");

        scene.player.transform.position = new Vector3(1.5f, -2.5f, 0);
        Paint(1, -2, Generation.stone);
        Paint(2, -2, Generation.stone);
        // Two separate 1 s holds on the same block don't add up, because releasing the button
        // restarts the count.
        Mine("Down", 1f);
        Mine("Down", 1f);
        Assert.Equal("StoneBlock", TileName(Ground, 1, -2));

        scene.Do("MineDownButton onPointerDownMineDownButton");
        scene.Wait(1f);
        // Moving to another block in the middle of a hold restarts the timer: the new block needs
        // the full time counted from the move (1 + 0.8 s), and the first block keeps its tile.
        scene.player.transform.position = new Vector3(2.5f, -2.5f, 0);
        scene.Wait(1f);
        Assert.Equal("StoneBlock", TileName(Ground, 2, -2));
        scene.Wait(0.8f);
        Assert.Null(TileName(Ground, 2, -2));
        Assert.Equal("StoneBlock", TileName(Ground, 1, -2));

        // Let go on the frame the block comes due: a short tap afterwards breaks nothing.
        scene.Do("MineDownButton onPointerUpMineDownButton");
        scene.player.transform.position = new Vector3(1.5f, -2.5f, 0);
        Mine("Down", 1.66f);
        Mine("Down", 0.1f);
        Assert.Equal("StoneBlock", TileName(Ground, 1, -2));
    }

    [Fact]
    public void FullBackpackStopsMiningUntilMaterialsAreHandedIn()
    {
        // Slot 2 holds dirt. With 100 carried against a load of 100 the backpack counts as full,
        // so the grass block survives 2 s of holding.
        Inventory.materialCount[2] = 100;
        Inventory.currentBackpackCapacity = 100;
        scene.Do("MineDownButton onPointerDownMineDownButton");
        scene.Wait(2f);
        Assert.Equal("GrassBlock", TileName(Ground, 0, -2));
        Assert.Equal("You can't carry any more materials!", Text("BackpackFullMessage"));

        // Handing in one dirt frees one place: 100 − 1 + 1 grass brings the load back to 100, so
        // the backpack reads full again.
        scene.Do("RaiseSidebar DepositOneMaterial 2");
        scene.Wait(1.6f);
        Assert.Null(TileName(Ground, 0, -2));
        Assert.Equal(1, Inventory.materialCount[1]);
        Assert.True(Inventory.backpackFull);
    }

    [Fact]
    public void MiningSoundFollowsTheBlockAndStopsOnRelease()
    {
        scene.Do("MineDownButton onPointerDownMineDownButton");
        scene.Wait(0.3f);
        // Sound 3 plays for grass and sound 5 for stone, and releasing the button stops whichever
        // is playing.
        Assert.True(Sounds[3].isPlaying);
        Assert.False(Sounds[5].isPlaying);
        scene.Do("MineDownButton onPointerUpMineDownButton");
        scene.Wait(0.1f);
        Assert.False(Sounds[3].isPlaying);

        Paint(0, -2, Generation.stone);
        scene.Do("MineDownButton onPointerDownMineDownButton");
        scene.Wait(0.3f);
        Assert.True(Sounds[5].isPlaying);
        scene.Do("MineDownButton onPointerUpMineDownButton");
        scene.Wait(0.1f);
        Assert.False(Sounds[3].isPlaying || Sounds[5].isPlaying);
    }
}
