/*
 * Declares a component with no members, so attaching it adds no behaviour.
 */
using UnityEngine;

[System.Serializable]

public class scrollRectScript : MonoBehaviour
{
}
