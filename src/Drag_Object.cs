using UnityEngine;

/// <summary>
/// The mouse handling the drag components share: the object follows the mouse, and on release the drop goes to
/// the script that judges it; the object goes back where it lay unless that script took it (re-parented it).
/// </summary>
public class Drag_Object : MonoBehaviour
{
    // What the object is over, as its trigger reports it.
    public GameObject _other_obj;
    Vector3 _old_position;
    Transform _old_parent;

    protected virtual void OnMouseDown()
    {
        _old_position = transform.position;
        _old_parent = transform.parent;
    }

    void OnMouseDrag()
    {
        Vector3 mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        transform.position = new Vector3(mouse.x, mouse.y, transform.position.z);
    }

    void OnMouseUp()
    {
        Drop();
        if (transform.parent == _old_parent)
        {
            transform.position = _old_position;
        }
    }

    protected virtual void Drop()
    {
    }

    void OnTriggerEnter(Collider other)
    {
        _other_obj = other.gameObject;
    }

    void OnTriggerExit(Collider other)
    {
        if (_other_obj == other.gameObject)
        {
            _other_obj = null;
        }
    }

    protected void DropOnPlate()
    {
        if (_other_obj != null && _other_obj.GetComponent<food_trigger>() != null)
        {
            _other_obj.GetComponent<food_trigger>().ObjectTriggered();
        }
    }

    protected void DropInBin()
    {
        if (_other_obj != null && _other_obj.GetComponent<dust_bin_trigger>() != null)
        {
            _other_obj.GetComponent<dust_bin_trigger>().DustBinFunction();
        }
    }
}
