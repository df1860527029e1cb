using UnityEngine;

/// <summary>
/// Character, the hero.
/// </summary>
[System.Serializable]
public class Character : MonoBehaviour
{
    public CharacterModel model;

    public Weapon weapon;

    /// <summary>
    /// Init this instance.
    /// </summary>
    public virtual void init()
    {
        GameObject go = GameObject.CreatePrimitive(PrimitiveType.Cube);
        model = go.AddComponent("CharacterModel") as CharacterModel;
        model.transform.parent = transform;
        model.transform.localPosition = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// Sets the weapon.
    /// </summary>
    /// <param name="w">W.</param>
    public virtual void setWeapon(Weapon w)
    {
        weapon = w;
    }
}
