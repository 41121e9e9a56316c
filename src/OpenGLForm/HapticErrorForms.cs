using System.Windows.Forms;

namespace DORNEMEX
{
    // Warnings of the haptic device; the view creates them with itself and disposes them.
    public class SlowHapticErrorBox : Form
    {
    }

    public class HapticsForceErrorForm : Form
    {
    }

    public class HapticsVelErrorForm : Form
    {
    }

    public class HapticsSpherePenetrationErrorForm : Form
    {
    }
}
