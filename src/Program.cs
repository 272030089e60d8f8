/*
 * Builds each scene in code and drives it from the console. Scene 0 is a title with Start and Quit
 * buttons. Any other number builds the game: three panel buttons, a condition manager, four cards
 * under a holder, and a Key and a Door whose event nodes call into the game and the conditions.
 * Main sets Build as the engine's builder and loads scene 0. It then reads "click name", "wait
 * seconds" or "esc" lines from standard input, running one frame per line.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Program
{
    public static void Build(int scene)
    {
        // Only 0 selects the title, so Load(1) and Load(7) build the same game scene.
        if (scene == 0)
        {
            TitleScene title = new GameObject("Title").AddComponent<TitleScene>();
            WithButton("Start", title.OnStartGameButton);
            WithButton("Quit", title.OnQuitGameButton);
            // Without this return the title scene would also get every game object.
            return;
        }
        GameControl game = new GameObject("Game").AddComponent<GameControl>();
        game.pausePanel = WithButton("Paused", () => game.Pause(false));
        game.gameOverPanel = WithButton("GameOver", () => game.LoadScene(1));
        game.gamePassedPanel = WithButton("Passed", () => game.LoadScene(0));
        ConditionManager conditions = new GameObject("Conditions").AddComponent<ConditionManager>();
        GameObject cards = new GameObject("Cards");
        cards.AddComponent<CardHolder>();
        // The loop gives Card1 to Card4 the cardIndex values 1 to 4, each parented under Cards,
        // with its Highlight object parented under the card.
        for (int i = 1; i <= 4; i++)
        {
            GameObject cardObject = new GameObject("Card" + i, cards);
            cardObject.AddComponent<SpriteRenderer>();
            Card card = cardObject.AddComponent<Card>();
            card.cardIndex = i;
            card.highlightFrame = new GameObject("Highlight" + i, cardObject);
        }
        new GameObject("Key").AddComponent<InteractableObj>().allowedNextEvents = new[] { Node(CardState.Action1, ConditionType.none, () => conditions.ReachCondition(1)) };
        // The Door holds two nodes: Action2 with condition1 calls OnGamePassed, and Action3 with
        // no condition calls OnGameOver.
        new GameObject("Door").AddComponent<InteractableObj>().allowedNextEvents = new[]
        {
            Node(CardState.Action2, ConditionType.condition1, game.OnGamePassed),
            Node(CardState.Action3, ConditionType.none, game.OnGameOver)
        };
    }

    /// <summary>
    /// Engine.Click finds buttons by object name, so this name is also the word used to click it.
    /// </summary>
    static GameObject WithButton(string name, Action onClick)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.AddComponent<Button>().onClick.AddListener(onClick);
        return gameObject;
    }

    static EventNode Node(CardState card, ConditionType condition, Action call)
    {
        // An empty follow-up array gives each node no successors rather than null.
        EventNode node = new EventNode { trigByCard = card, condition = condition, onEvent = new UnityEvent(), allowedNextEvents = new EventNode[0] };
        node.onEvent.AddListener(call);
        return node;
    }

    public static void Main()
    {
        // The builder must be set first, because Load calls it.
        Engine.builder = Build;
        Engine.Load(0);
        Show();
        string line;
        while (!Application.quitting && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ');
            if (words[0] == "click")
                Engine.Click(words[1]);
            // Every input line advances one frame; for example, "wait 0.5" lowers each pending
            // wait by 0.5 times Time.timeScale.
            Engine.Frame(words[0] == "wait" ? float.Parse(words[1]) : 0, words[0] == "esc" ? KeyCode.Escape : null);
            Show();
        }
    }

    /// <summary>
    /// Prints the active object names in creation order, joined by spaces.
    /// </summary>
    static void Show() => Console.WriteLine(string.Join(" ", Engine.objects.Where(o => o.activeSelf).Select(o => o.name)));
}
