/*
 * Tests the raise sidebar. Handing in carried materials fills quotas tier by tier, and each
 * completed tier raises the GameManager's salary. A deposit lowers both the material count and the
 * backpack load. The counter text shows what the current tier still owes, and the deposit buttons
 * change colour according to the amounts held.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaiseSidebarTests : SceneTest
{
    private RaiseSidebarInteraction Sidebar => scene.Get<RaiseSidebarInteraction>("RaiseSidebar");
    private int Salary => scene.Get<GameManager>("GameManager").salary;

    /// <summary>
    /// Sets a slot and the backpack load to the same count, then waits one frame so the buttons can
    /// change colour.
    /// </summary>
    private void Hold(int block, int count)
    {
        Inventory.materialCount[block] = count;
        Inventory.currentBackpackCapacity = count;
        scene.Wait(0.02f);
    }

    [Fact]
    public void DepositsFillTheQuotaAndPayTheRaise()
    {
        Hold(2, 12);
        Assert.Equal(Sidebar.canDeposit, Sidebar.depositButtons[0].colors.normalColor);
        Assert.Equal(Sidebar.canDeposit, Sidebar.depositButtons[1].colors.normalColor);
        Assert.Equal(Sidebar.cantDeposit, Sidebar.depositButtons[2].colors.normalColor);

        // The first dirt quota is 5: 12 − 5 leaves 7, the salary becomes 2, and the next tier owes
        // 10.
        scene.Do("RaiseSidebar DepositMaxMaterial 2");
        scene.Wait(0.02f);
        Assert.Equal(2, Salary);
        Assert.Equal(7, Inventory.materialCount[2]);
        Assert.Equal("7", Inventory.materialCountString[2]);
        Assert.Equal(7, Inventory.currentBackpackCapacity);
        Assert.Equal("10", Text("DirtCounter"));

        scene.Do("RaiseSidebar DepositOneMaterial 2");
        scene.Wait(0.02f);
        Assert.Equal(6, Inventory.materialCount[2]);
        Assert.Equal(6, Inventory.currentBackpackCapacity);
        Assert.Equal("9", Text("DirtCounter"));
    }

    [Fact]
    public void DepositOneOfNothingOrOfAnUnlistedSlotDoesNothing()
    {
        Inventory.materialCount[11] = 3;
        Inventory.currentBackpackCapacity = 3;
        // Slot 2 is empty, so its quota stays at 5; slot 11 is not a deposit slot, so its 3
        // emeralds stay put.
        scene.Do("RaiseSidebar DepositOneMaterial 2");
        scene.Do("RaiseSidebar DepositOneMaterial 11");
        Assert.Equal(5, Sidebar.depositDirtAmount[0]);
        Assert.Equal(3, Inventory.materialCount[11]);
        Assert.Equal(3, Inventory.currentBackpackCapacity);
    }

    [Fact]
    public void DepositMaxOfTooFewTakesAllAndLeavesTheTierOwing()
    {
        Hold(3, 3);
        scene.Do("RaiseSidebar DepositMaxMaterial 3");
        scene.Wait(0.02f);
        Assert.Equal(0, Inventory.materialCount[3]);
        Assert.Equal(0, Inventory.currentBackpackCapacity);
        // Three stones go toward a quota of 5, so 2 are still owed and there is no raise.
        Assert.Equal("2", Text("StoneCounter"));
        Assert.Equal(0, Salary);
    }

    [Fact]
    public void RaiseGrowsEveryThirdTierAndEightTiersSellOut()
    {
        Hold(7, 83);
        var salaries = new int[8];
        for (int tier = 0; tier < 8; tier++)
        {
            scene.Do("RaiseSidebar DepositMaxMaterial 7");
            scene.Wait(0.02f);
            salaries[tier] = Salary;
        }
        // The raises go 2, 2, 2, 4, 4, 4, 6, 6, growing by 2 every third tier, and the eight tiers
        // use 82 of the 83 diamonds.
        Assert.Equal(new[] { 2, 4, 6, 10, 14, 18, 24, 30 }, salaries);
        Assert.False(Sidebar.depositButtons[10].gameObject.activeSelf);
        Assert.False(Sidebar.depositButtons[11].gameObject.activeSelf);
        Assert.Same(Sidebar.soldOutSign, Sidebar.materialImage[5].sprite);
        Assert.Equal("", Text("DiamondCounter"));

        // Once the tiers are sold out, further deposits of either kind leave both the last diamond
        // and the salary unchanged.
        scene.Do("RaiseSidebar DepositOneMaterial 7");
        scene.Do("RaiseSidebar DepositMaxMaterial 7");
        Assert.Equal(1, Inventory.materialCount[7]);
        Assert.Equal(30, Salary);
    }
}
