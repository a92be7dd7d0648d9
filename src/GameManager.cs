using UnityEngine;

/// <summary>
/// What one scene chooses for the next: a plain object, so its values last across scene loads.
/// </summary>
public class GameManager
{
    public static GameManager Instance = new GameManager();
    /// <summary>The exercise chosen in the picker, shown by the exercise scene.</summary>
    public int exc_sel;
    /// <summary>How many exercise buttons the picker unlocks; set by the chosen level.</summary>
    public int SelectionbuttonActive;
    /// <summary>Where the object being dragged was picked up.</summary>
    public Vector3 is_old_position;
}
