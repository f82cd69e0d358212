/*
 * Cross-fades into ewalk over one second, then sets it to loop every frame.
 */
using UnityEngine;
public class scene1scr : MonoBehaviour {

	void Start () {
		animation.CrossFade("ewalk",1);
		}
	void Update () {
		animation ["ewalk"].wrapMode = WrapMode.Loop;
		}	
}
