/*
 * Picks up objects tagged PNV entering this trigger: plays PickupSound, sends Igotpnv to
 * receivers, then destroys the picked object.
 */
using UnityEngine;

[System.Serializable]
public class PNV_pickuper : MonoBehaviour {
  RaycastHit hit;
  float rayDistance;
  Vector3 contactPoint;
  public AudioClip PickupSound;

  public virtual void OnTriggerEnter(Collider other) {
    if (other.CompareTag("PNV")) {
      this.audio.PlayOneShot(PickupSound);
      this.SendMessage("Igotpnv");
      // Also reaches this object's children.
      this.BroadcastMessage("Igotpnv");
      Object.Destroy(other.gameObject);
    }
  }
  public virtual void Main() {
  }
}
