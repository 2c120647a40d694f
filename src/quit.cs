/*
 * Quits the application on the frame the Escape key is released.
 */
using System;
using UnityEngine;

[Serializable]
public class quit : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
}
