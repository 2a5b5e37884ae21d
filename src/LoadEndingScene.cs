/*
 * As soon as it is enabled, loads one of two scenes, chosen by whether the saved "pistol" value
 * equals 1.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[System.Serializable]
public class LoadEndingScene : MonoBehaviour
{
    public virtual void OnEnable()
    {
        if (PlayerPrefs.GetInt("pistol") == 1)
            Application.LoadLevel("CellNegative");
        else
            Application.LoadLevel("CellPositive");
    }
}
