/*
 * At startup, turns camera HDR and the bloom component on or off together from the saved glowing
 * preference.
 */
using System;
using UnityEngine;

[Serializable]
public partial class glowCamera : MonoBehaviour
{
    public Camera cam;
    public MonoBehaviour bloom;

    public void Start()
    {
        // Only a stored 1 enables glow; a missing key reads as 0.
        if (PlayerPrefs.GetInt("glowing", 0) == 1)
        {
            this.cam.hdr = true;
            this.bloom.enabled = true;
        }
        else
        {
            this.cam.hdr = false;
            this.bloom.enabled = false;
        }
    }

    public void Update()
    {
    }
}
