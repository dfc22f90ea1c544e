/*
 * Exposes start and stop calls for four assigned AudioSources so other scripts can trigger the
 * juice, tick, stove and frying sounds.
 */
using UnityEngine;

public class Sounds_Scripts : MonoBehaviour
{
    public AudioSource juice_filling;
    public AudioSource tick;
    public AudioSource cooking_stove;
    public AudioSource frying;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void JuiceFilledSoundStart()
    {
        // Each source must be assigned in the Inspector; an unassigned field throws when used.
        juice_filling.Play();
    }

    public void JuiceFilledSoundStop()
    {
        juice_filling.Stop();
    }

    public void TickSound()
    {
        // Play restarts the clip from the beginning if the tick is already sounding.
        tick.Play();
    }

    public void CookingSoundStart()
    {
        cooking_stove.Play();
    }

    public void CookingSoundStop()
    {
        cooking_stove.Stop();
    }

    public void FryingSoundStart()
    {
        frying.Play();
    }

    public void FryingSoundStop()
    {
        frying.Stop();
    }

}
