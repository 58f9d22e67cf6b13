/*
 * Checks that each screen's button loads its target scene and that the speech screen reads its
 * typed text aloud. LoadScene only records the index, and Engine.Frame swaps the scene in at the
 * end of a frame, so every click is followed by a frame before the active scene is checked.
 */
using UnityEngine.SceneManagement;
using Xunit;

public class ScreenTests
{
    [Theory]
    [InlineData("levels", "level 1", "level1")]
    [InlineData("levels", "level 2", "level2")]
    [InlineData("levels", "level 3", "level3")]
    [InlineData("levels", "level 4", "level4")]
    [InlineData("levels", "level 5", "level5")]
    [InlineData("levels", "level 6", "level6")]
    [InlineData("levels", "back", "menu")]
    [InlineData("win1", "next", "level2")]
    [InlineData("win1", "menu", "menu")]
    [InlineData("lose1", "menu", "menu")]
    [InlineData("win2", "next", "level3")]
    [InlineData("win2", "menu", "menu")]
    [InlineData("lose2", "menu", "menu")]
    [InlineData("win3", "next", "level4")]
    [InlineData("win3", "menu", "menu")]
    [InlineData("lose3", "menu", "menu")]
    [InlineData("win4", "next", "level5")]
    [InlineData("win4", "menu", "menu")]
    [InlineData("lose4", "menu", "menu")]
    [InlineData("win5", "next", "level6")]
    [InlineData("win5", "menu", "menu")]
    [InlineData("lose5", "menu", "menu")]
    [InlineData("win6", "menu", "menu")]
    [InlineData("lose6", "menu", "menu")]
    public void ButtonLoadsItsScene(string scene, string button, string target)
    {
        Play.Load(scene);
        // One frame runs Start on the new scene before its button is clicked.
        Play.Run(1 / 60f);
        Scenes.Input("/" + button);
        // This frame's end performs the swap that the click asked for.
        Play.Run(1 / 60f);
        Assert.Equal(target, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SpeechScreenReadsTheTypedTextAloudOnClick()
    {
        Play.Load("speech");
        Play.Run(1 / 60f);
        // No frame runs between these inputs and assertions. A click invokes its listeners at
        // once, so the voice line is printed immediately.
        Scenes.Input("good morning");
        Assert.DoesNotContain("voice:", Play.screen.ToString());
        Scenes.Input("/speak");
        Assert.Contains("voice: good morning", Play.screen.ToString());
    }
}
