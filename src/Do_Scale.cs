using UnityEngine;
using DG.Tweening;
/// <summary>
/// Snaps the object to full scale when do_scale_en is set.
/// </summary>
public class Do_Scale : MonoBehaviour
{
    public bool do_scale_en;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(do_scale_en)
        {
            do_scale_en = false;
            DOScale();
        }
    }

    void DOScale()
    {
        // A 0.01 second tween makes the change effectively instant.
        transform.DOScale(1f, 0.01f);
    }

}
