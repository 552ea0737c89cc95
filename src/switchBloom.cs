/*
 * Component with empty Start and Update methods; it performs no actions.
 */
using System;
using UnityEngine;

[Serializable]
public class switchBloom : MonoBehaviour
{
    public void Start()
    {
    }

    public void Update()
    {
    }
}
