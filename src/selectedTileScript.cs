/*
 * A component with no behaviour: every method body is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class selectedTileScript : MonoBehaviour
{
    public selectedTileScript()
    {

    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
