/*
 * While playerLive is true, Update adds each frame's time to timer and starts the init coroutine
 * every five seconds. Each run picks one of the five init transforms at random and instantiates
 * Zombie1 there with this object's rotation. The spawned flag is shared by all runs and stays set
 * for five seconds after a spawn. Life clears playerLive, which stops new runs, but coroutines
 * already started still finish their wait.
 */
using UnityEngine;
using System.Collections;

public class InitZombies : MonoBehaviour {

    public Transform init1;
    public Transform init2;
    public Transform init3;
    public Transform init4;
    public Transform init5;
    int counter;
    bool spawned;
    public GameObject Zombie1;
    float timer;

    public bool playerLive = true;
    void Start()
    {
        spawned = false;
        timer = 0;
    }

    void Update()
    {
        if (playerLive)
        {
            timer += Time.deltaTime;
            if (timer >= 5)
            {
                StartCoroutine(init());
                // Resetting to zero rather than subtracting five drops any overshoot, so intervals
                // drift slightly past five seconds.
                timer = 0;
            }
        }
    }

    public IEnumerator init()
    {

        // spawned blocks a second spawn until this call's five-second wait ends.
        if (spawned == false)
        {
            // The integer overload of Random.Range excludes its maximum, so rand is 0 to 4, one
            // value per init transform.
            int rand = Random.Range(0, 5);
            if (rand == 0)
            {
                Instantiate(Zombie1, init1.position, transform.rotation);
                spawned = true;
            }
            else if (rand == 1)
            {
                Instantiate(Zombie1, init2.position, transform.rotation);
                spawned = true;
            }
            else if (rand == 2)
            {
                Instantiate(Zombie1, init3.position, transform.rotation);
                spawned = true;
            }
            else if (rand == 3)
            {
                Instantiate(Zombie1, init4.position, transform.rotation);
                spawned = true;
            }
            else if (rand == 4)
            {
                Instantiate(Zombie1, init5.position, transform.rotation);
                spawned = true;
            }
        }
        yield return new WaitForSeconds(5);
        spawned = false;
    }

    public void Life()
    {
        playerLive = false;
    }
}
