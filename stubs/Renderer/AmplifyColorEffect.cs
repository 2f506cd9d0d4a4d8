// Stand-in for Amplify Color's AmplifyColorEffect, the colour-grading image effect on "Camera".
// mainScript finds it by the name "AmplifyColorEffect" (GetComponent(string)) and switches it on
// in the office scenes. Nothing is graded.
using UnityEngine;

public class AmplifyColorEffect : MonoBehaviour
{
}
