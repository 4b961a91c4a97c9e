/*
 * When a bullet touches an object named enemy, it plays a sound, destroys that enemy, and removes
 * itself one second later.
 */
using UnityEngine;

public class shooting : MonoBehaviour
{
    public AudioClip sound1;
    public void OnTriggerEnter (Collider other)
    {
        if (other.name == "enemy")
        {
            this.GetComponent<AudioSource>().PlayOneShot(sound1);
            Destroy(other.gameObject);
            Destroy(this.gameObject,1.0f);
        }
    }
    void Start ()
    {
        
    }
    
    void Update ()
    {
        
    }
}
