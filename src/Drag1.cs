using UnityEngine;

/// <summary>
/// Lets the player drag this object with a finger. Where a drag starts is kept in
/// GameManager.Instance.is_old_position, so the object can be put back there.
/// </summary>
public class Drag1 : MonoBehaviour
{
    Vector3 offset;

    void OnMouseDown()
    {
        GameManager.Instance.is_old_position = transform.position;
        offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }

    void OnMouseDrag()
    {
        Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition) + offset;
        transform.position = new Vector3(pos.x, pos.y, transform.position.z);
    }
}
