/*
 * Runs the built host as a child process for each case, in a fresh temporary folder that holds its
 * saved-score file, and checks both what it printed and what that file holds afterward. The last
 * test instead adds components in this process against the stub's static scene.
 */
using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
    // A row a job: the host runs in a new folder holding the saved score, if any; its output holds
    // the expected parts in order.
    [Theory]
    [InlineData(null, "0", "", "best 0, sound on 1, tutorial False, buttons True")]
    [InlineData("42", "42", "", "best 42,")]
    [InlineData(null, "0", "MainMenu LoadLevel\nMainMenu LoadMainMenu", "Play MusicManager\nLoadLevel 1\n", "Play MusicManager\nLoadLevel MainMenu\n")]
    [InlineData(null, "0", "MainMenu MuteSound\nMainMenu MuteSound", "sound muted 0,", "sound on 1,")]
    [InlineData(null, "0", "MainMenu Tutorial\nMainMenu Tutorial", "tutorial True, buttons False", "tutorial False, buttons True")]
    [InlineData(null, "0", "MainMenu RateUs\nMainMenu Privacy\nMainMenu MoreGames", "OpenURL market://details?id=com.example.FruitBladeCut\n", "OpenURL https://studio.example/privacy\n", "Play MusicManager\nOpenURL https://studio.example\n")]
    [InlineData(null, "0", "EndMenu LoadMain\nEndMenu Restart\nEndMenu RateUs", "LoadLevel MainMenu\n", "LoadLevel Level1\n", "FruitBladeCut\n")]
    [InlineData("42", "0", "MainMenu DeleteSave", "best 42,", "Play MusicManager\nbest 0,")]
    [InlineData("42", "42", "Space\nEscape\nMainMenu DeleteSave", "True\nbest 42", "True\nQuit")]
    public void Job(string saved, string stored, string lines, params string[] expected)
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        if (saved != null)
        {
            File.WriteAllText(Path.Combine(folder, "BestScore"), saved);
        }
        // The working folder is where the stub's PlayerPrefs reads and writes its key files, so no
        // two cases share a score.
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Host.dll"));
        start.WorkingDirectory = folder;
        start.RedirectStandardInput = start.RedirectStandardOutput = true;
        Process host = Process.Start(start);
        host.StandardInput.WriteLine(lines);
        // Closing input makes the host's ReadLine return null and ends its loop once every written
        // line has been read.
        host.StandardInput.Close();
        string output = host.StandardOutput.ReadToEnd();
        host.WaitForExit();
        Assert.Equal(0, host.ExitCode);
        int at = 0;
        foreach (string part in expected)
        {
            // Searching from the end of the last match enforces order, so text repeated across
            // parts, like "Play MusicManager" in the LoadLevel case, must appear that many times.
            at = output.IndexOf(part, at);
            Assert.True(at >= 0, output);
            at += part.Length;
        }
        // ReadAllText throws when no BestScore file exists, which also fails the case.
        Assert.Equal(stored, File.ReadAllText(Path.Combine(folder, "BestScore")));
    }

    // A scene reload makes a second GameStateManager: it destroys its own object and the first stays.
    [Fact]
    public void SecondGameStateManagerDestroysItself()
    {
        GameStateManager first = new GameObject("first").AddComponent<GameStateManager>();
        new GameObject("second").AddComponent<GameStateManager>();
        // This holds only because the stub's Destroy removes the object from the scene at once.
        Assert.Null(GameObject.Find("second"));
        Assert.Same(first, GameStateManager.Instance);
    }
}
