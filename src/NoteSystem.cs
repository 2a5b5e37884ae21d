using UnityEngine;

/// <summary>
/// Notes found so far. Each Check, from a click on a note, records one more and shows the entries
/// of the found notes in the notes panel; once all are shown it does nothing.
/// </summary>
[System.Serializable]
public class NoteSystem : MonoBehaviour
{
    public GameObject[] entries;
    public int found;

    public virtual void Check()
    {
        if (found < entries.Length)
        {
            found++;
            for (int i = 0; i < found; i++)
                entries[i].SetActive(true);
        }
    }
}
