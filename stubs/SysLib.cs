// Stand-in for the handheld device library's Bt.SysLib: the buzzer and the vibrator, which this
// machine doesn't have, report success.
using Bt.LibDef;

namespace Bt.SysLib
{
    public static class Device
    {
        public static int btBuzzer(BT_DEVICE_DIR dir, BT_BUZZER_PARAM param)
        {
            return 0;
        }

        public static int btVibrator(BT_DEVICE_DIR dir, BT_VIBRATOR_PARAM param)
        {
            return 0;
        }
    }
}
