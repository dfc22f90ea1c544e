using UnityEngine;
using DG.Tweening;
/// <summary>
/// Shakes the object's scale once each time do_shake is set, using the inspector values.
/// </summary>
public class Do_Shake : MonoBehaviour
{

    public bool do_shake;
    public float duration; // The duration of the shake.
    public float strength; // The strength of the shake.
    public int vibrato; // The vibrato of the shake.
    public float randomness; // The randomness of the shake.

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The flag is cleared right away so each set triggers only one shake.
        if(do_shake)
        {
            do_shake = false;
            DoShakeScaleTween();
        }
    }


    public void DoShakeScaleTween()
    {
        transform.DOShakeScale(duration, strength, vibrato, randomness);
    }
}
