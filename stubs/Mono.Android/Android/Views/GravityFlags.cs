// Stand-in for android.view.Gravity constants as bound by the Android runtime (Mono.Android).
using System;

namespace Android.Views
{
    /// <summary>
    /// Placement of content within its container.
    /// </summary>
    [Flags]
    public enum GravityFlags
    {
        CenterHorizontal = 0x01,
        CenterVertical = 0x10,
        Start = 0x00800003,
        End = 0x00800005
    }
}
