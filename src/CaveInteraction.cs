/*
 * Moves the player between fifteen cave entrances and their paired positions when the use button
 * is pressed near one. OnTriggerStay2D raises canEnter and shows a prompt while a collider tagged
 * "player" stays in this trigger, the player stands in one of five x columns and a depth band,
 * and, for the upper bands, both cells of that entrance are empty in the ground tilemap. Update
 * then turns the player's position into a cave key and calls UsingCave, which flips the shared
 * inCave flag and teleports the player. canEnterAgain blocks further use until OnTriggerExit2D
 * resets it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Tilemaps;

public class CaveInteraction : MonoBehaviour
{
    /// <summary>
    /// Its transform position drives every column and band test in Update and OnTriggerStay2D, and
    /// UsingCave writes to it to teleport.
    /// </summary>
    public GameObject player;
    /// <summary>
    /// Must carry both a ButtonsUI and a ProceduralGeneration component, because Awake reads both
    /// from it.
    /// </summary>
    public GameObject gameManager;
    /// <summary>
    /// Its useObject flag is the use-button input that Update polls; UsingCave sets it back to
    /// false after each teleport so one press moves the player once.
    /// </summary>
    private ButtonsUI buttonsUI;
    /// <summary>
    /// Supplies the bottom and top cell of every entrance, used both for the empty-tile test in
    /// OnTriggerStay2D and, every frame, to rebuild the return positions.
    /// </summary>
    private ProceduralGeneration proceduralGeneration;
    /// <summary>
    /// An entrance counts as open only while GetTile returns null for both its bottom and top cell
    /// in this tilemap.
    /// </summary>
    public Tilemap groundTilemap;
    /// <summary>
    /// Holds the enter prompt; it is cleared on Start, on trigger exit, and on every frame in which
    /// canEnterAgain is false.
    /// </summary>
    public Text caveMessage;
    /// <summary>
    /// Set true only by OnTriggerStay2D and false only by OnTriggerExit2D; Update and UsingCave
    /// both require it before any teleport.
    /// </summary>
    public bool canEnter;
    /// <summary>
    /// One direction flag shared by all fifteen caves: false sends the next use to an Exit
    /// position, true sends it to an Entrance position, for whichever cave the player's position
    /// selects at that moment.
    /// </summary>
    private bool inCave;
    


    /// <summary>
    /// Centre column. Entrance fields are rebuilt each frame in Update from ProceduralGeneration
    /// and are where the player lands when inCave is true; the public Exit fields are not written
    /// by this class, so unless assigned from outside they keep their default of (0, 0, 0).
    /// </summary>
    private Vector3 ironCaveEntrance;
    private Vector3 goldCaveEntrance;
    private Vector3 diamondCaveEntrance;
    public Vector3 ironCaveExit;
    public Vector3 goldCaveExit;
    public Vector3 diamondCaveExit;

    /// <summary>
    /// Inner left column, player x from -38 to -15.
    /// </summary>
    private Vector3 ironCaveEntranceL1;
    private Vector3 goldCaveEntranceL1;
    private Vector3 diamondCaveEntranceL1;
    public Vector3 ironCaveExitL1;
    public Vector3 goldCaveExitL1;
    public Vector3 diamondCaveExitL1;

    /// <summary>
    /// Outer left column, player x from -65 to -43.
    /// </summary>
    private Vector3 ironCaveEntranceL2;
    private Vector3 goldCaveEntranceL2;
    private Vector3 diamondCaveEntranceL2;
    public Vector3 ironCaveExitL2;
    public Vector3 goldCaveExitL2;
    public Vector3 diamondCaveExitL2;

    /// <summary>
    /// Inner right column, player x from 15 to 38.
    /// </summary>
    private Vector3 ironCaveEntranceR1;
    private Vector3 goldCaveEntranceR1;
    private Vector3 diamondCaveEntranceR1;
    public Vector3 ironCaveExitR1;
    public Vector3 goldCaveExitR1;
    public Vector3 diamondCaveExitR1;

    /// <summary>
    /// Outer right column, player x from 43 to 65.
    /// </summary>
    private Vector3 ironCaveEntranceR2;
    private Vector3 goldCaveEntranceR2;
    private Vector3 diamondCaveEntranceR2;
    public Vector3 ironCaveExitR2;
    public Vector3 goldCaveExitR2;
    public Vector3 diamondCaveExitR2;

    /// <summary>
    /// Latch that allows one teleport per visit to the trigger: UsingCave clears it,
    /// OnTriggerExit2D sets it, and while it is false the prompt is neither shown nor kept.
    /// </summary>
    public bool canEnterAgain;
    private bool entranceClear;


    /// <summary>
    /// Runs before Start and Update, so both references exist for the first frame; if gameManager
    /// lacks either component the field stays null and the first Update throws a
    /// NullReferenceException.
    /// </summary>
    private void Awake()
    {
        buttonsUI = gameManager.GetComponent<ButtonsUI>();
        proceduralGeneration = gameManager.GetComponent<ProceduralGeneration>();
    }


    // Start is called before the first frame update
    void Start()
    {
        caveMessage.text = string.Empty;
        // inCave keeps its default of false, so the first successful use always goes to an Exit
        // position.
        canEnterAgain = true;
    }

    // Update is called once per frame
    void Update()
    {
        // canEnter reflects the latest trigger callback; while it is false the use button is
        // ignored, but the entrance positions further down are still refreshed every frame.
        if (canEnter == true)
        {
            // This class clears useObject only inside a successful UsingCave, so a press made
            // while no column or band matches is not consumed here.
            if (buttonsUI.useObject == true)
            {
                // && binds tighter than ||, so this reads y > -85 or -269 < y < -263; the second
                // range lies below -210, where OnTriggerStay2D skips the tile check. The gold and
                // diamond tests below have the same shape with their own ranges.
                if (player.transform.position.y > -85 || player.transform.position.y > -269 && player.transform.position.y < -263)
                {
                    // Five disjoint x columns pick the cave within a band; positions in the gaps,
                    // such as 11 < x < 15 or 38 < x < 43, select nothing.
                    if (player.transform.position.x >= -11 && player.transform.position.x <= 11)
                    {
                        if (canEnterAgain == true)
                        {
                            // The bands overlap: at y = -50 the iron, gold and diamond tests all
                            // pass. The first matching call, iron here, teleports and sets
                            // canEnterAgain false; the later tests re-read the moved position, but
                            // every later canEnterAgain check in this frame fails, so only one
                            // teleport happens and the order iron, gold, diamond sets the
                            // priority.
                            UsingCave("ironEntrance");
                        }
                    }

                    // The same five x ranges repeat in every band here and in OnTriggerStay2D, so
                    // a change to one range has to be made everywhere it appears.
                    if (player.transform.position.x >= -38 && player.transform.position.x <= -15)
                    {
                        if (canEnterAgain == true)
                        {
                            UsingCave("ironEntranceL1");
                        }
                    }

                    if (player.transform.position.x >= 15 && player.transform.position.x <= 38)
                    {
                        if (canEnterAgain == true)
                        {
                            UsingCave("ironEntranceR1");
                        }
                    }

                    if (player.transform.position.x >= -65 && player.transform.position.x <= -43)
                    {

                        if (canEnterAgain == true)
                        {
                            UsingCave("ironEntranceL2");
                        }
                    }

                    if (player.transform.position.x >= 43 && player.transform.position.x <= 65)
                    {

                        if (canEnterAgain == true)
                        {
                            UsingCave("ironEntranceR2");
                        }
                    }
                }

                // Gold matches -145 < y < 85 or -294 < y < -288. Above -85 the iron call in the
                // same column always wins, so gold acts only for -145 < y <= -85 or its deep
                // range; at y = -100 iron fails and a gold cave is chosen.
                if (player.transform.position.y > -145 && player.transform.position.y < 85 || player.transform.position.y > -294 && player.transform.position.y < -288)
                {
                    if (player.transform.position.x >= -11 && player.transform.position.x <= 11)
                    {
                        if (canEnterAgain == true)
                        {
                            UsingCave("goldEntrance");
                        }
                    }

                    if (player.transform.position.x >= -38 && player.transform.position.x <= -15)
                    {
                        if (canEnterAgain == true)
                        {
                            UsingCave("goldEntranceL1");
                        }
                    }

                    if (player.transform.position.x >= 15 && player.transform.position.x <= 38)
                    {
                        if (canEnterAgain == true)
                        {
                            UsingCave("goldEntranceR1");
                        }
                    }

                    if (player.transform.position.x >= -65 && player.transform.position.x <= -43)
                    {
                       
                        if (canEnterAgain == true)
                        {
                            UsingCave("goldEntranceL2");
                        }
                    }

                    if (player.transform.position.x >= 43 && player.transform.position.x <= 65)
                    {
                       
                        if (canEnterAgain == true)
                        {
                            UsingCave("goldEntranceR2");
                        }
                    }
                }

                // Diamond matches -205 < y < 145 or -245 < y < -235; above -145 an earlier band
                // wins, so at y = -170, which fails both iron and gold, a diamond cave is chosen.
                if (player.transform.position.y > -205 && player.transform.position.y < 145 || player.transform.position.y > -245 && player.transform.position.y < -235)
                {
                    if (player.transform.position.x >= -11 && player.transform.position.x <= 11)
                    {
                        if (canEnterAgain == true)
                        {
                            UsingCave("diamondEntrance");
                        }
                    }

                    if (player.transform.position.x >= -38 && player.transform.position.x <= -15)
                    {
                        if (canEnterAgain == true)
                        {
                            UsingCave("diamondEntranceL1");
                        }
                    }

                    if (player.transform.position.x >= 15 && player.transform.position.x <= 38)
                    {
                        if (canEnterAgain == true)
                        {
                            UsingCave("diamondEntranceR1");
                        }
                    }

                    if (player.transform.position.x >= -65 && player.transform.position.x <= -43)
                    {
                        if (canEnterAgain == true)
                        {
                            UsingCave("diamondEntranceL2");
                        }
                    }

                    // Same 43 to 65 column as the other outer right tests, written as nested
                    // checks.
                    if (player.transform.position.x >= 43)
                    {
                        if (player.transform.position.x <= 65)
                        {
                            if (canEnterAgain == true)
                            {
                                UsingCave("diamondEntranceR2");
                            }
                        }
                    }
                }
            }
        }



        // Return points track the generated entrances: half a unit right of the bottom cell's x,
        // one unit below its y, z forced to 0, so a bottom cell at (12, -40) gives (12.5, -41, 0).
        // They are refreshed after the teleport checks, so a UsingCave call in this frame lands on
        // the previous frame's values.
        ironCaveEntrance.Set(proceduralGeneration.ironCaveEntranceBottomPosition.x + .5f, proceduralGeneration.ironCaveEntranceBottomPosition.y - 1, 0);
        goldCaveEntrance.Set(proceduralGeneration.goldCaveEntranceBottomPosition.x + .5f, proceduralGeneration.goldCaveEntranceBottomPosition.y - 1, 0);
        diamondCaveEntrance.Set(proceduralGeneration.diamondCaveEntranceBottomPosition.x + .5f, proceduralGeneration.diamondCaveEntranceBottomPosition.y - 1, 0);

        ironCaveEntranceL1.Set(proceduralGeneration.ironCaveEntranceBottomPositionL1.x + .5f, proceduralGeneration.ironCaveEntranceBottomPositionL1.y - 1, 0);
        goldCaveEntranceL1.Set(proceduralGeneration.goldCaveEntranceBottomPositionL1.x + .5f, proceduralGeneration.goldCaveEntranceBottomPositionL1.y - 1, 0);
        diamondCaveEntranceL1.Set(proceduralGeneration.diamondCaveEntranceBottomPositionL1.x + .5f, proceduralGeneration.diamondCaveEntranceBottomPositionL1.y - 1, 0);

        ironCaveEntranceR1.Set(proceduralGeneration.ironCaveEntranceBottomPositionR1.x + .5f, proceduralGeneration.ironCaveEntranceBottomPositionR1.y - 1, 0);
        goldCaveEntranceR1.Set(proceduralGeneration.goldCaveEntranceBottomPositionR1.x + .5f, proceduralGeneration.goldCaveEntranceBottomPositionR1.y - 1, 0);
        diamondCaveEntranceR1.Set(proceduralGeneration.diamondCaveEntranceBottomPositionR1.x + .5f, proceduralGeneration.diamondCaveEntranceBottomPositionR1.y - 1, 0);

        ironCaveEntranceL2.Set(proceduralGeneration.ironCaveEntranceBottomPositionL2.x + .5f, proceduralGeneration.ironCaveEntranceBottomPositionL2.y - 1, 0);
        goldCaveEntranceL2.Set(proceduralGeneration.goldCaveEntranceBottomPositionL2.x + .5f, proceduralGeneration.goldCaveEntranceBottomPositionL2.y - 1, 0);
        diamondCaveEntranceL2.Set(proceduralGeneration.diamondCaveEntranceBottomPositionL2.x + .5f, proceduralGeneration.diamondCaveEntranceBottomPositionL2.y - 1, 0);

        ironCaveEntranceR2.Set(proceduralGeneration.ironCaveEntranceBottomPositionR2.x + .5f, proceduralGeneration.ironCaveEntranceBottomPositionR2.y - 1, 0);
        goldCaveEntranceR2.Set(proceduralGeneration.goldCaveEntranceBottomPositionR2.x + .5f, proceduralGeneration.goldCaveEntranceBottomPositionR2.y - 1, 0);
        diamondCaveEntranceR2.Set(proceduralGeneration.diamondCaveEntranceBottomPositionR2.x + .5f, proceduralGeneration.diamondCaveEntranceBottomPositionR2.y - 1, 0);

        // After a teleport the prompt is wiped every frame until OnTriggerExit2D resets
        // canEnterAgain; OnTriggerStay2D cannot rewrite it meanwhile because it also requires
        // canEnterAgain.
        if (canEnterAgain == false)
        {
            caveMessage.text = string.Empty;
        }
    }

    /// <summary>
    /// Called by the physics system while another collider stays inside this object's 2D trigger.
    /// Column and band come from the player's transform, not from the colliding object, and the tag
    /// test then requires that collider to be tagged "player". It only ever sets canEnter true and
    /// writes the prompt, never clears them, so the values persist until trigger exit.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collision)
    {
        // Inner left column. Bands: y >= -85 iron, -145 <= y < -85 gold, -205 <= y < -145 diamond,
        // y <= -210 no tile test; for -210 < y < -205 nothing matches.
        if (player.transform.position.x >= -38 && player.transform.position.x <= -15)
        {
            if (player.transform.position.y >= -85)
            {
                if (collision.gameObject.tag == "player")
                {
                    if (canEnterAgain == true)
                    {
                        // Both the bottom and the top cell of the entrance must be empty; if
                        // either still holds a tile, no prompt appears and canEnter is left as it
                        // was.
                        if (groundTilemap.GetTile(proceduralGeneration.ironCaveEntranceBottomPositionL1) == null && groundTilemap.GetTile(proceduralGeneration.ironCaveEntranceTopPositionL1) == null)
                        {
                            canEnter = true;
                            // The color tag is Unity rich text and renders as colour only if the
                            // Text component has rich text enabled.
                            caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                        }
                    }
                }
            }
            else
            {
                if (player.transform.position.y >= -145 && player.transform.position.y < -85)
                {
                    if (collision.gameObject.tag == "player")
                    {
                        if (canEnterAgain == true)
                        {
                            if (groundTilemap.GetTile(proceduralGeneration.goldCaveEntranceBottomPositionL1) == null && groundTilemap.GetTile(proceduralGeneration.goldCaveEntranceTopPositionL1) == null)
                            {
                                canEnter = true;
                                caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                            }
                        }
                    }
                }
                else if (player.transform.position.y >= -205 && player.transform.position.y < -145)
                {
                    if (collision.gameObject.tag == "player")
                    {
                        if (canEnterAgain == true)
                        {
                            if (groundTilemap.GetTile(proceduralGeneration.diamondCaveEntranceBottomPositionL1) == null && groundTilemap.GetTile(proceduralGeneration.diamondCaveEntranceTopPositionL1) == null)
                            {
                                canEnter = true;
                                caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                            }
                        }
                    }
                }
                else
                {
                    // Below -210 no tile is checked, so any position in this column gets the
                    // prompt; this depth covers the deep ranges Update tests for each ore.
                    if (player.transform.position.y <= -210)
                    {
                        if (collision.gameObject.tag == "player")
                        {
                            if (canEnterAgain == true)
                            {
                                canEnter = true;
                                caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                            }
                        }
                    }
                }
            }
        }

        // Centre column with the same bands, written as separate ifs rather than an else chain;
        // the iron and gold tests cannot both pass because gold needs y < -85.
        if (player.transform.position.x >= -11 && player.transform.position.x <= 11)
        {
            if (player.transform.position.y >= -85)
            {
                if (collision.gameObject.tag == "player")
                {
                    if (canEnterAgain == true)
                    {
                        if (groundTilemap.GetTile(proceduralGeneration.ironCaveEntranceBottomPosition) == null && groundTilemap.GetTile(proceduralGeneration.ironCaveEntranceTopPosition) == null)
                        {
                            canEnter = true;
                            caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                        }
                    }
                }
            }

            if (player.transform.position.y >= -145)
            {
                if (player.transform.position.y < -85)
                {
                    if (collision.gameObject.tag == "player")
                    {
                        if (canEnterAgain == true)
                        {
                            if (groundTilemap.GetTile(proceduralGeneration.goldCaveEntranceBottomPosition) == null && groundTilemap.GetTile(proceduralGeneration.goldCaveEntranceTopPosition) == null)
                            {
                                canEnter = true;
                                caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                            }
                        }
                    }
                }
            }

            // This else catches every y outside the diamond band, including the upper bands, but
            // acts only for y <= -210, so the outcome matches the else chain of the inner left
            // column.
            if (player.transform.position.y >= -205 && player.transform.position.y < -145)
            {
                if (collision.gameObject.tag == "player")
                {
                    if (canEnterAgain == true)
                    {
                        if (groundTilemap.GetTile(proceduralGeneration.diamondCaveEntranceBottomPosition) == null && groundTilemap.GetTile(proceduralGeneration.diamondCaveEntranceTopPosition) == null)
                        {
                            canEnter = true;
                            caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                        }
                    }
                }
            }
            else
            {
                if (player.transform.position.y <= -210)
                {
                    if (collision.gameObject.tag == "player")
                    {
                        if (canEnterAgain == true)
                        {
                            canEnter = true;
                            caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                        }
                    }
                }
            }
        }

        // Inner right column, same band layout and tile tests as the centre column, using the R1
        // cells.
        if (player.transform.position.x >= 15 && player.transform.position.x <= 38)
        {
            if (player.transform.position.y >= -85)
            {
                if (collision.gameObject.tag == "player")
                {
                    if (canEnterAgain == true)
                    {
                        if (groundTilemap.GetTile(proceduralGeneration.ironCaveEntranceBottomPositionR1) == null && groundTilemap.GetTile(proceduralGeneration.ironCaveEntranceTopPositionR1) == null)
                        {
                            canEnter = true;
                            caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                        }
                    }
                }
            }

            if (player.transform.position.y >= -145)
            {
                if (player.transform.position.y < -85)
                {
                    if (collision.gameObject.tag == "player")
                    {
                        if (canEnterAgain == true)
                        {
                            if (groundTilemap.GetTile(proceduralGeneration.goldCaveEntranceBottomPositionR1) == null && groundTilemap.GetTile(proceduralGeneration.goldCaveEntranceTopPositionR1) == null)
                            {
                                canEnter = true;
                                caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                            }
                        }
                    }
                }
            }

            if (player.transform.position.y >= -205 && player.transform.position.y < -145)
            {
                if (collision.gameObject.tag == "player")
                {
                    if (canEnterAgain == true)
                    {
                        if (groundTilemap.GetTile(proceduralGeneration.diamondCaveEntranceBottomPositionR1) == null && groundTilemap.GetTile(proceduralGeneration.diamondCaveEntranceTopPositionR1) == null)
                        {
                            canEnter = true;
                            caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                        }
                    }
                }
            }
            else
            {
                if (player.transform.position.y <= -210)
                {
                    if (collision.gameObject.tag == "player")
                    {
                        if (canEnterAgain == true)
                        {
                            canEnter = true;
                            caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                        }
                    }
                }
            }
        }

        // Outer left column, same band layout, using the L2 cells.
        if (player.transform.position.x >= -65 && player.transform.position.x <= -43)
        {
            if (player.transform.position.y >= -85)
            {
                if (collision.gameObject.tag == "player")
                {
                    if (canEnterAgain == true)
                    {
                        if (groundTilemap.GetTile(proceduralGeneration.ironCaveEntranceBottomPositionL2) == null && groundTilemap.GetTile(proceduralGeneration.ironCaveEntranceTopPositionL2) == null)
                        {
                            canEnter = true;
                            caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                        }
                    }
                }
            }

            if (player.transform.position.y >= -145)
            {
                if (player.transform.position.y < -85)
                {
                    if (collision.gameObject.tag == "player")
                    {
                        if (canEnterAgain == true)
                        {
                            if (groundTilemap.GetTile(proceduralGeneration.goldCaveEntranceBottomPositionL2) == null && groundTilemap.GetTile(proceduralGeneration.goldCaveEntranceTopPositionL2) == null)
                            {
                                canEnter = true;
                                caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                            }
                        }
                    }
                }
            }

            if (player.transform.position.y >= -205 && player.transform.position.y < -145)
            {
                if (collision.gameObject.tag == "player")
                {
                    if (canEnterAgain == true)
                    {
                        if (groundTilemap.GetTile(proceduralGeneration.diamondCaveEntranceBottomPositionL2) == null && groundTilemap.GetTile(proceduralGeneration.diamondCaveEntranceTopPositionL2) == null)
                        {
                            canEnter = true;
                            caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                        }
                    }
                }
            }
            else
            {
                if (player.transform.position.y <= -210)
                {
                    if (collision.gameObject.tag == "player")
                    {
                        if (canEnterAgain == true)
                        {
                            canEnter = true;
                            caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                        }
                    }
                }
            }
        }

        // Outer right column, 43 to 65, with the x bounds checked in two nested steps.
        if (player.transform.position.x >= 43)
        {
            if (player.transform.position.x <= 65)
            {
                if (player.transform.position.y >= -85)
                {
                    if (collision.gameObject.tag == "player")
                    {
                        if (canEnterAgain == true)
                        {
                            if (groundTilemap.GetTile(proceduralGeneration.ironCaveEntranceBottomPositionR2) == null && groundTilemap.GetTile(proceduralGeneration.ironCaveEntranceTopPositionR2) == null)
                            {
                                canEnter = true;
                                caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                            }
                        }
                    }
                }

                if (player.transform.position.y >= -145)
                {
                    if (player.transform.position.y < -85)
                    {
                        if (collision.gameObject.tag == "player")
                        {
                            if (canEnterAgain == true)
                            {
                                if (groundTilemap.GetTile(proceduralGeneration.goldCaveEntranceBottomPositionR2) == null && groundTilemap.GetTile(proceduralGeneration.goldCaveEntranceTopPositionR2) == null)
                                {
                                    canEnter = true;
                                    caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                                }
                            }
                        }
                    }
                }

                if (player.transform.position.y >= -205 && player.transform.position.y < -145)
                {
                    if (collision.gameObject.tag == "player")
                    {
                        if (canEnterAgain == true)
                        {
                            if (groundTilemap.GetTile(proceduralGeneration.diamondCaveEntranceBottomPositionR2) == null && groundTilemap.GetTile(proceduralGeneration.diamondCaveEntranceTopPositionR2) == null)
                            {
                                canEnter = true;
                                caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                            }
                        }
                    }
                }
                else
                {
                    if (player.transform.position.y <= -210)
                    {
                        if (collision.gameObject.tag == "player")
                        {
                            if (canEnterAgain == true)
                            {
                                canEnter = true;
                                caveMessage.text = "Press <color=blue> 'USE' </color> to enter cave!";
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Leaving the trigger is the only place canEnter falls and canEnterAgain rises, so after each
    /// teleport the player's collider must leave this trigger before another one can start.
    /// </summary>
    private void OnTriggerExit2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "player")
        {
            canEnter = false;
            canEnterAgain = true;
            caveMessage.text = string.Empty;
        }
    }

    /// <summary>
    /// Maps one of fifteen keys, iron, gold or diamond followed by no suffix, L1, R1, L2 or R2, to
    /// its Exit and Entrance pair; an unknown key changes nothing. canEnter is checked again here.
    /// With inCave false the player goes to the Exit position and inCave becomes true, otherwise to
    /// the Entrance position and inCave becomes false.
    /// </summary>
    private void UsingCave(string caveLocation)
    {
        if (caveLocation == "ironEntrance")
        {
            if(canEnter == true)
            {
                if (inCave == false)
                {
                    // Cleared before the move so that the remaining checks in the same Update skip
                    // any further call this frame.
                    canEnterAgain = false;
                    inCave = true;
                    player.transform.position = ironCaveExit;
                    // Consumes the press so the next frame does not act on it again.
                    buttonsUI.useObject = false;
                }
                else if(inCave == true)
                {
                    // Leaving direction: the player lands on the Entrance point that Update
                    // rebuilt from the generated bottom cell.
                    canEnterAgain = false;
                    inCave = false;
                    player.transform.position = ironCaveEntrance;
                    buttonsUI.useObject = false;
                }
            }
        }

        // Inner left iron cave; every block below repeats the same toggle with its own Exit and
        // Entrance pair.
        if (caveLocation == "ironEntranceL1")
        {
            if (canEnter == true)
            {
                if (inCave == false)
                {
                    canEnterAgain = false;
                    inCave = true;
                    player.transform.position = ironCaveExitL1;
                    buttonsUI.useObject = false;
                }
                else if (inCave == true)
                {
                    canEnterAgain = false;
                    inCave = false;
                    player.transform.position = ironCaveEntranceL1;
                    buttonsUI.useObject = false;
                }
            }
        }

        if (caveLocation == "ironEntranceR1")
        {
            if (canEnter == true)
            {
                if (inCave == false)
                {
                    canEnterAgain = false;
                    inCave = true;
                    player.transform.position = ironCaveExitR1;
                    buttonsUI.useObject = false;
                }
                else if (inCave == true)
                {
                    canEnterAgain = false;
                    inCave = false;
                    player.transform.position = ironCaveEntranceR1;
                    buttonsUI.useObject = false;
                }
            }
        }

        if (caveLocation == "ironEntranceL2")
        {
            if (canEnter == true)
            {
                if (inCave == false)
                {
                    canEnterAgain = false;
                    inCave = true;
                    player.transform.position = ironCaveExitL2;
                    buttonsUI.useObject = false;
                }
                else if (inCave == true)
                {
                    canEnterAgain = false;
                    inCave = false;
                    player.transform.position = ironCaveEntranceL2;
                    buttonsUI.useObject = false;
                }
            }
        }

        if (caveLocation == "ironEntranceR2")
        {
            if (canEnter == true)
            {
                if (inCave == false)
                {
                    canEnterAgain = false;
                    inCave = true;
                    player.transform.position = ironCaveExitR2;
                    buttonsUI.useObject = false;
                }
                else if (inCave == true)
                {
                    canEnterAgain = false;
                    inCave = false;
                    player.transform.position = ironCaveEntranceR2;
                    buttonsUI.useObject = false;
                }
            }
        }

        // Gold caves begin here, in the same column order as iron.
        if (caveLocation == "goldEntrance")
        {
            if (canEnter == true)
            {
                if (inCave == false)
                {
                    canEnterAgain = false;
                    inCave = true;
                    player.transform.position = goldCaveExit;
                    buttonsUI.useObject = false;
                }
                else if (inCave == true)
                {
                    canEnterAgain = false;
                    inCave = false;
                    player.transform.position = goldCaveEntrance;
                    buttonsUI.useObject = false;
                }
            }
        }

        if (caveLocation == "goldEntranceL1")
        {
            if (canEnter == true)
            {
                if (inCave == false)
                {
                    canEnterAgain = false;
                    inCave = true;
                    player.transform.position = goldCaveExitL1;
                    buttonsUI.useObject = false;
                }
                else if (inCave == true)
                {
                    canEnterAgain = false;
                    inCave = false;
                    player.transform.position = goldCaveEntranceL1;
                    buttonsUI.useObject = false;
                }
            }
        }

        if (caveLocation == "goldEntranceR1")
        {
            if (canEnter == true)
            {
                if (inCave == false)
                {
                    canEnterAgain = false;
                    inCave = true;
                    player.transform.position = goldCaveExitR1;
                    buttonsUI.useObject = false;
                }
                else if (inCave == true)
                {
                    canEnterAgain = false;
                    inCave = false;
                    player.transform.position = goldCaveEntranceR1;
                    buttonsUI.useObject = false;
                }
            }
        }

        if (caveLocation == "goldEntranceL2")
        {
            if (canEnter == true)
            {
                if (inCave == false)
                {
                    canEnterAgain = false;
                    inCave = true;
                    player.transform.position = goldCaveExitL2;
                    buttonsUI.useObject = false;
                }
                else if (inCave == true)
                {
                    canEnterAgain = false;
                    inCave = false;
                    player.transform.position = goldCaveEntranceL2;
                    buttonsUI.useObject = false;
                }
            }
        }

        if (caveLocation == "goldEntranceR2")
        {
            if (canEnter == true)
            {
                if (inCave == false)
                {
                    canEnterAgain = false;
                    inCave = true;
                    player.transform.position = goldCaveExitR2;
                    buttonsUI.useObject = false;
                }
                else if (inCave == true)
                {
                    canEnterAgain = false;
                    inCave = false;
                    player.transform.position = goldCaveEntranceR2;
                    buttonsUI.useObject = false;
                }
            }
        }

        // Diamond caves begin here, again in the same column order.
        if (caveLocation == "diamondEntrance")
        {
            if (canEnter == true)
            {
                if (inCave == false)
                {
                    canEnterAgain = false;
                    inCave = true;
                    player.transform.position = diamondCaveExit;
                    buttonsUI.useObject = false;
                }
                else if (inCave == true)
                {
                    canEnterAgain = false;
                    inCave = false;
                    player.transform.position = diamondCaveEntrance;
                    buttonsUI.useObject = false;
                }
            }
        }

        if (caveLocation == "diamondEntranceL1")
        {
            if (canEnter == true)
            {
                if (inCave == false)
                {
                    canEnterAgain = false;
                    inCave = true;
                    player.transform.position = diamondCaveExitL1;
                    buttonsUI.useObject = false;
                }
                else if (inCave == true)
                {
                    canEnterAgain = false;
                    inCave = false;
                    player.transform.position = diamondCaveEntranceL1;
                    buttonsUI.useObject = false;
                }
            }
        }

        if (caveLocation == "diamondEntranceR1")
        {
            if (canEnter == true)
            {
                if (inCave == false)
                {
                    canEnterAgain = false;
                    inCave = true;
                    player.transform.position = diamondCaveExitR1;
                    buttonsUI.useObject = false;
                }
                else if (inCave == true)
                {
                    canEnterAgain = false;
                    inCave = false;
                    player.transform.position = diamondCaveEntranceR1;
                    buttonsUI.useObject = false;
                }
            }
        }

        if (caveLocation == "diamondEntranceL2")
        {
            if (canEnter == true)
            {
                if (inCave == false)
                {
                    canEnterAgain = false;
                    inCave = true;
                    player.transform.position = diamondCaveExitL2;
                    buttonsUI.useObject = false;
                }
                else if (inCave == true)
                {
                    canEnterAgain = false;
                    inCave = false;
                    player.transform.position = diamondCaveEntranceL2;
                    buttonsUI.useObject = false;
                }
            }
        }

        // Last key tested; if none of the fifteen strings matched, the method returns with no
        // field changed.
        if (caveLocation == "diamondEntranceR2")
        {
            if (canEnter == true)
            {
                if (inCave == false)
                {
                    canEnterAgain = false;
                    inCave = true;
                    player.transform.position = diamondCaveExitR2;
                    buttonsUI.useObject = false;
                }
                else if (inCave == true)
                {
                    canEnterAgain = false;
                    inCave = false;
                    player.transform.position = diamondCaveEntranceR2;
                    buttonsUI.useObject = false;
                }
            }
        }
    }



}
