using UnityEngine;
public class cameraX : MonoBehaviour
{
    public float speed = 2.0f;
private float mouseX;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // GetAxis gives the mouse movement this frame, so rotation tracks mouse speed and not
        // frame rate.
        mouseX = Input.GetAxis("Mouse X")*speed;
        Vector3 v = this.transform.eulerAngles;
        v.y+=mouseX;
        this.transform.eulerAngles = v;
	}
}
