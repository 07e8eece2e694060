/*
 * Button handlers that load the main menu or first level, or open a store page.
 */
using UnityEngine;

public class EndMenu : MonoBehaviour {

    public void LoadMain()
    {
        Application.LoadLevel("MainMenu");
    }
   public void Restart()
    {
        Application.LoadLevel("Level1");
    }
    public void RateUs()
    {
        Application.OpenURL("market://details?id=com.example.FruitBladeCut");
    }
}
