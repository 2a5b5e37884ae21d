/*
 * Hides the cursor and locks it in every frame, so a change made elsewhere lasts at most until the
 * next Update.
 */
using UnityEngine;

[System.Serializable]
public class Lockcursor : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
    }
}
