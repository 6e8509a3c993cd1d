/*
 * Checks that TYPE_EQ's == and != compare every one of its five fields: copies of one band that
 * each differ in just f, g, q, type or OCT must compare unequal.
 */
using StructPEQ;
using Xunit;

public class StructPEQTests
{
    [Fact]
    public void BandsDifferingInAnyOneFieldAreUnequal()
    {
        var a = new TYPE_EQ(1000, 3, 1, TYPE_IIR_MOD.PEAKING);
        var same = a;
        Assert.True(a == same);
        Assert.False(a != same);

        var f = a; f.f = 1001;
        var g = a; g.g = -3;
        var q = a; q.q = 2;
        var t = a; t.type = TYPE_IIR_MOD.LOW_SHELF;
        var o = a; o.OCT = 0x40;
        foreach (var other in new[] { f, g, q, t, o })
        {
            Assert.True(a != other);
            Assert.False(a == other);
        }
    }
}
