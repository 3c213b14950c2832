/*
 * Holds one wheel's collider, graphic and axle transforms, steering, drive and handbrake flags,
 * and stored original rotations.
 */
using UnityEngine;

[System.Serializable]
public class WheelSet {
  public float wheelrotation;
  public WheelCollider wCollider;
  public Transform wheelgraphic;
  public Transform wheelaxle;
  public int lastSkidMark = -1;
  public bool steered;
  public bool powered;
  public bool handbraked;
  public Quaternion originalRotation;
  public Quaternion originalBrakeRotation;
}
