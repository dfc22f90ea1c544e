/// <summary>
/// Drags ketchup from its station onto a plate.
/// </summary>
public class Ketchup_Drag : Drag_Object
{
    protected override void Drop()
    {
        DropOnPlate();
    }
}
