/*
 * Round-trips the user-data records through myConvert's byte conversion and through
 * ClassUserData's editable view, and pins byte positions where the layout matters. Mode builds a
 * mode record whose fields depend on n, so records built from different n differ. Each test then
 * compares whole records by value after the trip. The last test lays out and reads back the file
 * format of eleven mode records followed by one system record.
 */
using System;
using System.Linq;
using StructUserData;
using Xunit;

public class StructUserDataTests
{
    /// <summary>
    /// n = 7 gives MusicNoiseGate -7, EcholchDly 307 and MainOutCmp.ActTime 7; with three fields
    /// set, a lost or shifted field shows up as an unequal record.
    /// </summary>
    static StructUserDatas Mode(byte n)
    {
        var m = new StructUserDatas(0);
        m.MusicNoiseGate = (sbyte)-n;
        m.EcholchDly = (ushort)(300 + n);
        m.MainOutCmp.ActTime = n;
        return m;
    }

    [Fact]
    public void EachRecordTypeGoesToItsMarshalledBytesAndBack()
    {
        var mode = Mode(7);
        var bytes = new byte[myConvert.getStructSize(mode)];
        myConvert.copyStructToBytes(ref bytes, mode);
        // Pack = 1: sig is the record's last four bytes, little-endian.
        Assert.Equal(new byte[] { 0x30, 0x57, 0x12, 0x81 }, bytes.Skip(bytes.Length - 4));
        var modeBack = new StructUserDatas();
        myConvert.copyBytesToStruct(ref modeBack, bytes);
        Assert.Equal(mode, modeBack);

        var sys = new SystemDatas { Mode = 3, musicMax = 80, Model = 0x01020304, crc32 = 0xA5A5A5A5 };
        bytes = new byte[myConvert.getStructSize(sys)];
        myConvert.copyStructToBytes(ref bytes, sys);
        Assert.Equal(new byte[] { 3, 0, 80 }, bytes.Take(3));
        var sysBack = new SystemDatas();
        myConvert.copyBytesToStruct(ref sysBack, bytes);
        Assert.Equal(sys, sysBack);

        var pwd = new PasswordDatas { outPassword = 0x11223344, limitTimes = 5, crc32 = 0xDEADBEEF };
        bytes = new byte[myConvert.getStructSize(pwd)];
        myConvert.copyStructToBytes(ref bytes, pwd);
        // outPassword opens the record and is written low byte first: 0x11223344 gives 44 33 22
        // 11.
        Assert.Equal(new byte[] { 0x44, 0x33, 0x22, 0x11 }, bytes.Take(4));
        var pwdBack = new PasswordDatas();
        myConvert.copyBytesToStruct(ref pwdBack, bytes);
        Assert.Equal(pwd, pwdBack);
    }

    [Fact]
    public void EditingOneBandThroughClassUserDataChangesThatBandAlone()
    {
        var before = Mode(1);
        var band = new PEQ { F = 1234, G = -55, Q = 321, TYPE = StructPEQ.TYPE_IIR_MOD.HIGH_SHELF, OCT = 0x83 };
        foreach (var pick in new Func<ClassUserData, PEQ[]>[] { c => c.MusicEQ, c => c.MicEQ, c => c.EffEQ })
        {
            // The bound comes from a fresh view of before on each loop, so every index of the
            // picked array is edited once, each time starting from the unedited record.
            for (int i = 0; i < pick(new ClassUserData(before)).Length; i++)
            {
                var edit = new ClassUserData(before);
                pick(edit)[i] = band;
                // Rebuilding a view from ConvertToStruct's record makes the band pass through
                // StructUserDatas, not just through the view's array.
                var after = new ClassUserData(edit.ConvertToStruct());
                Assert.Equal(band, pick(after)[i]);
                // Putting the old band back must give the untouched record.
                pick(after)[i] = pick(new ClassUserData(before))[i];
                // Equality here means ConvertToStruct wrote the band to its own slot only and lost
                // nothing else of the record.
                Assert.Equal(before, after.ConvertToStruct());
            }
        }
    }

    [Fact]
    public void ModFileOfElevenModesAndSystemReadsBackAndUnsignedRecordsShow()
    {
        // Laid out as buttonSaveFile_Click writes it: 11 mode records, then the system record.
        var modes = new StructUserDatas[11];
        for (byte i = 0; i < 11; i++) modes[i] = Mode(i);
        // Mode 4 is left unsigned, so the file mixes signed and unsigned records.
        modes[4].sig = 0;
        var sys = new SystemDatas { Mode = 4, input = 1, crc32 = 77 };
        var modeBytes = new byte[myConvert.getStructSize(modes[0]) * 11];
        var sysBytes = new byte[myConvert.getStructSize(sys)];
        myConvert.copyStructToBytes(ref sysBytes, sys);
        myConvert.copyStructsToBytes(ref modeBytes, modes, 11);
        var file = new byte[modeBytes.Length + sysBytes.Length];
        modeBytes.CopyTo(file, 0);
        sysBytes.CopyTo(file, modeBytes.Length);

        // Read as buttonLoadFile_Click reads it.
        var readModes = new StructUserDatas[11];
        var readSys = new SystemDatas();
        myConvert.copyBytesToStructs(ref readModes, file.Take(modeBytes.Length).ToArray(), 11);
        myConvert.copyBytesToStruct(ref readSys, file.Skip(modeBytes.Length).ToArray());
        Assert.Equal(modes, readModes);
        Assert.Equal(sys, readSys);
        // Only record 4 should lack the signature after reading back, so its zero sig survives the
        // trip rather than being filled in.
        for (int i = 0; i < 11; i++)
            Assert.Equal(i != 4, readModes[i].sig == 0x81125730);
    }
}
