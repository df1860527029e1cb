using System;
using UnityEngine;

/// <summary>
/// Monster model.
/// </summary>
[System.Serializable]
public class MonsterModel : MonoBehaviour
{
    /// <summary>
    /// Start this instance.
    /// </summary>
    public virtual void Start()
    {
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    public virtual void Update()
    {
    }

    /// <summary>
    /// Main this instance.
    /// </summary>
    public virtual void Main()
    {
    }
}
