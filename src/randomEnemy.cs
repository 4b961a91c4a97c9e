/*
 * Spawns an enemy copy seven units up every five seconds, starting at once.
 */
using UnityEngine;

public class randomEnemy : MonoBehaviour
{
    public GameObject enemy;
    public int min = -50;
    public int max=51;
    public void makeBalls ()
    {
        // Int Range excludes max, so coordinates fall in -50..50.
        int a = Random.Range(min,max);
        int b = Random.Range(min,max);
        GameObject newEnemy = Instantiate(enemy);
        newEnemy.name = "enemy";
        newEnemy.transform.position = new Vector3(a,7f,b);    
    }
    void Start ()
    {
        InvokeRepeating("makeBalls",0,5.0f);
    }
    
    void Update ()
    {
        
    }
}
