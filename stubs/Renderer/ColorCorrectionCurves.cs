// Stand-in for the standard assets' ColorCorrectionCurves image effect on "CameraOutline".
// buildObjectScript finds it by the name "ColorCorrectionCurves" (GetComponent(string)) and only
// switches it on and off. In the global namespace so that the name lookup finds it whether it
// compares the short or the full type name.
using UnityEngine;

public class ColorCorrectionCurves : MonoBehaviour
{
}
