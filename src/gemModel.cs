/*
 * Animates a gem according to its gemType, driven by a clock that Start resets and each frame
 * advances. Type 1 spins about z once per second, type 2 bobs, type 3 pulses its x and y scale,
 * and type 4 pulses its colour. Any other value stays still.
 */
using System;
using UnityEngine;

/// <summary>
/// Gem model.
/// </summary>
[System.Serializable]
public class gemModel : MonoBehaviour
{
    public int gemType;

    public float clock;

    /// <summary>
    /// Start this instance.
    /// </summary>
    public virtual void Start()
    {
        clock = 0;
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    public virtual void Update()
    {
        clock += Time.deltaTime;
        if (gemType == 1)
        {
            transform.eulerAngles = new Vector3(0f, 0f, 360f * clock);
        }

        if (gemType == 2)
        {
            transform.localPosition = new Vector3(0f, 0.2f * Mathf.Sin(5 * clock), 0f);
        }

        if (gemType == 3)
        {
            transform.localScale = new Vector3(1 + 0.5f * Mathf.Sin(3 * clock), 1 + 0.5f * Mathf.Sin(3 * clock), 1f);
        }

        if (gemType == 4)
        {
            // Each channel ranges from 0.5 to 1.5, with a period of 2π/8, which is about 0.79 s.
            renderer.material.color = new Color(1 + 0.5f * Mathf.Sin(8 * clock), 1 + 0.5f * Mathf.Sin(8 * clock), 1 + 0.5f * Mathf.Sin(8 * clock));
        }
    }

    /// <summary>
    /// Main this instance.
    /// </summary>
    public virtual void Main()
    {
    }
}
