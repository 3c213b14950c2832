// Stand-in for the outside run-and-footsteps script that AGAICHAR slows down when crouching: it holds
// the step sound timer and the walk and run speeds that AGAICHAR sets. No movement is simulated here.
using UnityEngine;

public class RunAndFootsteps : MonoBehaviour
{
    public float walkAudioTimer = 0.4f;
    public float walkSpeed = 4;
    public float runSpeed = 6;
}
