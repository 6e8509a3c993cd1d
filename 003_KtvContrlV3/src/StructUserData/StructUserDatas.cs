using System;
using System.Runtime.InteropServices;

namespace StructUserData
{
    //一段EQ，按设备保存的格式
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PEQ
    {
        //频率，Hz
        public UInt16 F;
        //增益 x10
        public Int16 G;
        //Q x100
        public UInt16 Q;
        //滤波器类型
        public StructPEQ.TYPE_IIR_MOD TYPE;
        //OCT参数，bit6 (0x40) 为直通标志
        public byte OCT;
    }

    //压缩器，字段顺序与发送顺序相同
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Compressor
    {
        public byte Threshold;
        public byte Ratio;
        public byte Release;
        public byte ActTime;
    }

    //一个用户模式的全部参数
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct StructUserDatas
    {
        //音乐
        public byte MusicPhase;
        public sbyte MusicNoiseGate;
        public byte MusicNoiseGateDly;
        public Int16 MusicLoCutFreq;
        public byte MusicLoCutMode;
        public Int16 MusicHiCutFreq;
        public byte MusicHiCutMode;
        public byte MusicEqPass;
        public PEQ MusicEQ1;
        public PEQ MusicEQ2;
        public PEQ MusicEQ3;
        public PEQ MusicEQ4;
        public PEQ MusicEQ5;
        public PEQ MusicEQ6;
        public PEQ MusicEQ7;

        //话筒
        public byte MicPhase;
        public sbyte MicNoiseGate;
        public byte MicNoiseGateDly;
        public Int16 MicLoCutFreq;
        public byte MicLoCutMode;
        public Int16 MicHiCutFreq;
        public byte MicHiCutMode;
        public byte MicEqPass;
        public PEQ MicEQ1;
        public PEQ MicEQ2;
        public PEQ MicEQ3;
        public PEQ MicEQ4;
        public PEQ MicEQ5;
        public PEQ MicEQ6;
        public PEQ MicEQ7;
        public PEQ MicEQ8;
        public PEQ MicEQ9;
        public PEQ MicEQ10;
        public PEQ MicEQ11;

        //效果：0 回声，1 混响
        public byte EffMode;
        public byte Echovol;
        public byte Echorep;
        public byte EchopreDly;
        public UInt16 EcholchDly;
        public UInt16 EchorchDly;
        public byte RevVol;
        public byte RevPreDly;
        public byte RevDecay;
        public byte RevTime1;
        public byte RevTime2;
        public byte RevTime3;
        public Int16 EffLoCutFreq;
        public byte EffLoCutMode;
        public Int16 EffHiCutFreq;
        public byte EffHiCutMode;
        public byte EffEqPass;
        public PEQ EffEQ1;
        public PEQ EffEQ2;
        public PEQ EffEQ3;
        public PEQ EffEQ4;
        public PEQ EffEQ5;

        //主输出
        public byte MainLOutVol;
        public byte MainROutVol;
        public byte MainLOutPhase;
        public byte MainROutPhase;
        public UInt16 MainLOutDelay;
        public UInt16 MainROutDelay;
        public Compressor MainOutCmp;

        //有效数据标志，.mod文件读入时检查
        public UInt32 sig;

        /// <summary>
        /// The default mode shown before a device is read. A struct could not declare a
        /// parameterless constructor, so the argument only selects this one. Bands are peaks at
        /// gain 0 and Q 1.00 spread over 20 Hz to 20 kHz; cuts at 10 Hz and 22000 Hz; every
        /// other value is the one the designer gives the control that shows it.
        /// </summary>
        public StructUserDatas(int unused) : this()
        {
            sig = 0x81125730;
            MusicNoiseGate = -90;
            MicNoiseGate = -90;
            MusicLoCutFreq = MicLoCutFreq = EffLoCutFreq = 10;
            MusicHiCutFreq = MicHiCutFreq = EffHiCutFreq = 22000;
            Echovol = 70;
            Echorep = 10;
            EchopreDly = 100;
            EcholchDly = 100;
            RevVol = RevPreDly = RevDecay = 70;
            RevTime1 = RevTime2 = RevTime3 = 70;
            MainLOutVol = MainROutVol = 70;
            MainOutCmp.Release = 1;
            MainOutCmp.ActTime = 1;

            ClassUserData bands = new ClassUserData(this);
            SetPeaks(bands.MusicEQ, 63, 160, 400, 1000, 2500, 6300, 16000);
            SetPeaks(bands.MicEQ, 20, 40, 80, 160, 315, 630, 1250, 2500, 5000, 10000, 20000);
            SetPeaks(bands.EffEQ, 63, 250, 1000, 4000, 16000);
            this = bands.ConvertToStruct();
        }

        static void SetPeaks(PEQ[] eq, params UInt16[] freqs)
        {
            for (int i = 0; i < eq.Length; i++)
            {
                eq[i].F = freqs[i];
                eq[i].G = 0;
                eq[i].Q = 100;
                eq[i].TYPE = StructPEQ.TYPE_IIR_MOD.PEAKING;
                eq[i].OCT = 0;
            }
        }
    }
}
