// Stand-ins for the outside assets the scripts use: the touch joystick of the cross-platform
// input, the car controller (its speed is set by the host, as its physics would), and the KGF
// and EasyMobile packages, which are imported but not used.
namespace UnityStandardAssets.CrossPlatformInput
{
    public class Joystick
    {
        public static VirtualAxis m_HorizontalVirtualAxis = new VirtualAxis();
        public static VirtualAxis m_VerticalVirtualAxis = new VirtualAxis();

        // The axis value; the host sets it as a drag on the joystick would.
        public class VirtualAxis
        {
            public float GetValue { get; set; }
        }
    }
}

public class RCC_CarControllerV3 : UnityEngine.MonoBehaviour
{
    public float speed;
}

namespace KGF
{
    internal class KGFMarker { }
}

namespace EasyMobile
{
    internal class EasyMobileMarker { }
}
