/// <summary>
/// Drags fryer meat onto a plate or into the bin.
/// </summary>
public class Right_Meat_Drag : Drag_Object
{
    protected override void Drop()
    {
        DropOnPlate();
        DropInBin();
    }
}
