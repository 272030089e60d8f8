/*
 * Each test starts from a fresh game scene built by the constructor. Click clicks each name and
 * then runs a zero-second frame, so Update and coroutines run between clicks. Shown tests whether
 * an object of that name is active. Engine.Load resets objects and routines, but Time.timeScale
 * and Application.quitting are static and carry over between tests.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        Engine.builder = Program.Build;
        Engine.Load(1);
    }

    static bool Shown(string name) => Engine.objects.Exists(o => o.name == name && o.activeSelf);

    static void Click(params string[] names)
    {
        foreach (string name in names)
        {
            Engine.Click(name);
            Engine.Frame(0, null);
        }
    }

    [Fact]
    public void TitleStartsTheGameAndQuits()
    {
        Engine.Load(0);
        Click("Start");
        Assert.True(Shown("Game"));
        // Start has replaced the title with the game, so the title is rebuilt before Quit is
        // tested.
        Engine.Load(0);
        Click("Quit");
        Assert.True(Application.quitting);
    }

    [Fact]
    public void ClickedCardIsChosenAndTheOnlyOneHighlighted()
    {
        Click("Card1", "Card3");
        Assert.Equal(CardState.Action3, CardHolder.instance.currState);
        Assert.True(Shown("Highlight3"));
        Assert.False(Shown("Highlight1"));
    }

    [Fact]
    public void ObjectFiresOnlyTheChosenCardsReachedEventThenItsFollowUps()
    {
        // Door is clicked with Card2 before condition1 is reached, so Passed stays hidden. Two
        // later Key clicks still leave condition1 listed once.
        Click("Card2", "Key", "Door", "Card1", "Key", "Key");
        Engine.Frame(1, null);
        Assert.False(Shown("Passed"));
        Assert.Equal(new[] { ConditionType.condition1 }, ConditionManager.instance.reachedConditions);
    }

    [Fact]
    public void EscapePausesAndThePanelResumes()
    {
        Engine.Frame(0, KeyCode.Escape);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("Paused"));
        Click("Paused");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("Paused"));
    }

    [Fact]
    public void GamePassedShowsAfterOneSecondOfGameTimeAndLeadsToTheTitle()
    {
        // The first 0.5 s counts. Five seconds at timeScale 0 subtract nothing, and the last 0.5 s
        // after resuming brings the wait to 1 second.
        Click("Card1", "Key", "Card2", "Door");
        Engine.Frame(0.5f, null);
        Engine.Frame(0, KeyCode.Escape);
        Engine.Frame(5, null);
        Assert.False(Shown("Passed"));
        Click("Paused");
        Engine.Frame(0.5f, null);
        Assert.True(Shown("Passed"));
        Click("Passed");
        Assert.True(Shown("Title"));
    }

    [Fact]
    public void GameOverShowsAfterOneSecondAndRetries()
    {
        // Engine.Load leaves Time.timeScale unchanged, so the later assertion checks what the
        // game's scripts set after the Escape pause.
        Click("Card3", "Door");
        Engine.Frame(1, null);
        Assert.True(Shown("GameOver"));
        Engine.Frame(0, KeyCode.Escape);
        Click("GameOver");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Shown("Game"));
        Assert.False(Shown("GameOver"));
    }
}
