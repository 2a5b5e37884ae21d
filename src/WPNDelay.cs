using UnityEngine;

/// <summary>
/// Found by name on the flashlight, which disables it at Start.
/// </summary>
[System.Serializable]
public class WPNDelay : MonoBehaviour
{
}
