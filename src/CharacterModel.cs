using UnityEngine;

/// <summary>
/// Character model.
/// </summary>
[System.Serializable]
public class CharacterModel : MonoBehaviour
{
}
