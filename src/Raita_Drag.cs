/// <summary>
/// Drags raita from its station onto a plate.
/// </summary>
public class Raita_Drag : Drag_Object
{
    protected override void Drop()
    {
        DropOnPlate();
    }
}
