/*
 * Each frame, pressing Escape loads the scene named scenestart.
 */
using UnityEngine;
public class PressBack : MonoBehaviour {

	void Start () {

	}
	
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			Application.LoadLevel("scenestart");
        }
    }
}
