/// <summary>
/// Drags a filled glass, or the fries, onto an order grid; the drop reaches whichever of Juice_Trigger and
/// Fries_Trigger the object carries, as both name their handler JuiceTriggerFunc.
/// </summary>
public class Glass_Drag : Drag_Object
{
    protected override void Drop()
    {
        SendMessage("JuiceTriggerFunc");
    }
}
