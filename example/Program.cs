// Does the engine's part, as no scene files are written: builds level 1, sets its serialized
// fields, sends its messages; and the player's, for one round.
using System;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

// The default gives three letters; each character of the argument becomes one draggable letter
// with its own slot.
var letters = args.Length > 0 ? args[0] : "ABC";
var menu = new GameObject().AddComponent<MainMenu>();
// The menu call only changes the scene index that Print reports, while the Level built below is
// what is actually played.
menu.LoadLayoutFamLevel();
var level = new Level(letters);
// Drops the first letter two units right of its slot, well past the half unit the tests accept, so
// the score shows a miss before anything is placed.
level.Drag(0, 2);
Print(letters[0] + " let go off its slot: " + level.textScore.text);
for (int i = 0; i < letters.Length; i++)
{
    level.Drag(i, 0);
    Print(letters[i] + " placed: " + level.textScore.text);
}
Print("Finish panel shown: " + level.FinishPanel.activeSelf + "; " + level.performance.text + " " + level.performance.color);
// The finish script was added to the panel's own object in the Level constructor, so it is found
// there.
var finish = level.FinishPanel.GetComponent<SceneManagerScript>();
finish.ReloadScene();
Print("Retry");
finish.LoadMainMenu();
Print("Main menu");
menu.LoadViewLevel();
Print("View");
// A bare object hosts the view-scene script, since no view scene is built.
new GameObject().AddComponent<SceneManagerScript_View>().ReturnToMainMenu();
Print("Main menu");
menu.QuitGame();
Print("Still playing: " + Application.isPlaying);

static void Print(string line)
{
    Console.WriteLine(line + " (scene " + SceneManager.GetActiveScene().buildIndex + ")");
}

/// <summary>
/// Builds by hand the objects a level scene would hold, and wires them as the editor would.
/// </summary>
public class Level
{
    /// <summary>
    /// One score manager and one score text are shared by every letter's MoveSystem, so all drops
    /// report to the same place.
    /// </summary>
    public GameObject ScoreManager = new(), dragAndDropText = new(), FinishPanel = new();
    public TextMeshProUGUI performance = new(), textScore = new();
    public GameObject[] Letters;

    public Level(string letters)
    {
        var scoreKeeper = ScoreManager.AddComponent<ScoreKeeper>();
        Set(scoreKeeper, "performance", performance);
        Set(scoreKeeper, "dragAndDropText", dragAndDropText);
        // SetParent only counts children here, so after the loop this object's childCount equals
        // the number of letters.
        scoreKeeper.Letters = new GameObject();
        scoreKeeper.FinishPanel = FinishPanel;
        FinishPanel.AddComponent<SceneManagerScript>();
        FinishPanel.SetActive(false);
        Letters = new GameObject[letters.Length];
        for (int i = 0; i < letters.Length; i++)
        {
            var letter = Letters[i] = new GameObject();
            letter.transform.SetParent(scoreKeeper.Letters.transform);
            // Letter i starts at (i, 0, 0), and its slot sits three units above it at (i, 3, 0).
            letter.transform.position = new Vector3(i, 0, 0);
            var move = letter.AddComponent<MoveSystem>();
            move.correctSlot = new GameObject();
            move.correctSlot.transform.position = new Vector3(i, 3, 0);
            Set(move, "ScoreManager", ScoreManager);
            Set(move, "textScore", textScore);
        }
        // Start goes out only after every field is set, to the score manager first and then to
        // each letter in order.
        Send("Start");
    }

    static void Set(object script, string field, object value)
    {
        // A field name that is not found makes GetField return null, so SetValue throws.
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
    }

    void Send(string message)
    {
        ScoreManager.SendMessage(message);
        foreach (var letter in Letters)
        {
            letter.SendMessage(message);
        }
    }

    // Presses the mouse on the letter, moves it that far right of its slot and lets go
    public void Drag(int index, float offSlot)
    {
        var slot = Letters[index].GetComponent<MoveSystem>().correctSlot.transform.position;
        Input.mousePosition = Letters[index].transform.position;
        // The button counts as pressed only during OnMouseDown and is reset at once, so later
        // Update calls see no new press.
        Input.mouseButtonPressed = 0;
        Letters[index].SendMessage("OnMouseDown");
        Input.mouseButtonPressed = -1;
        // Only x is shifted. For example, slot (1, 3, 0) with offSlot 2 gives a drop point of (3,
        // 3, 0).
        Input.mousePosition = slot with { x = slot.x + offSlot };
        // One frame runs with the letter held at the drop point, and another runs after release,
        // so both the letter and the score manager can react.
        Send("Update");
        Letters[index].SendMessage("OnMouseUp");
        Send("Update");
    }
}
