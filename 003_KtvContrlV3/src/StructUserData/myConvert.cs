using System;
using System.Runtime.InteropServices;

namespace StructUserData
{
    /// <summary>
    /// Records to bytes and back, the bytes being the records' marshalled (Pack = 1) layout:
    /// what the device sends and takes, and what a .mod file holds.
    /// </summary>
    public static class myConvert
    {
        public static int getStructSize<T>(T s) where T : struct
        {
            return Marshal.SizeOf(typeof(T));
        }

        public static void copyStructToBytes<T>(ref byte[] buf, T s) where T : struct
        {
            copyStructsToBytes(ref buf, new T[] { s }, 1);
        }

        public static void copyBytesToStruct<T>(ref T s, byte[] buf) where T : struct
        {
            T[] one = new T[1];
            copyBytesToStructs(ref one, buf, 1);
            s = one[0];
        }

        // n个结构体依次放入buf
        public static void copyStructsToBytes<T>(ref byte[] buf, T[] s, int n) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            // Marshal writes and reads raw memory: a short buffer must not be run past.
            if (buf.Length < n * size) throw new ArgumentException("buffer shorter than " + n + " records");
            GCHandle h = GCHandle.Alloc(buf, GCHandleType.Pinned);
            try
            {
                for (int i = 0; i < n; i++)
                    Marshal.StructureToPtr(s[i], h.AddrOfPinnedObject() + i * size, false);
            }
            finally
            {
                h.Free();
            }
        }

        // 从buf依次取出n个结构体
        public static void copyBytesToStructs<T>(ref T[] s, byte[] buf, int n) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            // Marshal writes and reads raw memory: a short buffer must not be run past.
            if (buf.Length < n * size) throw new ArgumentException("buffer shorter than " + n + " records");
            GCHandle h = GCHandle.Alloc(buf, GCHandleType.Pinned);
            try
            {
                for (int i = 0; i < n; i++)
                    s[i] = (T)Marshal.PtrToStructure(h.AddrOfPinnedObject() + i * size, typeof(T));
            }
            finally
            {
                h.Free();
            }
        }
    }
}
