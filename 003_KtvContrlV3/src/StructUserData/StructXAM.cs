/*
 * Declares two byte-packed settings records, one for passwords and one for system mode, volume and
 * input settings, each ending in a 32-bit CRC field. With Pack = 1 there is no padding, so field
 * offsets follow declaration order byte for byte.
 */
using System;
using System.Runtime.InteropServices;

namespace StructUserData
{
    //一字节转换结构体
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PasswordDatas
    {
        //客人密码
        public UInt32 outPassword;

        //限时开关密码
        public UInt32 limitPassword;

        //限时开关
        public UInt16 limitOn;
        //限时密码试错次数
        public UInt16 limitTimes;

        //预留设置
        public UInt16 rsv0;
        /// <summary>
        /// Eight reserved UInt16 fields take 16 bytes, covering offsets 12 to 27, so crc32 sits at
        /// offset 28 and the struct totals 32 bytes.
        /// </summary>
        public UInt16 rsv1;
        public UInt16 rsv2;
        public UInt16 rsv3;
        public UInt16 rsv4;
        public UInt16 rsv5;
        public UInt16 rsv6;
        public UInt16 rsv7;

        //密码数据的crc校验
        public UInt32 crc32;
    }


    //系统Mode
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SystemDatas
    {
        //内部Mode
        public byte Mode;
        //开机参数
        public byte musicStart;
        //音乐最大
        public byte musicMax;
        /// <summary>
        /// The first seven byte fields take offsets 0 to 6, and the eight bytes from fbk to fbkOn
        /// take offsets 7 to 14.
        /// </summary>
        public byte micStart;
        public byte micMax;
        public byte effStart;
        public byte effMax;

        //反馈
        public byte fbk;
        //锁键盘
        public byte kbLock;
        //开机状态
        public byte modeStart;
        //开启开机自启动
        public byte startInitOn;
        //开机音量
        public byte musicVol;
        public byte micVol;
        public byte effVol;
        //开机反馈
        public byte fbkOn;

        //机器型号
        public UInt32 Model;

        //切换到MIC，0，Line(KTV声卡)，1，Line(电脑声卡)
        public byte input;

        //预留设置
        public byte rsv2Byte2;
        /// <summary>
        /// Model is unaligned at offset 15 and input is at offset 19. These reserved bytes fill
        /// offsets 20 to 26, leaving crc32 at offset 27 and a total size of 31 bytes.
        /// </summary>
        public byte rsv2Byte3;
        public byte rsv2Byte4;
        public byte rsv2Byte5;
        public byte rsv2Byte6;
        public byte rsv2Byte7;
        public byte rsv2Byte8;

        //Crc32校验
        public UInt32 crc32;
    }


}
