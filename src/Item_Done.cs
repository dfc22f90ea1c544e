using UnityEngine;

/// <summary>
/// Per-order-item flag that a served item sets, plus the tick sprite it shows.
/// </summary>
public class Item_Done : MonoBehaviour
{
    public bool _done_item;
    public GameObject _done_sprite;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
