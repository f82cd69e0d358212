/*
 * Turns a head hit into a HeadShot message on the assigned zombie1 object.
 */
using UnityEngine;
[System.Serializable]
public class zombiehead : MonoBehaviour {
  
  public GameObject zombie1;
  
  public zombiehead() {
  }
  
  public virtual void Start() {
  }

  public virtual void Update() {
  }

  /// <summary>
  /// The message reaches scripts on zombie1 and on each of its parent objects.
  /// </summary>
  public virtual void Headshotz() =>
    zombie1.SendMessageUpwards("HeadShot");

  public virtual void Main() {
  }
}
