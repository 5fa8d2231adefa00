/*
 * Passes the left touch button's held state to the character controller and keeps the walking
 * sound in step with it. The pointer methods set or clear the flag and start or stop the sound at
 * once. While the button is held, Update forwards the flag each frame and starts the sound on the
 * ground or stops it in the air.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MoveLeftTouchButton : MonoBehaviour
{
    public GameObject player;
    public GameObject audioManagerObject;
    private UnityStandardAssets._2D.PlatformerCharacter2D platformerCharacter2d;
    private AudioManager audioManager;

    public bool moveLeftButtonBeingPressed;


    void Start()
    {
        platformerCharacter2d = player.GetComponent<UnityStandardAssets._2D.PlatformerCharacter2D>();
        audioManager = audioManagerObject.GetComponent<AudioManager>();
    }

    void Update()
    {
        platformerCharacter2d.moveLeftButton = moveLeftButtonBeingPressed;

        //Walking sound
        if (moveLeftButtonBeingPressed && !audioManager.sounds[2].isPlaying && platformerCharacter2d.m_Grounded)
        {
            audioManager.Play("WalkingSound", true);
        }
        if (moveLeftButtonBeingPressed && audioManager.sounds[2].isPlaying && !platformerCharacter2d.m_Grounded)
        {
            audioManager.Play("WalkingSound", false);
        }
    }

    // Button functions
    public void OnPointerDownMoveLeftButton()
    {
        moveLeftButtonBeingPressed = true;

        if (platformerCharacter2d.m_Grounded)
        {
            audioManager.Play("WalkingSound", true);
        }
        else if (!platformerCharacter2d.m_Grounded)
        {
            audioManager.Play("WalkingSound", false);
        }
    }

    public void OnPointerUpMoveLeftButton()
    {
        moveLeftButtonBeingPressed = false;
        audioManager.Play("WalkingSound", false);
    }
}
