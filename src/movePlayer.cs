/*
 * Runs one timed round: a per-second countdown, ten coins scattered at start, keyboard movement
 * and jumping, a shot fired after each click, and collisions with coins and enemies. Both the
 * countdown and an enemy touch call end, which saves the coin count and loads the finish scene.
 * The Animator integer animParam is set to 4 on a jump, 2 with Shift held, 1 while moving, 3 on a
 * click and 0 otherwise. The shootin flag stops the 0 from overwriting the 3 until the delayed
 * shot fires.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.AI;
public class movePlayer : MonoBehaviour
{
    public float gravity = 50.0f;
    public int shotSpeed = 1000;
    public bool shootin;
    public CharacterController controller;
    public float jumpSpeed;
    public GameObject bullet;
    public GameObject nose;
    public Text showTime;
    public Text showCoi;
    public int time= 40;
    public int coiScoreMin =1;
    public int coiScoreMax=11;
    public AudioClip sound1; 
    public Animator anim;
    public GameObject coin;
    public int coi=0;

    private void end()
    {
           // points always gets the latest count, while best is replaced only when beaten, and
           // reads as 0 if never stored.
           PlayerPrefs.SetInt("points",coi);
           int oldCoi = PlayerPrefs.GetInt("best");
           if (coi>oldCoi)
           {
            PlayerPrefs.SetInt("best",coi);
           }
            SceneManager.LoadScene ("finish");
    }
    
    public void timer ()
    {
        // The first call runs at once, so starting from 40 it shows 39, and end runs on the 40th
        // call, 39 seconds in.
        time--;
        showTime.text = ": "+time;
        if (time==0)
        {
            end();
        }
    }
    public void shooting()
    {

        GameObject thsBullet = Instantiate(bullet);
        thsBullet.name = "bullet";
        thsBullet.transform.position = nose.transform.position;
        Rigidbody rb = thsBullet.GetComponent<Rigidbody>();
        // The clone gets a one-off push of shotSpeed along the player's facing, turns to the
        // player's yaw and is removed after 3 seconds.
        rb.AddRelativeForce(this.transform.forward*shotSpeed);
        thsBullet.transform.eulerAngles = new Vector3(0,this.transform.eulerAngles.y,0);
        Destroy(thsBullet,3.0f);
        // Clearing the flag lets Update set animParam back to 0.
        shootin=false;
        this.GetComponent<AudioSource>().PlayOneShot(sound1);
    }
    void Start()
    {
        InvokeRepeating("timer",0,1);
        for (int i = 0; i < 10; i++)
        {
            makeCoin();
        }
    }
    void makeCoin ()
    {
            // Int Range excludes the max, so each coin lands between -50 and 49 on x and z.
            int a = UnityEngine.Random.Range(-50,50);
            int b = UnityEngine.Random.Range(-50,50);
            GameObject newCoin = Instantiate(coin);
            newCoin.name = "coin";
            newCoin.transform.position = new Vector3(a,.7f,b);
    }
    public void OnTriggerEnter (Collider other)
    {
        // makeCoin names clones coin and randomEnemy names them enemy; these name tests depend on
        // that.
        if (other.name == "coin")
        {
            int a = UnityEngine.Random.Range(coiScoreMin,coiScoreMax);
            Destroy(other.gameObject);
            coi++;
            showCoi.text = ": "+coi;

        }
        if (other.name=="enemy")
        {
            end();
        }
    }
    
    
	void Update ()
    {
        Cursor.visible = false;
        // Jump speed is set only on the ground and otherwise falls by gravity each second: from 20
        // with gravity 50 it reaches zero after 0.4 s.
        if (controller.isGrounded)
        {
            if (Input.GetKeyDown(KeyCode.Space))
             {
                jumpSpeed = 20;
                anim.SetInteger("animParam",4);
             }

        } 
        else
        {
            jumpSpeed -= gravity * Time.deltaTime;
        }
        controller.Move(new Vector3(0,jumpSpeed*Time.deltaTime,0));
        // Only one of W, S, A, D acts per frame, in that order. With Shift, W moves 10 units per
        // second, while S, A and D apply both translations, giving 15.
        if (Input.GetKey(KeyCode.W))
        {
             if (Input.GetKey(KeyCode.LeftShift))
                {
                    this.transform.Translate(new Vector3(0,0,10*Time.deltaTime));
                    anim.SetInteger("animParam",2);
                }    
            else  
            {
             this.transform.Translate(new Vector3(0,0,5*Time.deltaTime));
             anim.SetInteger("animParam",1);
            }
            
        }
        else if (Input.GetKey(KeyCode.S))
        {
            this.transform.Translate(new Vector3(0,0,-5*Time.deltaTime));
            anim.SetInteger("animParam",1);
             if (Input.GetKey(KeyCode.LeftShift))
                {
                    this.transform.Translate(new Vector3(0,0,-10*Time.deltaTime));
                    anim.SetInteger("animParam",2);
                }   
            
        }
            else if (Input.GetKey(KeyCode.A))
        {
            this.transform.Translate(new Vector3(-5*Time.deltaTime,0,0));
            anim.SetInteger("animParam",1);
             if (Input.GetKey(KeyCode.LeftShift))
                {
                    this.transform.Translate(new Vector3(-10*Time.deltaTime,0,0));
                    anim.SetInteger("animParam",2);
                }   
         }
            else if (Input.GetKey(KeyCode.D))
        {
            this.transform.Translate(new Vector3(5*Time.deltaTime,0,0));
            anim.SetInteger("animParam",1);
             if (Input.GetKey(KeyCode.LeftShift))
                {
                    this.transform.Translate(new Vector3(10*Time.deltaTime,0,0));
                    anim.SetInteger("animParam",2);
                }   
            
         }
        else if (shootin==false)
        {
            anim.SetInteger("animParam",0);
        }
        if (Input.GetMouseButtonDown(0))
        {
            shootin = true;
            // Each click queues its own shot 1.3 s later.
            Invoke("shooting",1.3f);
            anim.SetInteger("animParam",3);
        }
        
        
	}
}
