/*
 * Shows the best and latest round scores that movePlayer saved in PlayerPrefs, and reloads the
 * game scene from tryagain.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class finish : MonoBehaviour
{
    public Text bestScore;
    public Text yourScore;
	// Use this for initialization
	void Start ()
    {
       int bestCoin = PlayerPrefs.GetInt("best");
       int yourCoin = PlayerPrefs.GetInt("points");
       bestScore.text = "best score: "+bestCoin;
       yourScore.text = "your score: "+yourCoin;
	}
    public void tryagain ()
    {
        SceneManager.LoadScene ("game");
    }
    
	// Update is called once per frame
	void Update ()
    {
         // movePlayer hides the cursor every frame, so it is shown again here.
         Cursor.visible=true;
	}
}
