using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, since the stand-in's state is static
public class GameTests
{
    static int Scene() => SceneManager.GetActiveScene().buildIndex;

    [Fact]
    public void MenuButtonsLoadTheirScenesAndQuitStops()
    {
        var menu = new GameObject().AddComponent<MainMenu>();
        menu.LoadLayoutFamLevel();
        Assert.Equal(1, Scene());
        menu.LoadViewLevel();
        Assert.Equal(2, Scene());
        new GameObject().AddComponent<SceneManagerScript_View>().ReturnToMainMenu();
        Assert.Equal(0, Scene());
        var log = new System.IO.StringWriter();
        Console.SetOut(log);
        menu.QuitGame();
        Assert.Equal("Quit!", log.ToString().Trim());
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void LetterSnapsWithinHalfOfItsSlotElseGoesBack()
    {
        var level = new Level("A");
        // A drop 0.6 off the slot is just over the limit, and 0.5 lies exactly on it, so the
        // boundary itself still counts as a snap.
        level.Drag(0, 0.6f);
        Assert.Equal(new Vector3(0, 0, 0), level.Letters[0].transform.position);
        Assert.Equal("Score : -1", level.textScore.text);
        level.Drag(0, 0.5f);
        Assert.Equal(new Vector3(0, 3, 0), level.Letters[0].transform.position);
        Assert.Equal("Score : 1", level.textScore.text);
    }

    [Fact]
    public void FinishPanelShowsOnceEveryLetterIsPlaced()
    {
        // Sets a known scene so that ReloadScene's result does not depend on earlier tests.
        SceneManager.LoadScene(1);
        var level = new Level("AB");
        level.Drag(0, 0);
        // Dropping an already placed letter onto its slot again must not count as a second
        // placement, so the panel stays hidden.
        level.Drag(0, 0);
        Assert.False(level.FinishPanel.activeSelf);
        Assert.True(level.dragAndDropText.activeSelf);
        level.Drag(1, 0);
        Assert.True(level.FinishPanel.activeSelf);
        Assert.False(level.dragAndDropText.activeSelf);
        var finish = level.FinishPanel.GetComponent<SceneManagerScript>();
        finish.ReloadScene();
        Assert.Equal(1, Scene());
        finish.LoadMainMenu();
        Assert.Equal(0, Scene());
    }

    [Theory]
    [InlineData(100, "Outstanding!!", 0, 1, 0)]
    [InlineData(80, "Very Good!", 0, 1, 0)]
    [InlineData(50, "Average.", 0, 0, 1)]
    [InlineData(20, "Poor Performance", 1, 0, 0)]
    [InlineData(19, "Very Bad!", 1, 0, 0)]
    public void ScoreIsRated(int score, string rating, float r, float g, float b)
    {
        // Picks the letter count and one optional miss so the total reaches the score. For
        // example, 19 gives ten letters with one miss first, and 100 gives fifty letters with no
        // miss.
        var level = new Level(new string('A', (score + 1) / 2));
        if (score % 2 == 1)
        {
            level.Drag(0, 1);
        }
        for (int i = 0; i < level.Letters.Length; i++)
        {
            level.Drag(i, 0);
        }
        Assert.Equal(rating, level.performance.text);
        Assert.Equal(new Color(r, g, b), level.performance.color);
    }
}
