// Stand-in for the standard assets' Blur image effect on "Camera": only switched on and off
// (Behaviour.enabled); nothing is blurred.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class Blur : MonoBehaviour
	{
	}
}
