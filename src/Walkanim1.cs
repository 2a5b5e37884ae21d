using UnityEngine;

/// <summary>
/// Walk animation of the player's body. Hiding sets ishiding1 while the player hides.
/// </summary>
[System.Serializable]
public class Walkanim1 : MonoBehaviour
{
    public bool ishiding1;
}
