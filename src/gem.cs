using System;
using UnityEngine;

/// <summary>
/// Gem.
/// </summary>
[System.Serializable]
public class gem : MonoBehaviour
{
    public gemModel model;

    /// <summary>
    /// Init the specified gemType.
    /// </summary>
    /// <param name="gemType">Gem type.</param>
    public virtual void init(int gemType)
    {
        GameObject go = GameObject.CreatePrimitive(PrimitiveType.Cube);
        // Parented after creation, so localPosition is reset to sit on this object.
        model = go.AddComponent("gemModel") as gemModel;
        // Set before Start, so the model's Update sees the type from its first frame.
        model.gemType = gemType;
        // set the graphics
        model.transform.parent = transform;
        model.transform.localPosition = new Vector3(0, 0, 0);
        model.name = "Gem Model";
        // Texture name follows the type, e.g. type 2 loads Textures/gem2; a missing file leaves no
        // texture.
        model.renderer.material.mainTexture = (Texture2D)Resources.Load("Textures/gem" + gemType, typeof(Texture2D));
        model.renderer.material.color = new Color(1, 1, 1);
        model.renderer.material.shader = Shader.Find("Transparent/Diffuse");
    }

    /// <summary>
    /// Main this instance.
    /// </summary>
    public virtual void Main()
    {
    }
}
