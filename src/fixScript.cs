/*
 * At Start, when fixCubeShadow is set, switches off shadow casting and shadow receiving on the
 * renderer of every object named exactly "Cube" in this hierarchy.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Rendering;
using UnityScript.Lang;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class fixScript : MonoBehaviour
{
	public bool fixCubeShadow;
	
	public virtual void Start()
	{
		if ((fixCubeShadow == true) == true)
		{
			FixCubesNoShadow();
		}
	}
	
	public virtual void FixCubesNoShadow()
	{
		// The result includes this object's own Transform and, by default, skips inactive
		// children.
		Component[] array = gameObject.GetComponentsInChildren(typeof(Transform));
		for (int i = 0; i < array.Length; i++)
		{
			if ((!RuntimeServices.EqualityOperator(((Transform) array[i]).gameObject.name, "Cube")) == true)
			{
				continue;
			}
			MeshRenderer meshRenderer = (MeshRenderer) ((Transform) array[i]).GetComponent(typeof(MeshRenderer));
			((Renderer) meshRenderer).shadowCastingMode = ShadowCastingMode.Off;
			((Renderer) meshRenderer).receiveShadows = Extensions.op_Implicit(ShadowCastingMode.Off);
		}
	}
	

	public virtual void Main()
	{
	}
}
