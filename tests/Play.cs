using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the host's scenes in this process through its commands, one engine for all tests, and keeps
/// what the stand-ins print.
/// </summary>
public abstract class Play : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter printed = new StringWriter();

    static Play()
    {
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        Scenes.Register();
    }

    protected Play()
    {
        Console.SetOut(printed);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    /// <summary>
    /// What the stand-ins printed since the last call.
    /// </summary>
    protected string Printed()
    {
        string text = printed.ToString();
        printed.GetStringBuilder().Clear();
        return text;
    }

    /// <summary>
    /// Runs the commands and returns the screen line after the last.
    /// </summary>
    protected static string Run(params string[] commands)
    {
        string shown = null;
        foreach (string command in commands)
        {
            shown = Program.Command(command);
        }
        return shown;
    }

    protected static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    /// <summary>
    /// Loads Menu with levels up to this one saved as unlocked.
    /// </summary>
    protected static void Menu(int unlocked)
    {
        PlayerPrefs.SetInt("LevelSaved", unlocked);
        Engine.Load("Menu");
    }

    /// <summary>
    /// Opens the level from the level select and waits out its countdown.
    /// </summary>
    protected static void Level(int number, int unlocked)
    {
        Menu(unlocked);
        Run("tap play", "tap " + number, "wait 4");
    }

    /// <summary>
    /// Starts the built host as a user does, in the given working directory, and returns its output.
    /// </summary>
    protected static string Host(string directory, string input)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", typeof(Program).Assembly.Location);
        start.WorkingDirectory = directory;
        start.RedirectStandardInput = true;
        start.RedirectStandardOutput = true;
        start.RedirectStandardError = true;
        using (Process host = Process.Start(start))
        {
            host.ErrorDataReceived += (sender, e) => { };
            host.BeginErrorReadLine();
            host.StandardInput.Write(input);
            host.StandardInput.Close();
            string output = host.StandardOutput.ReadToEnd();
            host.WaitForExit();
            return output;
        }
    }
}
