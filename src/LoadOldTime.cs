/*
 * On start, copies the saved "savminutes" and "savhours" values into "minutes" and "hours",
 * passing them through float fields; a missing key reads as 0.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[System.Serializable]
public class LoadOldTime : MonoBehaviour
{
    public float min;
    public float hour;

    public virtual void Start()
    {
        min = PlayerPrefs.GetInt("savminutes");
        hour = PlayerPrefs.GetInt("savhours");
        PlayerPrefs.SetInt("minutes", (int)min);
        PlayerPrefs.SetInt("hours", (int)hour);
    }
}
