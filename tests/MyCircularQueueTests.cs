/*
 * Exercises MyCircularQueue<byte>. A queue built with size N holds N-1 items, and items leave in
 * the order they came, across the wrap. Bulk Add and Get stop at the first item they can't move
 * and return the count moved. Read peeks at an offset without removing anything.
 */
using MyCircQue;
using Xunit;

public class MyCircularQueueTests
{
    [Fact]
    public void QueueOfSizeNHoldsNMinusOneItems()
    {
        var q = new MyCircularQueue<byte>(4);
        Assert.True(q.Add(1));
        Assert.True(q.Add(2));
        Assert.True(q.Add(3));
        Assert.False(q.Add(4));
        Assert.Equal(3u, q.GetItemNumber());
    }

    [Fact]
    public void ItemsComeOutInOrderAcrossTheWrapAround()
    {
        var q = new MyCircularQueue<byte>(4);
        byte item = 0;
        // Two items in and two out each round, so ten rounds carry the indices around the four
        // slots five times.
        for (byte i = 0; i < 10; i++)
        {
            Assert.True(q.Add(i));
            Assert.True(q.Add((byte)(i + 100)));
            Assert.True(q.Get(ref item));
            Assert.Equal(i, item);
            Assert.True(q.Get(ref item));
            Assert.Equal(i + 100, item);
        }
        Assert.False(q.Get(ref item));
        Assert.Equal(0u, q.GetItemNumber());
    }

    [Fact]
    public void AddManyStopsAtTheFirstRejectedItem()
    {
        var q = new MyCircularQueue<byte>(4);
        // Only three of the five fit; Get then returns three and leaves buf's last two bytes at 0.
        Assert.Equal(3u, q.Add(new byte[] { 1, 2, 3, 4, 5 }, 5));
        var buf = new byte[5];
        Assert.Equal(3u, q.Get(buf, 5));
        Assert.Equal(new byte[] { 1, 2, 3, 0, 0 }, buf);
    }

    [Fact]
    public void ReadPeeksWithoutConsumingAndFailsWhenTooFewAreQueued()
    {
        var q = new MyCircularQueue<byte>(8);
        q.Add(new byte[] { 10, 20, 30 }, 3);
        byte item = 0;
        Assert.True(q.Read(ref item, 1));
        Assert.Equal(20, item);
        // Offset 3 is past the three queued items.
        Assert.False(q.Read(ref item, 3));

        var buf = new byte[3];
        Assert.True(q.Read(ref buf, 0, 3));
        Assert.Equal(new byte[] { 10, 20, 30 }, buf);
        Assert.False(q.Read(ref buf, 0, 4));
        Assert.False(q.Read(ref buf, 1, 3));
        Assert.Equal(3u, q.GetItemNumber());

        q.Clear();
        Assert.Equal(0u, q.GetItemNumber());
        Assert.False(q.Get(ref item));
    }
}
