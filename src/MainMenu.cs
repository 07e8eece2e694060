/*
 * Drives the main menu: Start looks up scene objects by name and tag and shows the saved best
 * score, button handlers flip the muted and showTuto flags or change scenes, and Update applies
 * both flags every frame to the sound icon, global volume, tutorial animator and tagged UI.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class MainMenu : MonoBehaviour {
    public AudioSource buttonSound;
    private bool muted;
    public Image soundOn;
    private bool showTuto;
    public Animator animator;
    public GameObject[] UI;
    public Text highscoreText;

    public List<Sprite> sfxToggle = new List<Sprite>();

    // Use this for initialization
    void Start () {
       
        // Start overwrites the inspector fields, so objects named highscore, MusicManager and
        // PanelTutorial must exist or these lookups fail with a null reference.
        highscoreText = GameObject.Find("highscore").GetComponent<Text>();
        highscoreText.text = PlayerPrefs.GetInt("BestScore").ToString();
        // Only active objects are returned, so anything tagged MMUI but hidden at Start is never
        // shown again by Update.
        UI = GameObject.FindGameObjectsWithTag("MMUI");
        buttonSound = GameObject.Find("MusicManager").GetComponent<AudioSource>();
        animator = GameObject.Find("PanelTutorial").GetComponent<Animator>();
        muted = false;
      
    }

	// Update is called once per frame
	void Update () {
	
        if(muted)
        {
            // sfxToggle needs two sprites: index 0 for sound on, index 1 for muted.
            soundOn.sprite = sfxToggle[1];
            AudioListener.volume = 0;
        
        }
        else
        {
            soundOn.sprite = sfxToggle[0];
            AudioListener.volume = 1;
        }
         if(showTuto)
        {
            animator.SetBool("TutoShow", true);
            foreach (GameObject UIR in UI)
            {
                UIR.SetActive(false);
            }
            
        }
        else
        {
            animator.SetBool("TutoShow", false);
            foreach (GameObject UIR in UI)
            {
                UIR.SetActive(true);
            }
        }

    }
    public void LoadLevel()
    {
        buttonSound.Play();

        Application.LoadLevel(1);

    }
    public void LoadMainMenu()
    {
        buttonSound.Play();
        Application.LoadLevel("MainMenu");
    }
    public void MoreGames()
    {
        buttonSound.Play();
        Application.OpenURL("https://studio.example");
    }
    public void RateUs()
    {
        Application.OpenURL("market://details?id=com.example.FruitBladeCut");
    }
    public void Privacy()
    {
        Application.OpenURL("https://studio.example/privacy");
    }
    public void MuteSound()
    {
        buttonSound.Play();

        // Update applies the new volume and icon on the next frame.
        muted = !muted;
    }
    public void Tutorial()
    {
        buttonSound.Play();

        showTuto = !showTuto;
    }
    public void DeleteSave()
    {
        buttonSound.Play();
        GameStateManager.Instance.HighScore = 0;
        GameStateManager.Instance.Save();
        // Re-reads PlayerPrefs so the label shows the stored 0.
        highscoreText.text = PlayerPrefs.GetInt("BestScore").ToString();
    }
}
