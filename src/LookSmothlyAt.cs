/*
 * After all Update calls each frame, turns looking directly so its forward axis points at toLook.
 */
using UnityEngine;

[System.Serializable]
public class LookSmothlyAt : MonoBehaviour
{
    public Transform toLook;
    public Transform looking;

    public virtual void Start()
    {
    }

    public virtual void LateUpdate()
    {
        looking.LookAt(toLook);
    }

}
