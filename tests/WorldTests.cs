/*
 * Tests terrain generation: the starting strip under the player, redrawing it from stored state,
 * and the side strips chosen by region and flag. Every generated tile must match its code in
 * groundArea, and the Values table gives the code for each tile name. Because mined cells are
 * stored as 0, they stay empty when the area is drawn again. The tests also check that emeralds
 * and cave entrances fall inside their strip.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Tilemaps;
using Xunit;

public class WorldTests : SceneTest
{
    /// <summary>
    /// The code groundArea holds for each tile name; an empty cell is 0.
    /// </summary>
    private static readonly Dictionary<string, int> Values = new Dictionary<string, int>
    {
        ["GrassBlock"] = 1, ["DirtBlock"] = 2, ["StoneBlock"] = 3, ["CopperBlock"] = 4, ["IronBlock"] = 5,
        ["GoldBlock"] = 6, ["DiamondBlock"] = 7, ["EmeraldBlock"] = 11, ["StoneBlockBackground"] = 15, ["StoneBrickBlock"] = 16,
    };

    /// <summary>Every cell of the strip's columns holds in groundArea the value of its tile.</summary>
    private void AssertGroundAreaMatchesTiles(int firstColumn)
    {
        // Each strip is 20 columns wide and is checked over 291 rows. Column x and row y map to
        // tile (x − 64, y − 292), so column 54, row 290 is tile (−10, −2).
        for (int x = firstColumn; x < firstColumn + 20; x++)
        {
            for (int y = 0; y < 291; y++)
            {
                var name = TileName(Ground, x - 64, y - 292);
                Assert.Equal(name == null ? 0 : Values[name], Generation.groundArea[x, y]);
            }
        }
    }

    [Fact]
    public void StartRollsTheStripUnderThePlayer()
    {
        // Each pair gives a band's lowest row and the tiles allowed in it. The bands run down from
        // row −3 with no gaps, and each deeper band allows more ores.
        var bands = new[] { (-12, "DirtBlock StoneBlock"), (-52, "DirtBlock StoneBlock CopperBlock EmeraldBlock"),
            (-102, "DirtBlock StoneBlock CopperBlock IronBlock EmeraldBlock"), (-202, "DirtBlock StoneBlock CopperBlock IronBlock GoldBlock EmeraldBlock") };
        for (int x = -10; x < 10; x++)
        {
            Assert.Equal("GrassBlock", TileName(Ground, x, -2));
            int top = -3;
            foreach (var (bottom, allowed) in bands)
            {
                for (int y = top; y >= bottom; y--)
                {
                    Assert.Contains(TileName(Ground, x, y), allowed.Split(' '));
                }
                top = bottom - 1;
            }
        }
        foreach (var emerald in new[] { Generation.emeraldLocation1, Generation.emeraldLocation2, Generation.emeraldLocation3 })
        {
            Assert.Equal("EmeraldBlock", Ground.GetTile(emerald).name);
            Assert.InRange(emerald.x, -10, 9);
        }
        var caves = scene.Get<Tilemap>("CaveTilemap");
        foreach (var (top, bottom) in new[] { (Generation.ironCaveEntranceTopPosition, Generation.ironCaveEntranceBottomPosition),
            (Generation.goldCaveEntranceTopPosition, Generation.goldCaveEntranceBottomPosition),
            (Generation.diamondCaveEntranceTopPosition, Generation.diamondCaveEntranceBottomPosition) })
        {
            Assert.Equal("CaveEntranceTop", caves.GetTile(top).name);
            Assert.Equal("CaveEntranceBottom", caves.GetTile(bottom).name);
            // Each cave's bottom entrance tile sits directly below its top tile.
            Assert.Equal(new Vector3Int(top.x, top.y - 1, 0), bottom);
        }
        AssertGroundAreaMatchesTiles(54);
    }

    [Fact]
    public void RedrawKeepsMinedCellsEmptyAndPutsTheCaveMouthsBack()
    {
        Mine("Down", 1.6f);
        Assert.Equal(0, Generation.groundArea[64, 290]);
        Ground.ClearAllTiles();
        scene.Get<Tilemap>("CaveTilemap").ClearAllTiles();

        // Only groundArea survives the clearing, so the regenerated strip has to draw the mined
        // cell as empty and put the cave tiles back.
        Generation.GenerateStartingArea();

        Assert.Null(TileName(Ground, 0, -2));
        Assert.Equal("GrassBlock", TileName(Ground, 1, -2));
        AssertGroundAreaMatchesTiles(54);
        Assert.Equal("CaveEntranceTop", scene.Get<Tilemap>("CaveTilemap").GetTile(Generation.goldCaveEntranceTopPosition).name);
    }

    [Fact]
    public void LoadedAreaIsPickedFromThePlayersX()
    {
        // An x of 27.5 lies in the strip that begins at tile 17, so only R1 should be generated.
        scene.player.transform.position = new Vector3(27.5f, -2.5f, 0);
        scene.Wait(0.02f);

        Generation.GenerateLoadedArea();

        Assert.True(Generation.alreadyGeneratedR1);
        Assert.False(Generation.alreadyGeneratedL1 || Generation.alreadyGeneratedL2 || Generation.alreadyGeneratedR2);
        Assert.Equal("GrassBlock", TileName(Ground, 17, -2));
    }

    [Fact]
    public void EachStripRecordsItsTilesAndKeepsItsEmeralds()
    {
        // The region and flag pick the strip: (0, false) starts at tile −37, (0, true) at 17, (1,
        // false) at −64 and (1, true) at 44, each 20 tiles wide.
        foreach (var (region, emeraldDoor, firstColumn) in new[] { (0, false, 27), (0, true, 81), (1, false, 0), (1, true, 108) })
        {
            Generation.Generate(region, emeraldDoor);

            AssertGroundAreaMatchesTiles(firstColumn);
            foreach (var emerald in new[] { Generation.emeraldLocation1, Generation.emeraldLocation2, Generation.emeraldLocation3,
                Generation.emeraldLocation4, Generation.emeraldLocation5 })
            {
                Assert.InRange(emerald.x, firstColumn - 64, firstColumn - 45);
                Assert.Equal("EmeraldBlock", Ground.GetTile(emerald).name);
            }
        }
    }
}
