using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the game: builds and loads the main scene, and plays the typed
/// commands wait, click and back on it in frames of 0.02 s.
/// </summary>
public static class Host
{
    public const float Step = 0.02f;

    // gamePanel's dialogs, in scene order, and the widgets each holds.
    static readonly Dictionary<string, string> dialogs = new Dictionary<string, string>
    {
        ["promptObj"] = "btnPromptClose btnPromptCost btnPromptOver txtPrompt imgLevel7 imgLevel13 imgLevel18 imgLevel20",
        ["UnPromptObj"] = "btnUnPromptClose btnUnPromptAdv",
        ["PassLevelObj"] = "btnPassLevelClose btnPassLevelCost",
        ["unPassLevelObj"] = "btnUnPassClose btnUnPassAdv",
        ["PauseObj"] = "btnPauseChoseLevel btnPauseRestart btnPauseClose",
        ["winObj"] = "btnWinRestart btnWinNextLevel txtWin",
        ["failObj"] = "txtFailed btnFailRestart",
        ["passWinObj"] = "btnPassWR btnPassWN",
        ["AddCoinObj"] = "btnAddCoinClose btnAddCoinAdv",
        ["NoAdvObj"] = "btnNoAdvClose",
    };

    /// <summary>
    /// Loads the main scene: the Canvas with its panels, where only startPanel shows, then
    /// UIController, gameController and Example. The game runs on Android.
    /// </summary>
    public static void LoadScene()
    {
        Application.platform = RuntimePlatform.Android;
        GameObject canvas = new GameObject("Canvas");
        Fill(Add<startPanel>(canvas, "startPanel"));
        menuPanel menu = Fill(Add<menuPanel>(canvas, "menuPanel"));
        choseLevelPanel choseLevel = Add<choseLevelPanel>(canvas, "choseLevelPanel");
        choseLevel.btnLevel = Enumerable.Range(1, 28).Select(i => Fill(Add<Button>(choseLevel.gameObject, "btnLevel" + i))).ToArray();
        producerPanel producer = Fill(Add<producerPanel>(canvas, "producerPanel"));
        moreGamePanel moreGame = Fill(Add<moreGamePanel>(canvas, "moreGamePanel"));
        gamePanel gm = Add<gamePanel>(canvas, "GamePanel");
        GameObject level = new GameObject("level");
        level.transform.parent = gm.transform;
        Fill(gm);
        foreach (KeyValuePair<string, string> dialog in dialogs)
        {
            GameObject dialogObj = (GameObject)typeof(gamePanel).GetField(dialog.Key).GetValue(gm);
            foreach (string widget in dialog.Value.Split(' '))
            {
                ((Component)typeof(gamePanel).GetField(widget).GetValue(gm)).transform.parent = dialogObj.transform;
            }
            dialogObj.SetActive(false);
        }
        foreach (Component hidden in new Component[] { gm.btnPromptOver, gm.imgLevel7, gm.imgLevel13, gm.imgLevel18, gm.imgLevel20, menu, choseLevel, producer, moreGame, gm })
        {
            hidden.gameObject.SetActive(false);
        }
        UIController ui = new GameObject("UIController").AddComponent<UIController>();
        ui.menuPanel = menu.gameObject;
        ui.choseLevelPanel = choseLevel.gameObject;
        ui.producerPanel = producer.gameObject;
        ui.moreGamePanel = moreGame.gameObject;
        ui.GamePanel = gm.gameObject;
        ui.level = level;
        ui.choselevel = choseLevel;
        ui.gm = gm;
        gameController controller = new GameObject("gameController").AddComponent<gameController>();
        controller.audClick = controller.gameObject.AddComponent<AudioSource>();
        Engine.Load(canvas, ui.gameObject, controller.gameObject, new GameObject("Example").AddComponent<Example>().gameObject);
    }

    /// <summary>
    /// A new child of parent, named name, holding a new T.
    /// </summary>
    public static T Add<T>(GameObject parent, string name) where T : Component, new()
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go.AddComponent<T>();
    }

    /// <summary>
    /// Gives each empty public GameObject or engine-component field of component a child object
    /// named after the field, as the editor wires a scene. A Button gets an Image beside it.
    /// </summary>
    public static T Fill<T>(T component) where T : Component
    {
        if (component is Button)
        {
            component.gameObject.AddComponent<Image>();
        }
        foreach (var field in component.GetType().GetFields().Where(f => f.GetValue(component) == null))
        {
            if (field.FieldType == typeof(GameObject))
            {
                GameObject child = new GameObject(field.Name);
                child.transform.parent = component.transform;
                field.SetValue(component, child);
            }
            else if (typeof(Component).IsAssignableFrom(field.FieldType) && field.FieldType.Namespace?.StartsWith("UnityEngine") == true)
            {
                GameObject child = new GameObject(field.Name);
                child.transform.parent = component.transform;
                Component value = field.FieldType == typeof(Transform) ? child.transform : child.AddComponent(field.FieldType);
                field.SetValue(component, Fill(value));
            }
        }
        return component;
    }

    /// <summary>
    /// Plays one command and returns the screen line after it.
    /// </summary>
    public static string Command(string line)
    {
        string[] words = line.Trim().Split(' ', 2);
        switch (words[0])
        {
            case "wait":
                Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "click":
                if (!Click(words[1]))
                {
                    Console.WriteLine("no active button " + words[1]);
                }
                break;
            case "back":
                Input.PressKey(KeyCode.Escape);
                Engine.Frame(Step);
                break;
            default:
                Console.WriteLine("unknown command " + words[0] + ": use wait S, click NAME or back");
                break;
        }
        return ScreenLine();
    }

    public static void Wait(float seconds)
    {
        for (int i = (int)Math.Round(seconds / Step); i > 0; i--)
        {
            Engine.Frame(Step);
        }
    }

    /// <summary>
    /// Clicks the Button of that name that is active in the hierarchy, then runs one frame.
    /// </summary>
    public static bool Click(string name)
    {
        Button button = Engine.Objects().Where(o => o.name == name && o.activeInHierarchy)
            .Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b != null);
        if (button == null)
        {
            return false;
        }
        button.onClick.Invoke();
        Engine.Frame(Step);
        return true;
    }

    /// <summary>
    /// "screen:", the active panels and dialogs in scene order, " |", then each active Text as
    /// name=text.
    /// </summary>
    public static string ScreenLine()
    {
        List<GameObject> active = Engine.Objects().Where(o => o.activeInHierarchy).ToList();
        IEnumerable<string> shown = active.Where(o => o.transform.parent?.gameObject.name == "Canvas" || dialogs.ContainsKey(o.name)).Select(o => o.name);
        IEnumerable<string> texts = active.Select(o => o.GetComponent<Text>()).Where(t => t != null)
            .Select(t => t.gameObject.name + "=" + t.text?.Replace("\r", "").Replace('\n', ' '));
        return "screen: " + string.Join(" ", shown) + " |" + string.Concat(texts.Select(t => " " + t));
    }
}
