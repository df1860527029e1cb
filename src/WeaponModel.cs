using UnityEngine;

/// <summary>
/// Weapon model.
/// </summary>
[System.Serializable]
public class WeaponModel : MonoBehaviour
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
