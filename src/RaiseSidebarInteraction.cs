/*
 * Runs a deposit panel where the player hands in six mined materials to complete tiered quotas
 * that each pay a salary raise. Each material has an eight-entry quota array whose current index
 * is its tier; the deposit methods, called with inventory slots 2 to 7, take items out of the
 * InventoryUI counts, lower the remaining quota in place and, when a quota reaches zero, add the
 * current raise to GameManager.salary and advance the tier. Update then redraws every frame from
 * that shared state, showing the remaining quota or a sold-out sign and colouring buttons by
 * whether any of that material is held. After three completed quotas the raise grows by two.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaiseSidebarInteraction : MonoBehaviour
{
    /// <summary>
    /// Both objects are looked up once in Awake, so each must carry the component fetched from it
    /// or every later access fails.
    /// </summary>
    public GameObject gameManagerObject, canvas;
    private GameManager gameManager;
    private InventoryUI inventoryUI;
    /// <summary>
    /// Counts quotas completed since the raise last grew; DepositOneMaterial and DepositMaxMaterial
    /// add one per completed quota, and Update clears it once it reaches three.
    /// </summary>
    public int salaryIncreaseTimes;

    /// <summary>
    /// Each deposit array holds the quota per tier and is decremented in place as items come in, so
    /// an entry shows what is still owed for that tier. Index 8 is past the end and marks every
    /// tier done. Being public, the values set on the scene object in the Inspector take the place
    /// of these initializers.
    /// </summary>
    public int[] depositDirtAmount = { 5, 10, 15, 25, 50, 75, 100, 200 };
    /// <summary>
    /// Tier index into depositDirtAmount, from 0 to 8; every read of the array is guarded by a
    /// check against 8.
    /// </summary>
    public int currentDirtSalary;

    public int[] depositStoneAmount = { 5, 10, 15, 25, 50, 75, 100, 200 };
    public int currentStoneSalary;

    public int[] depositCopperAmount = { 3, 5, 10, 15, 25, 40, 50, 75 };
    public int currentCopperSalary;

    public int[] depositIronAmount = { 1, 3, 5, 10, 20, 30, 40, 50 };
    public int currentIronSalary;

    public int[] depositGoldAmount = { 1, 3, 5, 10, 15, 20, 25, 30 };
    public int currentGoldSalary;

    public int[] depositDiamondAmount = { 1, 2, 4, 5, 10, 15, 20, 25 };
    public int currentDiamondSalary;

    /// <summary>
    /// Salary added per completed quota. It starts at 2 and gains 2 each time three quotas are
    /// done, so it reads 2, then 4 after three quotas, then 6 after six.
    /// </summary>
    public int salaryIncreaseIncrement = 2;
    /// <summary>
    /// Sum of the six tier indices, rebuilt each frame, so it ranges from 0 to 48.
    /// </summary>
    public int totalContractsCompleted;
    public Text raiseAmount;

    /// <summary>
    /// Slot i holds the icon for material i in the order dirt, stone, copper, iron, gold, diamond,
    /// and is swapped for soldOutSign when that material's tiers are used up.
    /// </summary>
    public Image[] materialImage = new Image[6];
    /// <summary>
    /// Two buttons per material: index 2i for one item and 2i+1 for the whole stack, with i in the
    /// same order as materialImage, so dirt uses 0 and 1 and diamond uses 10 and 11.
    /// </summary>
    public Button[] depositButtons = new Button[12];
    public Text dirtDepositCounter, stoneDepositCounter, copperDepositCounter, ironDepositCounter, goldDepositCounter, diamondDepositCounter;
    public Sprite soldOutSign;
    /// <summary>
    /// Normal button colours used when the matching inventory count is zero or at least one.
    /// </summary>
    public Color cantDeposit, canDeposit;

    /// <summary>
    /// Caches the manager and inventory components before any Update or deposit call reads them.
    /// </summary>
    private void Awake()
    {
        gameManager = gameManagerObject.GetComponent<GameManager>();
        inventoryUI = canvas.GetComponent<InventoryUI>();
    }

    private void Start()
    {

    }

    /// <summary>
    /// Redraws the panel every frame from the tier indices, the deposit arrays and the inventory
    /// counts, after first applying any pending growth of the raise.
    /// </summary>
    private void Update()
    {
        // The raise grows here rather than in the deposit methods, so a quota completed in the
        // same frame as the third one is still paid at the old increment.
        if (salaryIncreaseTimes >= 3)
        {
            salaryIncreaseIncrement = salaryIncreaseIncrement + 2;
            salaryIncreaseTimes = 0;
        }

        // With dirt at tier 2, copper at tier 1 and the rest at 0, this yields 3.
        totalContractsCompleted = currentDirtSalary + currentStoneSalary + currentCopperSalary + currentIronSalary + currentGoldSalary + currentDiamondSalary;

        // The rich-text color tag draws the number in green when the Text component has rich text
        // turned on.
        raiseAmount.text = "<color=green>" + salaryIncreaseIncrement.ToString() + "</color>";

        // Tier 8 would index past the end of the eight-entry array, so the counter is only filled
        // while a tier remains; the counter shows the amount still owed on that tier, not the
        // original quota.
        if (currentDirtSalary != 8)
        {
            dirtDepositCounter.text = depositDirtAmount[currentDirtSalary].ToString();
        }

        if (currentStoneSalary != 8)
        {
            stoneDepositCounter.text = depositStoneAmount[currentStoneSalary].ToString();
        }

        if (currentCopperSalary != 8)
        {
            copperDepositCounter.text = depositCopperAmount[currentCopperSalary].ToString();
        }

        if (currentIronSalary != 8)
        {
            ironDepositCounter.text = depositIronAmount[currentIronSalary].ToString();
        }

        if (currentGoldSalary != 8)
        {
            goldDepositCounter.text = depositGoldAmount[currentGoldSalary].ToString();
        }

        if (currentDiamondSalary != 8)
        {
            diamondDepositCounter.text = depositDiamondAmount[currentDiamondSalary].ToString();
        }

        // Once a material reaches tier 8 both of its buttons are hidden, its icon becomes the
        // sold-out sprite and its counter is blanked. This runs every frame, after the counter
        // block above, which is skipped at tier 8.
        if (currentDirtSalary == 8)
        {
            depositButtons[0].gameObject.SetActive(false);
            depositButtons[1].gameObject.SetActive(false);
            materialImage[0].sprite = soldOutSign;
            dirtDepositCounter.text = string.Empty;
        }

        if (currentStoneSalary == 8)
        {
            depositButtons[2].gameObject.SetActive(false);
            depositButtons[3].gameObject.SetActive(false);
            materialImage[1].sprite = soldOutSign;
            stoneDepositCounter.text = string.Empty;
        }

        if (currentCopperSalary == 8)
        {
            depositButtons[4].gameObject.SetActive(false);
            depositButtons[5].gameObject.SetActive(false);
            materialImage[2].sprite = soldOutSign;
            copperDepositCounter.text = string.Empty;
        }

        if (currentIronSalary == 8)
        {
            depositButtons[6].gameObject.SetActive(false);
            depositButtons[7].gameObject.SetActive(false);
            materialImage[3].sprite = soldOutSign;
            ironDepositCounter.text = string.Empty;
        }

        if (currentGoldSalary == 8)
        {
            depositButtons[8].gameObject.SetActive(false);
            depositButtons[9].gameObject.SetActive(false);
            materialImage[4].sprite = soldOutSign;
            goldDepositCounter.text = string.Empty;
        }

        if (currentDiamondSalary == 8)
        {
            depositButtons[10].gameObject.SetActive(false);
            depositButtons[11].gameObject.SetActive(false);
            materialImage[5].sprite = soldOutSign;
            diamondDepositCounter.text = string.Empty;
        }

        // Inventory slots 2 to 7 match dirt to diamond, so slot 2 drives buttons 0 and 1.
        // Button.colors returns a ColorBlock struct, so the copy has to be changed and then
        // written back; changing the copy alone would leave the button as it was. Only the normal
        // colour changes, and the button stays clickable either way.
        if (inventoryUI.materialCount[2] >= 1)
        {
            var material1Single = depositButtons[0].colors;
            material1Single.normalColor = canDeposit;
            depositButtons[0].colors = material1Single;
        }

        else
        {
            var material1Single = depositButtons[0].colors;
            material1Single.normalColor = cantDeposit;
            depositButtons[0].colors = material1Single;
        }


        // The stack button for dirt takes the same test as the single button, since both only need
        // one item to do anything.
        if (inventoryUI.materialCount[2] >= 1)
        {
            var material1Counter = depositButtons[1].colors;
            material1Counter.normalColor = canDeposit;
            depositButtons[1].colors = material1Counter;
        }

        else
        {
            var material1Counter = depositButtons[1].colors;
            material1Counter.normalColor = cantDeposit;
            depositButtons[1].colors = material1Counter;
        }


        // Stone, inventory slot 3, drives buttons 2 and 3.
        if (inventoryUI.materialCount[3] >= 1)
        {
            var material2Single = depositButtons[2].colors;
            material2Single.normalColor = canDeposit;
            depositButtons[2].colors = material2Single;
        }

        else
        {
            var material2Single = depositButtons[2].colors;
            material2Single.normalColor = cantDeposit;
            depositButtons[2].colors = material2Single;
        }


        if (inventoryUI.materialCount[3] >= 1)
        {
            var material2Counter = depositButtons[3].colors;
            material2Counter.normalColor = canDeposit;
            depositButtons[3].colors = material2Counter;
        }

        else
        {
            var material2Counter = depositButtons[3].colors;
            material2Counter.normalColor = cantDeposit;
            depositButtons[3].colors = material2Counter;
        }

        // Copper, inventory slot 4, drives buttons 4 and 5.
        if (inventoryUI.materialCount[4] >= 1)
        {
            var material3Single = depositButtons[4].colors;
            material3Single.normalColor = canDeposit;
            depositButtons[4].colors = material3Single;
        }

        else
        {
            var material3Single = depositButtons[4].colors;
            material3Single.normalColor = cantDeposit;
            depositButtons[4].colors = material3Single;
        }


        if (inventoryUI.materialCount[4] >= 1)
        {
            var material3Counter = depositButtons[5].colors;
            material3Counter.normalColor = canDeposit;
            depositButtons[5].colors = material3Counter;
        }

        else
        {
            var material3Counter = depositButtons[5].colors;
            material3Counter.normalColor = cantDeposit;
            depositButtons[5].colors = material3Counter;
        }

        // Iron, inventory slot 5, drives buttons 6 and 7.
        if (inventoryUI.materialCount[5] >= 1)
        {
            var material4Single = depositButtons[6].colors;
            material4Single.normalColor = canDeposit;
            depositButtons[6].colors = material4Single;
        }

        else
        {
            var material4Single = depositButtons[6].colors;
            material4Single.normalColor = cantDeposit;
            depositButtons[6].colors = material4Single;
        }


        if (inventoryUI.materialCount[5] >= 1)
        {
            var material4Counter = depositButtons[7].colors;
            material4Counter.normalColor = canDeposit;
            depositButtons[7].colors = material4Counter;
        }

        else
        {
            var material4Counter = depositButtons[7].colors;
            material4Counter.normalColor = cantDeposit;
            depositButtons[7].colors = material4Counter;
        }

        // Gold, inventory slot 6, drives buttons 8 and 9.
        if (inventoryUI.materialCount[6] >= 1)
        {
            var material5Single = depositButtons[8].colors;
            material5Single.normalColor = canDeposit;
            depositButtons[8].colors = material5Single;
        }

        else
        {
            var material5Single = depositButtons[8].colors;
            material5Single.normalColor = cantDeposit;
            depositButtons[8].colors = material5Single;
        }


        if (inventoryUI.materialCount[6] >= 1)
        {
            var material5Counter = depositButtons[9].colors;
            material5Counter.normalColor = canDeposit;
            depositButtons[9].colors = material5Counter;
        }

        else
        {
            var material5Counter = depositButtons[9].colors;
            material5Counter.normalColor = cantDeposit;
            depositButtons[9].colors = material5Counter;
        }

        // Diamond, inventory slot 7, drives buttons 10 and 11.
        if (inventoryUI.materialCount[7] >= 1)
        {
            var material6Single = depositButtons[10].colors;
            material6Single.normalColor = canDeposit;
            depositButtons[10].colors = material6Single;
        }

        else
        {
            var material6Single = depositButtons[10].colors;
            material6Single.normalColor = cantDeposit;
            depositButtons[10].colors = material6Single;
        }


        // These colours are applied even after the buttons are hidden at tier 8, which has no
        // visible effect.
        if (inventoryUI.materialCount[7] >= 1)
        {
            var material6Counter = depositButtons[11].colors;
            material6Counter.normalColor = canDeposit;
            depositButtons[11].colors = material6Counter;
        }

        else
        {
            var material6Counter = depositButtons[11].colors;
            material6Counter.normalColor = cantDeposit;
            depositButtons[11].colors = material6Counter;
        }

    }

    /// <summary>
    /// Deposits a single item from inventory slot beingDeposited, which must be 2 to 7 to match a
    /// material; other slots with items pass the first check but change nothing. One item leaves
    /// the inventory count, its display string and the backpack load, and the current quota drops
    /// by one. For example, dirt at tier 0 owes 5: the fifth call drops the quota to 0, adds
    /// salaryIncreaseIncrement to the salary, counts toward the next raise and moves dirt to tier
    /// 1, which owes 10.
    /// </summary>
    public void DepositOneMaterial(int beingDeposited)
    {
        // With no items held nothing happens, so the counts never go below zero from this method.
        if (inventoryUI.materialCount[beingDeposited] >= 1)
        {
            // The tier check keeps the array index below 8 once all of dirt's tiers are done.
            if (beingDeposited == 2 && currentDirtSalary != 8)
            {
                depositDirtAmount[currentDirtSalary]--;
                inventoryUI.materialCount[beingDeposited]--;
                // The inventory keeps a parallel string per slot, so it is refreshed right after
                // each count change.
                inventoryUI.materialCountString[beingDeposited] = inventoryUI.materialCount[beingDeposited].ToString();
                inventoryUI.currentBackpackCapacity--;

                // The completion check must read the entry at the tier before it is advanced; it
                // sees 0 only when this item finished the quota.
                if (depositDirtAmount[currentDirtSalary] == 0)
                {
                    gameManager.salary += salaryIncreaseIncrement;
                    salaryIncreaseTimes++;
                    currentDirtSalary++;
                }
            }

            // Stone follows the same steps as dirt, using slot 3 and its own tier and quota.
            if (beingDeposited == 3 && currentStoneSalary != 8)
            {
                depositStoneAmount[currentStoneSalary]--;
                inventoryUI.materialCount[beingDeposited]--;
                inventoryUI.materialCountString[beingDeposited] = inventoryUI.materialCount[beingDeposited].ToString();
                inventoryUI.currentBackpackCapacity--;

                if (depositStoneAmount[currentStoneSalary] == 0)
                {
                    gameManager.salary += salaryIncreaseIncrement;
                    salaryIncreaseTimes++;
                    currentStoneSalary++;
                }
            }

            // Copper, slot 4, follows the same steps.
            if (beingDeposited == 4 && currentCopperSalary != 8)
            {
                depositCopperAmount[currentCopperSalary]--;
                inventoryUI.materialCount[beingDeposited]--;
                inventoryUI.materialCountString[beingDeposited] = inventoryUI.materialCount[beingDeposited].ToString();
                inventoryUI.currentBackpackCapacity--;

                if (depositCopperAmount[currentCopperSalary] == 0)
                {
                    gameManager.salary += salaryIncreaseIncrement;
                    salaryIncreaseTimes++;
                    currentCopperSalary++;
                }
            }

            // Iron, slot 5, follows the same steps.
            if (beingDeposited == 5 && currentIronSalary != 8)
            {
                depositIronAmount[currentIronSalary]--;
                inventoryUI.materialCount[beingDeposited]--;
                inventoryUI.materialCountString[beingDeposited] = inventoryUI.materialCount[beingDeposited].ToString();
                inventoryUI.currentBackpackCapacity--;

                if (depositIronAmount[currentIronSalary] == 0)
                {
                    gameManager.salary += salaryIncreaseIncrement;
                    salaryIncreaseTimes++;
                    currentIronSalary++;
                }
            }

            // Gold, slot 6, follows the same steps.
            if (beingDeposited == 6 && currentGoldSalary != 8)
            {
                depositGoldAmount[currentGoldSalary]--;
                inventoryUI.materialCount[beingDeposited]--;
                inventoryUI.materialCountString[beingDeposited] = inventoryUI.materialCount[beingDeposited].ToString();
                inventoryUI.currentBackpackCapacity--;

                if (depositGoldAmount[currentGoldSalary] == 0)
                {
                    gameManager.salary += salaryIncreaseIncrement;
                    salaryIncreaseTimes++;
                    currentGoldSalary++;
                }
            }

            // Diamond, slot 7, follows the same steps.
            if (beingDeposited == 7 && currentDiamondSalary != 8)
            {
                depositDiamondAmount[currentDiamondSalary]--;
                inventoryUI.materialCount[beingDeposited]--;
                inventoryUI.materialCountString[beingDeposited] = inventoryUI.materialCount[beingDeposited].ToString();
                inventoryUI.currentBackpackCapacity--;

                if (depositDiamondAmount[currentDiamondSalary] == 0)
                {
                    gameManager.salary += salaryIncreaseIncrement;
                    salaryIncreaseTimes++;
                    currentDiamondSalary++;
                }
            }
        }
    }

    /// <summary>
    /// Deposits as many items of slot beingDeposited as the current quota can take, finishing at
    /// most one tier per call. If the stack covers what is owed, exactly that amount is removed and
    /// the tier completes with a raise; otherwise the whole stack is removed and the quota shrinks
    /// by it. For example, 7 copper against tier 0's 3 leaves 4 copper and advances copper to tier
    /// 1, which owes 5; a second call with 4 copper leaves that quota at 1 and the stack at 0.
    /// </summary>
    public void DepositMaxMaterial(int beingDeposited)
    {
        // An empty stack does nothing, so the partial branch below always deposits at least one
        // item.
        if (inventoryUI.materialCount[beingDeposited] >= 1)
        {
            if (beingDeposited == 2 && currentDirtSalary != 8)
            {
                // The two conditions cover every case, so exactly one branch runs for a material
                // that still has tiers.
                if (inventoryUI.materialCount[beingDeposited] >= depositDirtAmount[currentDirtSalary])
                {
                    // The amount owed is the number of items taken, so the backpack and inventory
                    // are reduced by it before the quota entry is zeroed; zeroing it first would
                    // make both subtract nothing.
                    inventoryUI.currentBackpackCapacity -= depositDirtAmount[currentDirtSalary];
                    inventoryUI.materialCount[beingDeposited] -= depositDirtAmount[currentDirtSalary];
                    inventoryUI.materialCountString[beingDeposited] = inventoryUI.materialCount[beingDeposited].ToString();
                    // Subtracting the entry from itself sets the finished tier's entry to 0,
                    // matching what DepositOneMaterial leaves behind.
                    depositDirtAmount[currentDirtSalary] -= depositDirtAmount[currentDirtSalary];
                    gameManager.salary += salaryIncreaseIncrement;
                    salaryIncreaseTimes++;
                    currentDirtSalary++;
                }

                else if (inventoryUI.materialCount[beingDeposited] < depositDirtAmount[currentDirtSalary])
                {
                    // Here the stack is the amount taken, so the backpack and quota are reduced
                    // before the count is zeroed; reversing the order would subtract nothing. No
                    // raise is paid because the quota stays above zero.
                    inventoryUI.currentBackpackCapacity -= inventoryUI.materialCount[beingDeposited];
                    depositDirtAmount[currentDirtSalary] -= inventoryUI.materialCount[beingDeposited];
                    inventoryUI.materialCount[beingDeposited] -= inventoryUI.materialCount[beingDeposited];
                    inventoryUI.materialCountString[beingDeposited] = inventoryUI.materialCount[beingDeposited].ToString();
                }
            }

            // Stone, slot 3, follows the same two branches as dirt.
            if (beingDeposited == 3 && currentStoneSalary != 8)
            {
                if (inventoryUI.materialCount[beingDeposited] >= depositStoneAmount[currentStoneSalary])
                {
                    inventoryUI.currentBackpackCapacity -= depositStoneAmount[currentStoneSalary];
                    inventoryUI.materialCount[beingDeposited] -= depositStoneAmount[currentStoneSalary];
                    inventoryUI.materialCountString[beingDeposited] = inventoryUI.materialCount[beingDeposited].ToString();
                    depositStoneAmount[currentStoneSalary] -= depositStoneAmount[currentStoneSalary];
                    gameManager.salary += salaryIncreaseIncrement;
                    salaryIncreaseTimes++;
                    currentStoneSalary++;
                }

                else if (inventoryUI.materialCount[beingDeposited] < depositStoneAmount[currentStoneSalary])
                {
                    inventoryUI.currentBackpackCapacity -= inventoryUI.materialCount[beingDeposited];
                    depositStoneAmount[currentStoneSalary] -= inventoryUI.materialCount[beingDeposited];
                    inventoryUI.materialCount[beingDeposited] -= inventoryUI.materialCount[beingDeposited];
                    inventoryUI.materialCountString[beingDeposited] = inventoryUI.materialCount[beingDeposited].ToString();
                }
            }

            // Copper, slot 4, follows the same two branches.
            if (beingDeposited == 4 && currentCopperSalary != 8)
            {
                if (inventoryUI.materialCount[beingDeposited] >= depositCopperAmount[currentCopperSalary])
                {
                    inventoryUI.currentBackpackCapacity -= depositCopperAmount[currentCopperSalary];
                    inventoryUI.materialCount[beingDeposited] -= depositCopperAmount[currentCopperSalary];
                    inventoryUI.materialCountString[beingDeposited] = inventoryUI.materialCount[beingDeposited].ToString();
                    depositCopperAmount[currentCopperSalary] -= depositCopperAmount[currentCopperSalary];
                    gameManager.salary += salaryIncreaseIncrement;
                    salaryIncreaseTimes++;
                    currentCopperSalary++;
                }

                else if (inventoryUI.materialCount[beingDeposited] < depositCopperAmount[currentCopperSalary])
                {
                    inventoryUI.currentBackpackCapacity -= inventoryUI.materialCount[beingDeposited];
                    depositCopperAmount[currentCopperSalary] -= inventoryUI.materialCount[beingDeposited];
                    inventoryUI.materialCount[beingDeposited] -= inventoryUI.materialCount[beingDeposited];
                    inventoryUI.materialCountString[beingDeposited] = inventoryUI.materialCount[beingDeposited].ToString();
                }
            }

            // Iron, slot 5, follows the same two branches.
            if (beingDeposited == 5 && currentIronSalary != 8)
            {
                if (inventoryUI.materialCount[beingDeposited] >= depositIronAmount[currentIronSalary])
                {
                    inventoryUI.currentBackpackCapacity -= depositIronAmount[currentIronSalary];
                    inventoryUI.materialCount[beingDeposited] -= depositIronAmount[currentIronSalary];
                    inventoryUI.materialCountString[beingDeposited] = inventoryUI.materialCount[beingDeposited].ToString();
                    depositIronAmount[currentIronSalary] -= depositIronAmount[currentIronSalary];
                    gameManager.salary += salaryIncreaseIncrement;
                    salaryIncreaseTimes++;
                    currentIronSalary++;
                }

                else if (inventoryUI.materialCount[beingDeposited] < depositIronAmount[currentIronSalary])
                {
                    inventoryUI.currentBackpackCapacity -= inventoryUI.materialCount[beingDeposited];
                    depositIronAmount[currentIronSalary] -= inventoryUI.materialCount[beingDeposited];
                    inventoryUI.materialCount[beingDeposited] -= inventoryUI.materialCount[beingDeposited];
                    inventoryUI.materialCountString[beingDeposited] = inventoryUI.materialCount[beingDeposited].ToString();
                }
            }

            // Gold, slot 6, follows the same two branches.
            if (beingDeposited == 6 && currentGoldSalary != 8)
            {
                if (inventoryUI.materialCount[beingDeposited] >= depositGoldAmount[currentGoldSalary])
                {
                    inventoryUI.currentBackpackCapacity -= depositGoldAmount[currentGoldSalary];
                    inventoryUI.materialCount[beingDeposited] -= depositGoldAmount[currentGoldSalary];
                    inventoryUI.materialCountString[beingDeposited] = inventoryUI.materialCount[beingDeposited].ToString();
                    depositGoldAmount[currentGoldSalary] -= depositGoldAmount[currentGoldSalary];
                    gameManager.salary += salaryIncreaseIncrement;
                    salaryIncreaseTimes++;
                    currentGoldSalary++;
                }

                else if (inventoryUI.materialCount[beingDeposited] < depositGoldAmount[currentGoldSalary])
                {
                    inventoryUI.currentBackpackCapacity -= inventoryUI.materialCount[beingDeposited];
                    depositGoldAmount[currentGoldSalary] -= inventoryUI.materialCount[beingDeposited];
                    inventoryUI.materialCount[beingDeposited] -= inventoryUI.materialCount[beingDeposited];
                    inventoryUI.materialCountString[beingDeposited] = inventoryUI.materialCount[beingDeposited].ToString();
                }
            }

            // Diamond, slot 7, follows the same two branches; its tier 0 owes only 1, so any stack
            // finishes it in one call.
            if (beingDeposited == 7 && currentDiamondSalary != 8)
            {
                if (inventoryUI.materialCount[beingDeposited] >= depositDiamondAmount[currentDiamondSalary])
                {
                    inventoryUI.currentBackpackCapacity -= depositDiamondAmount[currentDiamondSalary];
                    inventoryUI.materialCount[beingDeposited] -= depositDiamondAmount[currentDiamondSalary];
                    inventoryUI.materialCountString[beingDeposited] = inventoryUI.materialCount[beingDeposited].ToString();
                    depositDiamondAmount[currentDiamondSalary] -= depositDiamondAmount[currentDiamondSalary];
                    gameManager.salary += salaryIncreaseIncrement;
                    salaryIncreaseTimes++;
                    currentDiamondSalary++;
                }

                else if (inventoryUI.materialCount[beingDeposited] < depositDiamondAmount[currentDiamondSalary])
                {
                    inventoryUI.currentBackpackCapacity -= inventoryUI.materialCount[beingDeposited];
                    depositDiamondAmount[currentDiamondSalary] -= inventoryUI.materialCount[beingDeposited];
                    inventoryUI.materialCount[beingDeposited] -= inventoryUI.materialCount[beingDeposited];
                    inventoryUI.materialCountString[beingDeposited] = inventoryUI.materialCount[beingDeposited].ToString();
                }
            }
        }
    }
}
