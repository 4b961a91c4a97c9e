using UnityEngine;
public class cameraY : MonoBehaviour
{
    public float speed = 2.0f;
    private float mouseY;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Moving the mouse up lowers the x angle, which tilts the view upward.
        mouseY = Input.GetAxis("Mouse Y")*speed;
        Vector3 v = this.transform.eulerAngles;
        v.x-=mouseY;
        this.transform.eulerAngles = v;
	}
}
