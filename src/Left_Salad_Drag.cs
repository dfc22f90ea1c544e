/// <summary>
/// Drags the left salad from its station onto a plate.
/// </summary>
public class Left_Salad_Drag : Drag_Object
{
    protected override void Drop()
    {
        DropOnPlate();
    }
}
