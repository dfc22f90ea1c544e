using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from fresh state (no saved progress, a new GameManager and Retry_Manager, the main menu just
/// loaded) and plays through the host's commands, as a player would.
/// </summary>
public abstract class Game
{
    protected readonly StringWriter log = new StringWriter();

    protected Game()
    {
        EngineHost.Reset();
        EngineHost.Output = log;
        GameManager.Instance = new GameManager();
        Retry_Manager.Instance = new Retry_Manager();
        LoadingScene.SceneNumber = 0;
        Host.Start();
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands) Host.Do(command);
    }

    protected static GameObject Find(string name) => Host.Find(name);

    protected static T Get<T>(string name) => Host.Find(name).GetComponent<T>();

    protected static string Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;

    /// <summary>From the main menu to the level selection.</summary>
    protected static void ToLevels() => Do("click play", "wait 0.1");

    /// <summary>Opens the given number of levels, then goes to the level selection.</summary>
    protected static void ToLevels(int opened)
    {
        Preferences.SetLevelOpenerNumber(opened);
        ToLevels();
    }

    /// <summary>Picks a level and plays it: the kitchen is loaded.</summary>
    protected static void ToKitchen(int level)
    {
        ToLevels(level);
        Do("click level_" + level, "click play_" + level, "wait 0.1");
    }
}
