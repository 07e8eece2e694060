using UnityEngine;

public class GameStateManager : MonoBehaviour {
    // Singleton design pattern
    // There will always be one and only one instance of this class during runtime
    // Instance can be obtained from all over the program as it's a static variable
    private static GameStateManager instance;
    public static GameStateManager Instance
    {
        get
        {
            return instance;
        }
    }
    // Other variables
    public int HighScore;

    // Unity functions
    private void Awake()
    {
        // A duplicate created when a scene reloads destroys itself, so the first instance keeps
        // its in-memory score.
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }

        instance = this;
        DontDestroyOnLoad(this.gameObject);
        
    
        // On first run the key is written with the default score of 0, so later reads always find
        // it.
        if(PlayerPrefs.HasKey("BestScore"))
        {
            Load();
        }
        else
        {
            Save();
        }
    }
    void Start () {
	
	}

	
	void Update () {
	
	}
    public void Save()
    {
        PlayerPrefs.SetInt("BestScore", HighScore);
    }
    public void Load()
    {
       // Only copies the stored value into memory; Save must be called after raising HighScore.
       HighScore = PlayerPrefs.GetInt("BestScore");
    }
}
