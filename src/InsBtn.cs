/*
 * Button handler that loads the scene named start when btnStartClick is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class InsBtn : MonoBehaviour
{
    public void btnStartClick()
    {
        SceneManager.LoadScene ("start");
    }
    void Start()
    {
       
    }


    void Update()
    {
               
    }
}
