// The start: does Unity's part. It builds the main menu scene, calls Start, then runs a frame for
// each typed line: "Object Method" clicks that button, a single word is the key released.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the main-menu scene by hand and starts every object once. It then treats each input line
/// as one frame: set the released key, maybe invoke a button method, update every object and print
/// a status line.
/// </summary>
public static class Program
{
    public static void Main()
    {
        new GameObject("GameStateManager").AddComponent<GameStateManager>();
        Text highscore = new GameObject("highscore").AddComponent<Text>();
        new GameObject("MusicManager").AddComponent<AudioSource>();
        Animator tutorial = new GameObject("PanelTutorial").AddComponent<Animator>();
        GameObject soundButton = new GameObject("SoundButton");
        soundButton.tag = "MMUI";
        GameObject menu = new GameObject("MainMenu");
        MainMenu mainMenu = menu.AddComponent<MainMenu>();
        mainMenu.soundOn = soundButton.AddComponent<Image>();
        mainMenu.sfxToggle.Add(new Sprite { name = "on" });
        mainMenu.sfxToggle.Add(new Sprite { name = "muted" });
        menu.AddComponent<ReturnMain>();
        new GameObject("EndMenu").AddComponent<EndMenu>();
        // The array is taken once here, so Start and Update reach only objects made above. An
        // object later removed by Destroy still gets Update.
        GameObject[] objects = GameObject.scene.ToArray();
        Array.ForEach(objects, o => o.SendMessage("Start"));
        // The loop starts on an empty line, so one frame with no click and no key runs before any
        // input; a null from ReadLine ends it.
        for (string line = ""; line != null; line = Console.ReadLine())
        {
            string[] words = line.Split(' ');
            GameObject clicked = GameObject.Find(words[0]);
            // The whole line must equal a key name, so "Escape" sets that key for this frame
            // alone, while an unknown word like "Space" gives None.
            Input.released = Enum.IsDefined(typeof(KeyCode), line) ? Enum.Parse<KeyCode>(line) : KeyCode.None;
            if (words.Length == 2 && clicked != null)
            {
                clicked.SendMessage(words[1]);
            }
            Array.ForEach(objects, o => o.SendMessage("Update"));
            Console.WriteLine("best " + highscore.text + ", sound " + mainMenu.soundOn.sprite.name + " " + AudioListener.volume
                + ", tutorial " + tutorial.GetBool("TutoShow") + ", buttons " + soundButton.activeSelf);
        }
    }
}
