using UnityEngine;

/// <summary>
/// The USE touch button. useObject stays set until a move that uses it clears it.
/// </summary>
public class ButtonsUI : MonoBehaviour
{
    public bool useObject;

    public void onPointerDownUseButton()
    {
        useObject = true;
    }
}
