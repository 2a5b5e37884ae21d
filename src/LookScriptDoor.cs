/*
 * Shows a RawImage while this object's trigger overlaps a collider tagged "door1", and hides it
 * after exit. The trigger callbacks only set Say, and Update copies Say onto the image each frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class LookScriptDoor : MonoBehaviour
{
    public bool Say;
    public RawImage ObjectwithImage;

    public virtual void Start()
    {
    }

    public virtual void OnTriggerEnter(Collider collider)
    {
        if (collider.tag == "door1")
        {
            Say = true;
        }
    }

    public virtual void OnTriggerExit(Collider collider)
    {
        if (collider.tag == "door1")
        {
            Say = false;
            ObjectwithImage.enabled=false;
        }
    }

    public virtual void Update()
    {
        if (Say == true)
        {
            ObjectwithImage.enabled = true;
        }
        if (!Say)
        {
            ObjectwithImage.enabled = false;
        }
    }
}
