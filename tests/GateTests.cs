/*
 * Tests buying gates in the scene: entering a gate shows its price, the use button buys it with
 * points or emeralds, and a purchase spends the price, generates the strip behind the gate, sets
 * that gate's price to 0 and removes the gate object. The prices are static arrays, and the
 * SceneTest constructor resets them before each test.
 */
using UnityEngine;
using Xunit;

public class GateTests : SceneTest
{
    [Fact]
    public void UseBuysTheGateWithPointsOrEmeralds()
    {
        scene.Enter("GateL1");
        Assert.Contains("100", Text("GateMessage"));
        Use();
        scene.Wait(0.02f);
        // Points start at 150 (see the last test), and GateL1 costs openPrice[0] = 100, which
        // leaves 50.
        Assert.Equal(50, Inventory.money);
        Assert.True(Generation.alreadyGeneratedL1);
        Assert.Equal("GrassBlock", TileName(Ground, -37, -2));
        Assert.Equal(0, ChainGateInteraction.openPrice[0]);
        Assert.Null(GameObject.Find("GateL1"));

        // Slot 11 counts emeralds (EmeraldBlock is block 11 in the mining tests), so 12 − 10
        // leaves 2.
        Inventory.materialCount[11] = 12;
        scene.Enter("GateR1");
        Assert.Contains("for 10", Text("EmeraldMessage"));
        Assert.True(scene.objects["EmeraldIcon"].activeSelf);
        Use();
        scene.Wait(0.02f);
        Assert.Equal(2, Inventory.materialCount[11]);
        Assert.True(Generation.alreadyGeneratedR1);
        Assert.Equal(0, ChainGateInteraction.openPriceEmeralds[0]);
        Assert.Null(GameObject.Find("GateR1"));
    }

    [Fact]
    public void TooLittleChangesNothingAndALevelOneGateAlsoOpensLevelZero()
    {
        Inventory.materialCount[11] = 19;
        scene.Enter("GateR2");
        Use();
        scene.Wait(0.1f);
        Assert.Equal(19, Inventory.materialCount[11]);
        Assert.False(Generation.alreadyGeneratedR2);
        Assert.NotNull(GameObject.Find("GateR2"));
        scene.Leave("GateR2");

        scene.Enter("GateL2");
        scene.Wait(0.1f);
        Assert.Equal(150, Inventory.money);
        Assert.False(Generation.alreadyGeneratedL2);
        Assert.Equal(1000, ChainGateInteraction.openPrice[1]);

        // Only the points change here, and the next 0.02 s wait is expected to buy the gate: 1200
        // − 1000 = 200, level one opens too, and its price stays at 100.
        Inventory.money = 1200;
        scene.Wait(0.02f);
        Assert.Equal(200, Inventory.money);
        Assert.True(Generation.alreadyGeneratedL2);
        Assert.True(Generation.alreadyGeneratedL1);
        Assert.Equal(100, ChainGateInteraction.openPrice[0]);
    }

    [Fact]
    public void LeavingClearsTheMessageAndUseNoLongerBuys()
    {
        scene.Enter("GateL1");
        scene.Leave("GateL1");
        Assert.Equal("", Text("GateMessage"));
        Use();
        scene.Wait(0.1f);
        Assert.Equal(150, Inventory.money);
        Assert.False(Generation.alreadyGeneratedL1);
    }
}
