/*
 * Plays targetAudioSource once through NGUITools at volume 0.8, delayedTime seconds after Start; a
 * negative delay only logs an error.
 */
using UnityEngine;
using System.Collections;

public class ParticlePlaySE : MonoBehaviour
{
    public AudioClip targetAudioSource;

    public float delayedTime;

    void Start()
    {
        if (delayedTime >= 0)
        {
            StartCoroutine(DelayedPlaySound());
        }
        else
        {
            Debug.LogError("Epic Fail ParticlePlaySE delayedTime < 0");
        }
    }

    IEnumerator DelayedPlaySound()
    {
        yield return new WaitForSeconds(delayedTime);

        NGUITools.PlaySound(targetAudioSource, 0.8f);
    }
}
