using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new run of the game: an empty prefs file, the host's main scene loaded,
/// and what the stand-ins print caught in output.
/// </summary>
public abstract class Play : IDisposable
{
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter output = new StringWriter();

    protected Play()
    {
        PlayerPrefs.path = Path.GetTempFileName();
        Console.SetOut(output);
        Restart();
    }

    /// <summary>
    /// The game starts again, as a new process with the same prefs file.
    /// </summary>
    protected static void Restart()
    {
        Time.timeScale = 1;
        gameController.currentMode = GameMode.menu;
        Host.LoadScene();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(PlayerPrefs.path);
    }

    protected static gameController Game => gameController.instance;
    protected static choseLevelPanel Chose => UIController.instance.choselevel;
    protected static gamePanel Gm => UIController.instance.gm;

    /// <summary>
    /// Clicks the active button of that name, as the host's click command does; returns the screen.
    /// </summary>
    protected static string Tap(string name)
    {
        Assert.True(Host.Click(name), name);
        return Host.ScreenLine();
    }

    /// <summary>
    /// A new run with that balance and the level before index passed, where the player picks
    /// level index in level select.
    /// </summary>
    protected static string Enter(int index, int coins)
    {
        PlayerPrefs.SetInt(memoryMessage.COIN, coins);
        PlayerPrefs.SetInt(memoryMessage.LEVEL + (index - 1), 1);
        Restart();
        Host.Wait(3.1f);
        Tap("btnPlay");
        return Tap("btnLevel" + (index + 1));
    }

    /// <summary>
    /// Shows GamePanel with level index in play, as level select leaves it; the level's objects
    /// go under the returned root, and Load puts it in the scene.
    /// </summary>
    protected static GameObject Level(int index)
    {
        Game.level = index;
        gameController.currentMode = GameMode.game;
        UIController.instance.GamePanel.SetActive(true);
        return Game.levelPre = new GameObject("Level" + (index + 1));
    }

    protected static void Load(GameObject level) => level.transform.parent = UIController.instance.level.transform;
    protected static T Add<T>(GameObject parent, string name) where T : Component, new() => Host.Fill(Host.Add<T>(parent, name));
    protected static void Click(Button button)
    {
        button.onClick.Invoke();
        Host.Wait(Host.Step);
    }

    protected static Transform At(float x, float y)
    {
        Transform point = new GameObject("at").transform;
        point.position = new Vector3(x, y);
        return point;
    }

    /// <summary>
    /// Sends the trigger message that physics would send to zone for other, tagged tag.
    /// </summary>
    protected static void Trigger(string message, Component zone, Component other, string tag)
    {
        other.tag = tag;
        zone.gameObject.SendMessage("OnTrigger" + message + "2D", other.GetComponent<Collider2D>() ?? other.gameObject.AddComponent<Collider2D>());
    }

    protected static void PointerEnter(object target) => ((IPointerEnterHandler)target).OnPointerEnter(new PointerEventData());
    protected static void Down(object target) => ((IPointerDownHandler)target).OnPointerDown(new PointerEventData());
    protected static void Up(object target) => ((IPointerUpHandler)target).OnPointerUp(new PointerEventData());
}
