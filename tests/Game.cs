using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens the game as examples/Play does, Loading first so that the ad manager is there, and types
/// the player's commands. What the game prints (scenes, links, ads) is kept in printed.
/// </summary>
public abstract class Game
{
    protected readonly StringWriter printed = new StringWriter();

    protected void Open(string scene, params string[] commands)
    {
        Console.SetOut(printed);
        Host.Reset();
        Scenes.Register();
        Host.Load("Loading");
        if (scene != "Loading")
            Host.Load(scene);
        Type(commands);
    }

    protected static void Type(params string[] commands)
    {
        foreach (string command in commands)
            Scenes.Command(command);
    }

    protected static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    protected static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    protected static string Colour(string name)
    {
        return GameObject.Find(name).GetComponent<Renderer>().materials[0].mainTexture.name;
    }

    protected int Printed(string line)
    {
        return printed.ToString().Split(Environment.NewLine).Count(l => l == line);
    }
}
