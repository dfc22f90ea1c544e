using UnityEngine;

/// <summary>
/// Drags a plate with meat onto an order grid, or into the bin.
/// </summary>
public class Plate_Drag : Drag_Object
{
    protected override void Drop()
    {
        GetComponent<food_trigger>().GridOrderTrigger();
        DropInBin();
    }
}
