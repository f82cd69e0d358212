/*
 * When a collider tagged enemyhand enters this trigger, sends Attacked upward from the Player
 * object.
 */
using UnityEngine;
public class PlayerCapsul : MonoBehaviour {

	public GameObject Player;

	void Start ()
	{

	}

	void Update ()
	{

	}

	void OnTriggerEnter(Collider col)
	{
		if (col.CompareTag ("enemyhand")) 
		{
			Player.SendMessageUpwards("Attacked");
		}
	}
}
