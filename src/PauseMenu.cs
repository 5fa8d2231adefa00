/*
 * Shows the pause panel and stops game time while a touch toggle is on, and restores play when it
 * is off. onPointerClickPauseButton flips isPauseButtonPressed, and Update copies that into
 * pauseButton and calls Pause or Resume from it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour
{
    public static bool gameIsPaused = false;
    public GameObject pauseMenu;
    public GameObject statsMenu;
    public GameObject optionsMenu;
    public GameObject helpMenu;
    public GameObject everythingExceptPause;
    // Touch buttons
    public bool pauseButton;
    public bool isPauseButtonPressed;

    /// <summary>
    /// Pause or Resume runs before pauseButton is refreshed, so a click takes effect one frame
    /// later. Because one of them runs every frame, a direct call that disagrees with the toggle is
    /// undone on the next Update. Unity still calls Update at timeScale 0, which lets the toggle
    /// unpause.
    /// </summary>
    void Update()
    {
        // Touch Buttons
        if (pauseButton)
        {
            Pause();
        }
        else
        {
            Resume();
        }

        if (isPauseButtonPressed)
        {
            pauseButton = true;
        }
        else if (!isPauseButtonPressed)
        {
            pauseButton = false;
        }
    }

    public void Pause()
    {
        pauseMenu.SetActive(true);
        everythingExceptPause.SetActive(false);
        Time.timeScale = 0f;
        gameIsPaused = true;
    }

    /// <summary>
    /// Also hides the stats, options and help panels, so every submenu closes on unpause.
    /// </summary>
    public void Resume()
    {
        pauseMenu.SetActive(false);
        statsMenu.SetActive(false);
        optionsMenu.SetActive(false);
        helpMenu.SetActive(false);
        everythingExceptPause.SetActive(true);
        Time.timeScale = 1f;
        gameIsPaused = false;
    }

    public void Quit()
    {
        Application.Quit();
    }

    //--------
    // Buttons
    //--------
    //----------------------
    // Pause button for touch
    //----------------------
    public void onPointerClickPauseButton()
    {
        if (!isPauseButtonPressed)
        {
            isPauseButtonPressed = true;
        }
        else if (isPauseButtonPressed)
        {
            isPauseButtonPressed = false;
        }
    }
}
