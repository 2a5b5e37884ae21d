// Stand-in for Unity's UI package (UnityEngine.UI): graphics keep their colour, text and the alpha
// they are faded to; nothing is drawn.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        /// <summary>The alpha that the last CrossFadeAlpha fades to.</summary>
        public float fadeAlpha = 1;

        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => fadeAlpha = alpha;
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class RawImage : Graphic
    {
    }

    public class InputField : MonoBehaviour
    {
        public string text = "";
    }
}
