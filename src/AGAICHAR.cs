/*
 * Toggles a crouch state from the left Control key. Update compares the key with isCrouched, so
 * crouch and stand each run once per change rather than every frame. Crouching halves the
 * controller height and lowers the RunAndFootsteps speeds. Standing restores those values, lifts
 * fpvController by half the crouched height, then doubles the height back.
 */
using UnityEngine;

[System.Serializable]
public class AGAICHAR : MonoBehaviour {
	
	public bool isCrouched;
	
	public CharacterController controller;
	public Transform fpvController;
	#region scripts
	
	public RunAndFootsteps agaiVelocidade;
	
	#endregion
	
	// Update is called once per frame
	public virtual void Update () {
		if(Input.GetKey(KeyCode.LeftControl)) {if(!isCrouched) crouch();}
		else if(isCrouched) stand();
	}

	public virtual void crouch () {
		agaiVelocidade.walkAudioTimer = 0.1f;
		agaiVelocidade.walkSpeed = 3;
		agaiVelocidade.runSpeed = 4;
		
		// Halving here and doubling in stand round-trip the height, e.g. 2 → 1 → 2, as long as
		// nothing else changes it meanwhile.
		controller.height = controller.height/2;
		isCrouched = true;
	}
	
	public virtual void stand () {
		agaiVelocidade.walkAudioTimer = 0.4f;
		agaiVelocidade.walkSpeed = 4;
		agaiVelocidade.runSpeed = 6;
		Vector3 position = fpvController.transform.position;
		
		position.y = fpvController.transform.position.y + controller.height/2;
		fpvController.transform.position = position;
		controller.height = controller.height*2;
		isCrouched = false;
	}
}
