// Stand-in for the Unity Standard Assets that the game's scripts switch: the character controller
// scripts (CharacterMotor, FPSInputController) and the camera image effects. Unity does not run here and
// nothing is rendered: each is a behaviour that keeps the fields the scripts set.
using UnityEngine;

public class CharacterMotor : MonoBehaviour { }
public class FPSInputController : MonoBehaviour { }
public class ContrastStretchEffect : MonoBehaviour { }
public class NoiseEffect : MonoBehaviour { }
public class GrayscaleEffect : MonoBehaviour { }
public class Fisheye : MonoBehaviour { }

public class Vignetting : MonoBehaviour
{
    public float blur;
}

public class MotionBlur : MonoBehaviour
{
    public float blurAmount;
}

public class ScreenOverlay : MonoBehaviour
{
    public Texture2D texture;
}
