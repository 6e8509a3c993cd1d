/*
 * Checks that xamConverter turns a struTest record, or an array of them, into bytes and back
 * unchanged, and that it refuses byte arrays too short for the records asked for.
 */
using System;
using Xunit;

public class XamConverterTests
{
    /// <summary>
    /// The DateTime fields carry whole seconds, and the two records differ in every field, so a
    /// mix-up in array order shows.
    /// </summary>
    static readonly struTest One = new struTest { intId = 7, intName = -42, dtBegintime = new DateTime(2020, 5, 6, 7, 8, 9) };
    static readonly struTest Two = new struTest { intId = 8, intName = 99, dtBegintime = new DateTime(1999, 12, 31) };

    // The Marshal family (xamStructToBytesB, ...) cannot run under Mono, which does not marshal the
    // record's DateTime field (MarshalDirectiveException); only its size check is reached here.
    [Fact]
    public void RecordSurvivesBytesAndBack()
    {
        var c = new xamConverter();
        Assert.Equal(One, c.xamBytesToStruct(c.xamStructToBytes(One)));
    }

    [Fact]
    public void ArraySurvivesBytesAndBack()
    {
        var c = new xamConverter();
        var arr = new[] { One, Two };
        Assert.Equal(arr, c.xamBytesToStruct(c.xamStructToBytes(arr, 2), 2));
    }

    [Fact]
    public void ShortByteArrayIsRefused()
    {
        var c = new xamConverter();
        var bytes = c.xamStructToBytes(One);
        var shortBytes = new byte[bytes.Length - 1];
        Assert.Throws<ArgumentException>(() => c.xamBytesToStruct(shortBytes));
        // bytes holds exactly one record, so asking it for two is as short as shortBytes is for
        // one; the B variants must refuse in the same way.
        Assert.Throws<ArgumentException>(() => c.xamBytesToStruct(bytes, 2));
        Assert.Throws<ArgumentException>(() => c.xamBytesToStructB(bytes, 2));
        Assert.Throws<ArgumentException>(() => c.xamBytesToStructB(shortBytes));
    }
}
