// Stand-in for the camera filter pack's brightness filter: it holds the value; no image is processed.
public class CameraFilterPack_Colors_Brightness : UnityEngine.MonoBehaviour
{
    public float ChangeBrightness = 1;
}
