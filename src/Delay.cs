/*
 * Makes the object lag behind mouse movement. Each frame the offset is opposite to the mouse,
 * clamped to ±maxAmount per axis. The local position eases toward that offset from the rest
 * position saved in Start.
 */
using UnityEngine;

[System.Serializable]
public class Delay : MonoBehaviour {

	public float amount = 0.02f;
	public float maxAmount = 0.03f;
	public float smooth = 3.0f;
	private Vector3 def;
	// Use this for initialization
	public virtual void Start () {
		def = transform.localPosition;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		float factorX = -Input.GetAxis("Mouse X") * amount;
		float factorY = -Input.GetAxis("Mouse Y") * amount;
		if (!(factorX <= maxAmount)) { factorX = maxAmount; }
		if (!(factorX >= -maxAmount))
			{
				factorX = -maxAmount;
			}
		if (!(factorY <= maxAmount))
			{
				factorY = maxAmount;
			}
		if (!(factorY >= -maxAmount))
			{
				factorY = -maxAmount;
			}
		
		Vector3 final = new Vector3(def.x + factorX, def.y + factorY, def.z);
		// The eased step is a fraction of the remaining gap: at 60 fps with smooth 3, it closes
		// about 5% per frame.
		transform.localPosition = Vector3.Lerp(transform.localPosition, final, Time.deltaTime * smooth);
	}
}
