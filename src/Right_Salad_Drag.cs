/// <summary>
/// Drags the right salad from its station onto a plate.
/// </summary>
public class Right_Salad_Drag : Drag_Object
{
    protected override void Drop()
    {
        DropOnPlate();
    }
}
