/*
 * Night vision goggles that only work after Igotpnv sets abble. The NightVision button then
 * switches a light and five camera effects on this object together. DropNightvision turns them off
 * and throws a pnvDrop copy forward. Main caches those components and must run before either
 * switch method is called.
 */
using UnityEngine;

[System.Serializable]
public class Night_vision : MonoBehaviour {
	
	public GameObject dropPosition;
	public Rigidbody pnvDrop;
	public AudioClip dropSound;
	public bool abble = false;
	public bool is_on = true;
	public AudioClip SwitchOn;
	public AudioClip SwitchOff;
	private Light lamp;
	private ContrastStretchEffect contrast;
	private NoiseEffect noise;
	private GrayscaleEffect color_fill;
	private Vignetting vignetting;
	private Fisheye fisheye;
	
	public virtual void nv_off () {
		audio.PlayOneShot(SwitchOff);
		lamp.enabled = false;
		contrast.enabled = false;
		noise.enabled = false;
		color_fill.enabled = false;
		vignetting.enabled = false;
		fisheye.enabled = false;
	}
	
	public virtual void TurnNightVisionOn() {
		audio.PlayOneShot(SwitchOn);
		lamp.enabled = true;
		contrast.enabled = true;
		noise.enabled = true;
		color_fill.enabled = true;
		vignetting.enabled = true;
		fisheye.enabled = true;
	}
	
	public virtual void Update() {
		bool t = true;
		// GetButtonUp fires once per release, so one press flips is_on exactly once.
		if (Input.GetButtonUp("NightVision") && abble == t) { if (is_on) { nv_off(); is_on = false; } else { TurnNightVisionOn(); is_on = true; } }
		
		if (Input.GetButtonUp("DropNightvision") && abble == t) { DropNight(); }
	}
	
	public virtual void Igotpnv  () { abble = true; }
	
	/// <summary>
	/// After a drop, abble stays false until Igotpnv is received again, so neither key does
	/// anything.
	/// </summary>
	public virtual void DropNight () {
		audio.PlayOneShot(dropSound);
		nv_off();
		is_on = false;
		abble = false;
		Rigidbody rocketInstance =  Instantiate(pnvDrop, dropPosition.transform.position, dropPosition.transform.rotation) as Rigidbody;
		
		// The throw is 8 units per second along this object's forward axis, turned into world
		// space.
		rocketInstance.velocity = transform.TransformDirection(new Vector3(0, 0, 8));
	}
	
	public virtual void  Main (){
		lamp = this.gameObject.GetComponent(typeof(Light)) as Light;
		contrast = this.gameObject.GetComponent(typeof(ContrastStretchEffect)) as ContrastStretchEffect;
		noise = this.gameObject.GetComponent(typeof(NoiseEffect)) as NoiseEffect;
		color_fill = this.gameObject.GetComponent(typeof(GrayscaleEffect)) as GrayscaleEffect;
		vignetting = this.gameObject.GetComponent(typeof(Vignetting)) as Vignetting;
		fisheye = this.gameObject.GetComponent(typeof(Fisheye)) as Fisheye;
	}
}
