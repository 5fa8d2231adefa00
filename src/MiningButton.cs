/*
 * Turns touch presses on the three mining buttons into held flags. The pointer methods set and
 * clear the isMine…Pressed fields, and Update copies each into the mineDown, mineLeft or mineRight
 * flag, so a press shows up on the next Update.
 */
using UnityEngine;

public class MiningButton : MonoBehaviour
{
    public bool mineDown, mineRight, mineLeft;

    public bool isMineDownPressed, isMineLeftPressed, isMineRightPressed;

    void Start()
    {
        
    }

    /// <summary>
    /// Each instance has all three flags, but the mining code reads mineDown from the down button's
    /// instance, mineLeft from the left's and mineRight from the right's. Each button must
    /// therefore call its own direction's handlers.
    /// </summary>
    void Update()
    {
        // Mine down button
        if (isMineDownPressed)
        {
            mineDown = true;
        }
        else if (!isMineDownPressed)
        {
            mineDown = false;
        }

        // Mine left button
        if (isMineLeftPressed)
        {
            mineLeft = true;
        }
        else if (!isMineLeftPressed)
        {
            mineLeft = false;
        }


        // Mine right button
        if (isMineRightPressed)
        {
            mineRight = true;
        }
        else if (!isMineRightPressed)
        {
            mineRight = false;
        }
    }

    // Mine Down Button Functions
    public void onPointerDownMineDownButton()
    {
        isMineDownPressed = true;
    }

    public void onPointerUpMineDownButton()
    {
        isMineDownPressed = false;
    }

    // Mine Left Button Functions
    public void onPointerDownMineLeftButton()
    {
        isMineLeftPressed = true;
    }

    public void onPointerUpMineLeftButton()
    {
        isMineLeftPressed = false;
    }

    // Mine Right Button Functions
    public void onPointerDownMineRightButton()
    {
        isMineRightPressed = true;
    }

    public void onPointerUpMineRightButton()
    {
        isMineRightPressed = false;
    }
}
