using UnityEngine;

public class shootin : MonoBehaviour {
    public Animator anim;
public void elce()
    {
        // Fired 1.45 seconds after a frame with no click, so the animator receives it repeatedly.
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
        else
        {
            // Every frame without a click schedules another delayed trigger.
            Invoke("elce",1.45f);
        }
        
        
	}
}
