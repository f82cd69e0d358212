/*
 * Turns a chest hit into a Damage message on the assigned zombie1 object.
 */
using UnityEngine;

[System.Serializable]
public class zombiechest : MonoBehaviour {
  public GameObject zombie1;
  
  public zombiechest() {
  }
  
  public virtual void Start() {
  }
  
  public virtual void Update() {
  }
  
  /// <summary>
  /// zombie1 must be assigned in the Inspector, or this call throws.
  /// </summary>
  public virtual void chestDamage() => 
    zombie1.SendMessageUpwards("Damage");

  public virtual void Main() {
  }
}
