/*
 * Wraps the Bt device library's buzzer and vibrator calls in static helpers that take a pulse
 * period and a repeat count.
 */
namespace SCAN.lib
{
    class BtSysLib
    {
        public static void buzzerOn(uint period, uint count)
        {
            // The same period is used for on and off time, which gives an even pulse. For example,
            // period 100 and count 3 give three equal on/off cycles. Tone and volume are fixed.
            Bt.LibDef.BT_BUZZER_PARAM param = new Bt.LibDef.BT_BUZZER_PARAM()
            {
                dwOn = period,
                dwOff = period,
                dwCount = count,
                bTone = Bt.LibDef.BT_BUZZER_TONE_LEVEL.BT_BUZZER_TONE2,
                bVolume = Bt.LibDef.BT_BUZZER_VOLUME_LEVEL.BT_BUZZER_VOLUME3
            };

            Bt.SysLib.Device.btBuzzer(Bt.LibDef.BT_DEVICE_DIR.BT_SWING,param);
        }

        public static void vibrateOn(uint period, uint count)
        {
            Bt.LibDef.BT_VIBRATOR_PARAM param = new Bt.LibDef.BT_VIBRATOR_PARAM()
            {
                dwOn = period,
                dwOff = period,
                dwCount = count
            };

            Bt.SysLib.Device.btVibrator(Bt.LibDef.BT_DEVICE_DIR.BT_SWING, param);
        }
    }
}
