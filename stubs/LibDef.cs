// Stand-in for the handheld device library's Bt.LibDef: the structures and values that the
// program passes to the other stand-ins.
using System;

namespace Bt.LibDef
{
    public struct BT_BLUETOOTH_TARGET
    {
        public string name;
        public string addr;
    }

    public struct BT_SCAN_REPORT
    {
        public int keta;
        public int codetype;
        public int composite;
        public int quality;
        public int extraType;
        public int codelink;
    }

    public struct BT_SCAN_QR_REPORT
    {
        public ushort pos;
        public ushort parity;
        public ushort count;
    }

    public struct BT_SCAN_OCR_REPORT
    {
        public int DataFormat;
        public int AlertType;
        public int FormatNumber;
        public uint SourceDataLen;
        public byte[] SourceData;
        public byte[] CharAttention;
    }

    public struct BT_SCAN_OCR_REPORT_IMAGE
    {
        public IntPtr bitmap;
    }

    public enum BT_DEVICE_DIR { BT_SWING }
    public enum BT_BUZZER_TONE_LEVEL { BT_BUZZER_TONE2 }
    public enum BT_BUZZER_VOLUME_LEVEL { BT_BUZZER_VOLUME3 }

    public struct BT_BUZZER_PARAM
    {
        public uint dwOn;
        public uint dwOff;
        public uint dwCount;
        public BT_BUZZER_TONE_LEVEL bTone;
        public BT_BUZZER_VOLUME_LEVEL bVolume;
    }

    public struct BT_VIBRATOR_PARAM
    {
        public uint dwOn;
        public uint dwOff;
        public uint dwCount;
    }
}
