/*
 * Pulses this object's emission between black and a grey of about 0.3. golight raises the
 * brightness, golight1 lowers it, and wait keeps it dark for 1.5 s before golight starts again.
 * Setting turnoff from outside clears both ramps and fades the glow to zero. The resulting colour
 * is written to the material every frame.
 */
using UnityEngine;

[System.Serializable]
public class MaterialAnim : MonoBehaviour
{
    public float timer;
    public float onel;
    public bool golight1;
    public bool golight;
    public bool wait;
    public Renderer renderer1;
    public bool turnoff;

    public virtual void Start()
    {
        onel = 0;
        golight = true;
        renderer1 = gameObject.GetComponent<Renderer>();
    }

    public virtual void Update()
    {
        // Only the rise checks the "Hardcore" value; if it is anything but 0, golight stays set
        // and the pulse never starts.
        if (PlayerPrefs.GetInt("Hardcore") == 0 && golight == true)
            if (onel <= 0.3f)
                onel += Time.deltaTime / 1.5f;
            else
            {
                golight = false;
                golight1 = true;
            }
        if (wait == true)
        {
            timer += Time.deltaTime;
            if (timer > 1.5f)
            {
                timer = 0;
                wait = false;
                golight = true;
            }
        }
        if (golight1 == true)
            if (onel >= 0)
                onel -= Time.deltaTime / 3;
            else
            {
                wait = true;
                golight1 = false;
            }
        if (turnoff == true)
        {
            golight1 = false;
            golight = false;
            if (onel >= 0)
                onel -= Time.deltaTime / 3;
            else
            {
                turnoff = false;
            }
        }
        gameObject.GetComponent<Renderer>().material.EnableKeyword("_EMISSION");
        gameObject.GetComponent<Renderer>().material.SetColor("_EmissionColor", new Color(onel, onel, onel));
    }
}
