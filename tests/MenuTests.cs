/*
 * Tests the pause, quit and options menus by calling their handlers by name through scene.Do. The
 * tests then check Time.timeScale, which panels are visible, and PlayerPrefs. The pause state is a
 * static flag. Volumes are saved under PlayerPrefs keys named like the sliders, and the SceneTest
 * constructor clears those keys before each test.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void PauseTapTakesEffectNextFrameAndSecondTapResumesClosingTheMenus()
    {
        scene.Do("PauseMenu onPointerClickPauseButton");
        // One 0.02 s step is not enough: the tap registers on the next frame, so the pause flag is
        // still false here.
        scene.Wait(0.02f);
        Assert.False(PauseMenu.gameIsPaused);
        scene.Wait(0.02f);
        Assert.True(PauseMenu.gameIsPaused);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(scene.objects["PausePanel"].activeSelf);
        Assert.False(scene.objects["EverythingExceptPause"].activeSelf);

        scene.objects["StatsMenu"].SetActive(true);
        scene.objects["OptionsPanel"].SetActive(true);
        scene.objects["HelpMenu"].SetActive(true);
        scene.Do("PauseMenu onPointerClickPauseButton");
        // Resuming also has to hide the stats, options and help menus that were opened by hand
        // above, and not just the pause panel.
        scene.Wait(0.04f);
        Assert.False(PauseMenu.gameIsPaused);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(scene.objects["EverythingExceptPause"].activeSelf);
        foreach (var menu in new[] { "PausePanel", "StatsMenu", "OptionsPanel", "HelpMenu" })
        {
            Assert.False(scene.objects[menu].activeSelf);
        }

        bool quit = false;
        System.Action quitting = () => quit = true;
        Application.quitting += quitting;
        scene.Do("PauseMenu Quit");
        Application.quitting -= quitting;
        Assert.True(quit);
    }

    [Fact]
    public void OptionsStartAtOneSaveOnCloseAndPutUnsavedMovesBackOnOpen()
    {
        Assert.Equal(1f, scene.Get<Slider>("MasterVolume").value);
        Assert.Equal(1f, scene.Get<Slider>("MusicVolume").value);
        Assert.Equal(1f, scene.Get<Slider>("SFXVolume").value);

        scene.Do("set MasterVolume value 0.3");
        scene.Do("set SFXVolume value 0.6");
        scene.Do("OptionsMenu ClosingOptionsMenu");
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("MasterVolume"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("MusicVolume"));
        Assert.Equal(0.6f, PlayerPrefs.GetFloat("SFXVolume"));

        // Moving a slider without closing the menu saves nothing, so opening the menu again puts
        // back the saved 0.3.
        scene.Do("set MasterVolume value 0.9");
        scene.Do("OptionsMenu OpeningOptionsMenu");
        Assert.Equal(0.3f, scene.Get<Slider>("MasterVolume").value);
    }

    [Fact]
    public void SavedVolumesWinOverTheDefaultsAtStart()
    {
        PlayerPrefs.SetFloat("MusicVolume", 0.4f);
        // Clearing the static first-boot flag makes the new scene's start run as a first boot,
        // where a saved volume beats the default of 1.
        OptionsMenu.notFirstBoot = false;
        var next = Scene.Build();
        next.Load();
        Assert.Equal(0.4f, next.Get<Slider>("MusicVolume").value);
        Assert.Equal(1f, next.Get<Slider>("MasterVolume").value);
    }
}
