using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class InputField : MonoBehaviour
{
    public UnityEngine.UI.InputField IField;
    public string myname;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        myname = IField.text;

        // Exact, case-sensitive match on the field text, checked every frame.
        if (myname == "2615327049")
            Debug.Log("Well done");
    }
}
