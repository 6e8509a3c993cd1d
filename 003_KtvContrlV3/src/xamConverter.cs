/*
 * Turns struTest values and arrays into raw bytes and back in two ways. The first reinterprets
 * pinned memory through pointers using sizeof. The second copies through temporary unmanaged
 * blocks using Marshal.SizeOf. Array overloads place element i at offset i times the element size.
 * Byte-to-struct methods throw ArgumentException when the input is shorter than the requested
 * count of structs, and they ignore any trailing bytes.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using StructUserData;

/// <summary>
/// Has no fields, so one instance can serve any number of calls.
/// </summary>
public class xamConverter
{
    public xamConverter() { ;}

    /// <summary>
    /// 将结构体变量转换为字节数组
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    public unsafe byte[] xamStructToBytes(struTest s)
    {
        // The buffer holds exactly one struct, 16 bytes under struTest's packed layout.
        byte[] rBytes = new byte[sizeof(struTest)]; //创建一个缓冲区

        // fixed pins the array so the garbage collector cannot move it while the pointer writes
        // into it.
        fixed(byte* pB = rBytes)
        {
            *(struTest*)pB = s;
        }

        return rBytes;	//返回调整后的字节数组
    }

    /// <summary>
    /// 将字节数组转换为结构体变量
    /// </summary>
    /// <param name="arr"></param>
    /// <returns></returns>
    public unsafe struTest xamBytesToStruct(byte[] arr)
    {
        // The length check keeps the pointer read inside the array.
        if (arr.Length < sizeof(struTest))
            throw new System.ArgumentException();
        struTest s;

        fixed (byte* pB = arr)
        {
            s = *(struTest*)pB;	//使用了指针类型转换，要求建立项目时选择"允许不安全代码”
        }

        return s;	//返回结构体
    }

    /// <summary>
    /// 将结构体数组转换为字节数组
    /// </summary>
    /// <param name="s"></param>
    /// <param name="tSize"></param>
    /// <returns></returns>
    public unsafe byte[] xamStructToBytes(struTest[] s, int tSize)
    {
        int i;

        // For example, tSize 3 gives 48 bytes, with element i written at byte 16·i. s needs at
        // least tSize elements, or s[i] throws.
        byte[] rBytes = new byte[sizeof(struTest) * tSize]; //创建一个缓冲区

        for (i = 0; i < tSize; i++)
        {
            // Indexing a struTest pointer steps by sizeof(struTest), so each element lands right
            // after the previous one.
            fixed (byte* pB = rBytes)
            {
                ((struTest*)pB)[i] = s[i];
            }
        }

        return rBytes;	//返回调整后的字节数组
    }

    /// <summary>
    /// 将字节数组转换为结构体数组
    /// </summary>
    /// <param name="arr"></param>
    /// <returns></returns>
    public unsafe struTest[] xamBytesToStruct(byte[] arr, int tSize)
    {
        int i;
        // A tSize of 0 passes this check and returns an empty array.
        if (arr.Length < sizeof(struTest) * tSize)
            throw new System.ArgumentException();

        //声明结构数组
        struTest[] s = new struTest[tSize];

        for (i = 0; i < tSize; i++)
        {
            fixed (byte* pB = arr)
            {
                s[i] = ((struTest*)pB)[i];	//使用了指针类型转换，要求建立项目时选择"允许不安全代码”
            }
        }

        return s;	//返回结构体数组
    }

    #region 不使用指针转换，带纯C#的marshal库转换方法

    /// <summary>
    /// 将结构体变量转换为字节数组
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    public byte[] xamStructToBytesB(struTest s)
    {
        // This uses the marshaled size, not sizeof.
        int iSize = Marshal.SizeOf(s);
        IntPtr intPtrValue = Marshal.AllocHGlobal(iSize);
        Marshal.StructureToPtr(s, intPtrValue, true);

        byte[] rBytes = new byte[iSize];
        Marshal.Copy(intPtrValue, rBytes, 0, rBytes.Length);
        // The bytes have already been copied into a managed array, so the unmanaged block can be
        // freed before returning.
        Marshal.FreeHGlobal(intPtrValue);

        return rBytes;
    }

    /// <summary>
    /// 将字节数组转换为结构体变量
    /// </summary>
    /// <param name="arr"></param>
    public struTest xamBytesToStructB(byte[] arr)
    {
        struTest rValue = new struTest();

        int s = Marshal.SizeOf(rValue); //获取结构体的字节大小
        // Short input would leave the rest of the block as whatever AllocHGlobal returned.
        if (arr.Length < s)
            throw new System.ArgumentException();
        IntPtr p_rValue = Marshal.AllocHGlobal(s); //定义缓冲区指针，并分配内存

        Marshal.Copy(arr, 0, p_rValue, Math.Min(arr.Length, s));
        // PtrToStructure builds a new struTest from the unmanaged bytes, and GetType supplies the
        // target type.
        rValue = (struTest)Marshal.PtrToStructure(p_rValue, rValue.GetType());
        Marshal.FreeHGlobal(p_rValue);

        return rValue;
    }

    /// <summary>
    /// 将结构体数组转换为字节数组
    /// </summary>
    /// <param name="s"></param>
    /// <param name="tSize"></param>
    /// <returns></returns>
    public byte[] xamStructToBytesB(struTest[] s, int tSize)
    {
        int i;
        //创建字节数组（在非托管内存中的大小）
        int iSize = Marshal.SizeOf(s[0]) * s.Length;

        //为结构体数组的非托管内存分配字节数
        IntPtr[] p_rValue = new IntPtr[s.Length];

        //按结构体数组大小进行分配
        for (i = 0; i < tSize; i++)
        {
            // Each element gets its own block of iSize bytes, of which only the first
            // single-struct span is filled.
            p_rValue[i] = Marshal.AllocHGlobal(iSize);
            Marshal.StructureToPtr(s[i], p_rValue[i], true);
        }

        // If tSize is smaller than s.Length, the tail of rBytes stays zero.
        byte[] rBytes = new byte[iSize]; //定义字节数组（在非托管内存中的大小）

        //将非托管内存复制到字节数组
        for (i = 0; i < tSize; i++) //连每个结构体的字节组合到返回的字节数组
        {
            Marshal.Copy(
                p_rValue[i],                 //要复制到目标的起始IntPtr
                rBytes,                 //复制的目标对象
                i * Marshal.SizeOf(s[0]),             //目标的开始位置
                Marshal.SizeOf(s[0])                 //要复制的长度
                );
            // Each block is freed right after its bytes are copied out.
            Marshal.FreeHGlobal(p_rValue[i]);
        }

        return rBytes;	//返回调整后的字节数组
    }

    /// <summary>
    /// 将字节数组转换为结构体数组
    /// </summary>
    /// <param name="arr"></param>
    /// <returns></returns>
    public unsafe struTest[] xamBytesToStructB(byte[] arr, int tSize)
    {
        if (arr.Length < sizeof(struTest) * tSize)
            throw new System.ArgumentException();

        //声明结构数组
        struTest[] s = new struTest[tSize];
        int offset; ;

        // 单个结构体的大小
        int iSize = Marshal.SizeOf(s[0]);

        //结构数组的有效字节数
        int arrSize = iSize * tSize;

        //定义分配非托管内存空间的指针数组
        IntPtr[] p_Value = new IntPtr[tSize];

        for (int i = 0; i < tSize; i++)
        {
            // For example, with iSize 16, element 2 reads bytes 32 to 47.
            offset = i * iSize;
            p_Value[i] = Marshal.AllocHGlobal(arrSize); //分配非托管空间
            Marshal.Copy(arr, offset, p_Value[i], iSize); //将字节数组复制到非托管空间
            s[i] = (struTest)Marshal.PtrToStructure(p_Value[i], s[i].GetType()); //将非托管内存空间复制给结构体对象
            // Each block is released inside the loop, so no unmanaged memory outlives an
            // iteration.
            Marshal.FreeHGlobal(p_Value[i]);
        }

        return s;	//返回结构体数组
    }


    #endregion

}

/// <summary>
/// Pack = 1 places intId at 0, intName at 4 and the 8-byte DateTime at 8, giving 16 bytes for the
/// pointer-based methods.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct struTest
{
    public int intId;
    public int intName;
    public DateTime dtBegintime;
}
