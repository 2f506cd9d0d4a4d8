using UnityEngine;

/// <summary>
/// List entry for a hardware picker. Only the field for its own category is set. The others stay
/// -1.
/// </summary>
[System.Serializable]
public class itemHardware : MonoBehaviour
{
		/// <summary>
		/// -1 means unset.
		/// </summary>
		public int chip = -1;
		public int speicher = -1;
		public int controller = -1;
		public int medium = -1;
		public int design = -1;
}
