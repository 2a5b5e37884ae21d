using UnityEngine;

/// <summary>
/// Switched off by Lock while its code field is open, and on again after Click().
/// </summary>
[System.Serializable]
public class SwitchObject : MonoBehaviour
{
}
