/*
 * Gives the attached AudioSource a random pitch from 0.5 to 1.5 and a random volume from 0.25 to
 * 0.4 each time the object is enabled.
 */
using UnityEngine;

public class PitchRandomizer : MonoBehaviour
{
    AudioSource audioSource;
    void Awake()
    {
        audioSource = GetComponent<AudioSource>();
    }

    private void OnEnable()
    {
        audioSource.pitch = Random.Range(0.5f, 1.5f);
        audioSource.volume = Random.Range(0.25f, 0.4f);
    }


}
