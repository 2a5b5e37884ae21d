// Stand-in for Unity Standard Assets' image effects: behaviours that hold the fields the scripts
// set; no image is processed.
namespace UnityStandardAssets.ImageEffects
{
    public class Blur : UnityEngine.MonoBehaviour { }
    public class CameraMotionBlur : UnityEngine.MonoBehaviour { }
    public class Antialiasing : UnityEngine.MonoBehaviour { }
    public class DepthOfField : UnityEngine.MonoBehaviour { }
    public class MotionBlur : UnityEngine.MonoBehaviour { public float blurAmount; }
    public class VignetteAndChromaticAberration : UnityEngine.MonoBehaviour { public float intensity; }
    public class BloomAndFlares : UnityEngine.MonoBehaviour { public float bloomIntensity; }

    public class NoiseAndScratches : UnityEngine.MonoBehaviour
    {
        public float grainIntensityMin, grainIntensityMax, grainSize;
    }
}
