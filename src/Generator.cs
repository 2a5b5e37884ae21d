/*
 * Each frame steps through a two-stage checklist: the screw prompt shows until haveScrew is set,
 * then the battery prompt shows until haveBattery is set, and then recharge is activated.
 */
using UnityEngine;

[System.Serializable]
public class Generator : MonoBehaviour
{

    public bool haveScrew = false;
    public bool haveBattery = false;
    public GameObject TextScrew, TextBatteries;
    public GameObject recharge;

    void Update()
    {
        if (haveScrew == false)
        {
            TextScrew.SetActive(true);
        }
        else
        {
            TextScrew.SetActive(false);
            if (haveBattery == false)
            {
                TextBatteries.SetActive(true);
            }
            else
            {
                // Once both flags hold, recharge is activated again on every frame, and nothing in
                // this class clears either flag.
                recharge.SetActive(true);
                TextBatteries.SetActive(false);
            }
        }

    }

}
