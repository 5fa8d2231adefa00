using UnityEngine;
using UnityEngine.UI;


public class ChainGateInteraction : MonoBehaviour
{

    public GameObject canvas;
    public GameObject gameManager;//jolla ladataan kenttia

    private InventoryUI inventoryUI; //inventory systeemiin
    private ProceduralGeneration proceduralGeneration; //jolla ladataan kenttia
    private ButtonsUI buttonsUI; //use


    public bool buyWithEmeralds;

    /// <summary>
    /// Indexed by gateLevel, so gateLevel must be 0 to 2. With these values, opening gate 1 costs
    /// 1000 points and leaves a balance of money - 1000.
    /// </summary>
    public static int[] openPrice = new int[] { 100, 1000, 2000 }; //levelit aukevat pisteillä

    public static int[] openPriceEmeralds = new int[] { 10, 20, 30 }; //levelit aukevat emeraldeilla

    public Text message;
    public Text emeraldMessage;

    public GameObject emeraldIcon;

    public bool canBuy;

    public int gateLevel;

    // Monoiden awake functio 

    void Awake()
    {
        // canvas and gameManager must be assigned in the Inspector.
        inventoryUI = canvas.GetComponent<InventoryUI>();
        proceduralGeneration = gameManager.GetComponent<ProceduralGeneration>();
        buttonsUI = gameManager.GetComponent<ButtonsUI>();

    }
    // Start is called before the first frame update
    void Start()
    {
        message.text = string.Empty;
        emeraldMessage.text = string.Empty;
        emeraldIcon.SetActive(false);
       

    }
    // Update is called once per frame
    void Update()
    {
        #region avataan points systeemillä 
        if (!buyWithEmeralds)
        {
            if (canBuy && buttonsUI.useObject)
            {//mobilessa useObject trueksi


                if (inventoryUI.money >= openPrice[gateLevel])
                {
                    inventoryUI.money -= openPrice[gateLevel];
                    proceduralGeneration.Generate(gateLevel, false);

                    // Buying level 1 also generates level 0 at no extra cost, so the player never
                    // ends up in level 1 with level 0 still closed.
                    if (gateLevel == 1)//jos level 1, avataan samalla myös level 0
                    {//varmistetaan että  level 0 aukeaa vaikka avaa samalla 1 hinnalla
                        proceduralGeneration.Generate(0, false);
                    }
                    // openPrice is static, so the zeroed price is shared by every gate of this
                    // level and stays zero for the rest of the session; a later trigger shows a
                    // price of 0.
                    openPrice[gateLevel] = 0;//levelin hinta nollataan
                    // The gate object is removed after the purchase, so Update cannot charge twice
                    // for the same gate.
                    Destroy(gameObject);
                }
            }
        }
        #endregion
        #region avataan emeraldeilla systeemillä
        else if (buyWithEmeralds && canBuy && buttonsUI.useObject)//mobilessa useObject trueksi
        {
            // materialCount[11] is the emerald count. The purchase runs only when the count covers
            // the whole price; otherwise nothing is deducted and the gate stays.
            if (inventoryUI.materialCount[11] >= openPriceEmeralds[gateLevel])
            {
                inventoryUI.materialCount[11] -= openPriceEmeralds[gateLevel];

                proceduralGeneration.Generate(gateLevel, true);
                if (gateLevel == 1)//jos level 1, avataan samalla myös level 0
                {//varmistetaan että  level 0 aukeaa vaikka avaa samalla 1 hinnalla
                    proceduralGeneration.Generate(0, true);
                }
                openPriceEmeralds[gateLevel] = 0;//levelin hinta nollataan
                Destroy(gameObject);
            }
        }
        #endregion
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        #region points message
        if (!buyWithEmeralds)
        {
            message.text = "Press  <color=blue> 'USE' </color>  to  open  for <color=green> " + openPrice[gateLevel] + "</color>";
            canBuy = true;
        }
        #endregion
        #region emerald message
        else if (buyWithEmeralds)
        {
            emeraldMessage.text = "Press  <color=blue> 'USE' </color>  to  open  for " + openPriceEmeralds[gateLevel];
            emeraldIcon.SetActive(true);

            canBuy = true;
          
        }
        #endregion
    }
    /// <summary>
    /// Leaving the trigger clears both texts and canBuy, so Use does nothing away from the gate.
    /// </summary>
    void OnTriggerExit2D(Collider2D collision)
    {
        message.text = string.Empty;
        emeraldMessage.text = string.Empty;
        emeraldIcon.SetActive(false);
        canBuy = false;
    }
}
