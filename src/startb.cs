/*
 * Button handler that loads the game scene, where movePlayer runs a round.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class startb : MonoBehaviour
{
    public void btnStartClick()
    {
        SceneManager.LoadScene ("game");
    }
    void Start ()
    {
        
    }
    
    void Update ()
    {
        
    }
}
