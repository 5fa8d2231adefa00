using UnityEngine;

/// <summary>
/// Holds the player's money and the mined materials, indexed by block number as in MiningBlocks
/// (1 grass ... 7 diamond, 11 emerald), and the backpack load they make up.
/// </summary>
public class InventoryUI : MonoBehaviour
{
    public int money;

    public int[] materialCount = new int[12];
    public string[] materialCountString = new string[12];

    public int currentBackpackCapacity;
    public int maxBackpackCapacity;

    /// <summary>
    /// True exactly while the load has reached the max, so a deposit that lowers the load makes
    /// room again.
    /// </summary>
    public bool backpackFull;

    void Update()
    {
        backpackFull = currentBackpackCapacity >= maxBackpackCapacity;
    }

    public void UpdateMaterialCount(int block)
    {
        materialCount[block]++;
        materialCountString[block] = materialCount[block].ToString();
        currentBackpackCapacity++;
    }
}
