using UnityEngine;

public class rotateCoin : MonoBehaviour
{
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Scaling by deltaTime keeps the spin at 77 degrees per second whatever the frame rate.
        this.transform.Rotate(0,77*Time.deltaTime,0);
	}
}
