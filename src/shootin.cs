using UnityEngine;

public class shootin : MonoBehaviour {
    public Animator anim;
public void elce()
    {
        // Fired 1.45 seconds after a frame with no click.
        anim.SetTrigger("animParam1");
    }
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))
        {
            anim.SetTrigger("animParam");
        }
        else if (!IsInvoking("elce"))
        {
            // Schedules a delayed trigger unless one is waiting.
            Invoke("elce",1.45f);
        }
        
        
	}
}
