/// <summary>
/// Drags a cake plate holding its cake onto an order grid.
/// </summary>
public class Cake_Drag : Drag_Object
{
    protected override void Drop()
    {
        GetComponent<Cake_Trigger>().CakeTriggerFunc();
    }
}
