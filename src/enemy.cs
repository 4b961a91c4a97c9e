using UnityEngine;
using UnityEngine.AI;
public class enemy : MonoBehaviour
{
    public GameObject player;
    public NavMeshAgent  agent;
    public float distance;
	// Use this for initialization
	void Start ()
    {
        // Relies on the player object being named exactly "player" in the scene.
        player = GameObject.Find("player");
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Throws if no object named "player" exists, because Start left player null.
        distance = Vector3.Distance(this.player.transform.position,this.agent.transform.position);
        // Enemies farther than 200 units keep their last destination and do not chase.
        if(distance<200)
        {
            agent.SetDestination(player.transform.position);
        }
	}
}
