using UnityEngine;

/// <summary>
/// Keeps its object, and what is parented under it, alive across scene loads.
/// </summary>
public class BgSoundScript : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
}
