// Stand-in for Unity Standard Assets' first-person controller: it holds the settings that the
// scripts set and moves nothing.
namespace UnityStandardAssets.Characters.FirstPerson
{
    public class MouseLook
    {
        public float XSensitivity = 2, YSensitivity = 2, MaximumX = 90;
        public bool smooth;
    }

    public class FirstPersonController : UnityEngine.MonoBehaviour
    {
        public float m_WalkSpeed = 5, m_RunSpeed = 10;
        public bool m_UseFovKick = true;
        public MouseLook m_MouseLook = new MouseLook();
    }
}
