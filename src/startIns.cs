using UnityEngine;
using UnityEngine.SceneManagement;
public class startIns : MonoBehaviour
{
     public void btnIngClick()
    {
        // Loads the scene named "ins"; it must be listed in the build settings.
        SceneManager.LoadScene ("ins");
    }
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
