using UnityEngine;

/// <summary>
/// Drags stove meat onto a plate or into the bin; also the raw meat that Meat_Trigger puts on a grill.
/// </summary>
public class Left_Meat_Drag : Drag_Object
{
    protected override void OnMouseDown()
    {
        base.OnMouseDown();
        // Meat_Trigger leaves its copy here.
        GameManager.Instance.is_old_position = transform.position;
    }

    protected override void Drop()
    {
        DropOnPlate();
        DropInBin();
    }
}
