using UnityEngine;

public class UpgradeShopInteraction : MonoBehaviour
{
    /// <summary>
    /// The tool level, 0 to 8, an index into MiningBlocks.toolMineTimes.
    /// </summary>
    public int currentTools;
}
