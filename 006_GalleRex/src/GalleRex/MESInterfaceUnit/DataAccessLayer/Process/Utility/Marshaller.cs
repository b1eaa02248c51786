/*
 * Copies values between managed structures and byte arrays by marshaling each structure into a
 * temporary unmanaged block from Marshal.AllocCoTaskMem and then copying that block. The byte
 * layout is therefore the marshaled layout whose size Marshal.SizeOf reports for the type.
 * StructToBytes and BytesToStruct handle one structure, while StructListToBytes and
 * BytesToStructList handle equal-sized structures laid end to end. Failures come back as a result
 * code with the output set to null, except in StructListToBytes, which rethrows. Each temporary
 * block is freed in a finally clause.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility
{
    /// <summary>
    /// バイトデータから構造体、構造体から
    /// バイトデータへの変換を受け持つクラス
    /// </summary>
    public class Marshaller
    {

        /// <summary>
        /// 構造体からバイトデータに変換
        /// バイトオブジェクトから引数で指定された
        /// 指定された構造体の型の構造体に変換する
        /// 
        /// StructToBytes：構造体を配列データに変換する
        /// BytesToStruct：配列データを構造体に変換する
        /// </summary>
        /// <param name="structType">生成する構造体の型</param>
        /// <param name="structData">構造体オブジェクト</param>
        /// <param name="managedBuffer">バイトデータ</param>
        /// <returns>成功(0)／失敗(1)</returns>
        public static UInt16 StructToBytes(Type structType, Object structData, out byte[] managedBuffer)
        {
            // Starts as IntPtr.Zero; if SizeOf or the allocation throws, the finally clause frees
            // IntPtr.Zero, which FreeCoTaskMem ignores.
            IntPtr ptr = new IntPtr();
            try
            {
                //構造体のサイズをバイトサイズで取得して
                Int32 rawsize = Marshal.SizeOf(structType);
                //バイトデータ、コピー先のポインタを作成する
                managedBuffer = new byte[rawsize];
                // The block is fresh, so StructureToPtr below is called with false: there is no
                // earlier structure in it whose references would need freeing.
                ptr = Marshal.AllocCoTaskMem(rawsize);

                //構造体を、コピー先へコピーして
                Marshal.StructureToPtr(structData, ptr, false);
                //コピー先からバイトデータへコピーする
                Marshal.Copy(ptr, managedBuffer, 0, rawsize);
            }
            catch (Exception)
            {
                //　何らかの不具合
                managedBuffer = null;
                // Any exception, such as a type that SizeOf cannot marshal, ends here with a null
                // buffer and a failure code.
                return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_FAILURE;
            }
            finally
            {
                Marshal.FreeCoTaskMem(ptr);
            }

            return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_SUCCESS;
        }

        /// <summary>
        /// バイトデータから構造体に変換
        /// 指定されたバイトデータから引数で指定された型の構造体に変換する
        /// 
        /// StructToBytes：構造体を配列データに変換する
        /// BytesToStruct：配列データを構造体に変換する
        /// </summary>
        /// <param name="structType">生成する構造体の型</param>
        /// <param name="managedBuffer">バイトデータ</param>
        /// <param name="startIndex">変換開始位置</param>
        /// <param name="structData">構造体オブジェクト</param>
        /// <returns>成功(0)／失敗(1)</returns>
        public static UInt16 BytesToStruct(Type structType, byte[] managedBuffer, Int32 startIndex, out Object structData)
        {
            IntPtr ptr = new IntPtr();
            // Marshal.Copy throws when startIndex plus the structure size runs past the end of the
            // buffer, and that is reported as failure; for example, a 16-byte structure read at
            // startIndex 8 needs a buffer of at least 24 bytes.
            try
            {
                //構造体のサイズをバイトサイズで取得して
                Int32 rawsize = Marshal.SizeOf(structType);
                //コピー先のポインタを作成する
                ptr = Marshal.AllocCoTaskMem(rawsize);

                //バイトデータをコピー先へコピーして
                Marshal.Copy(managedBuffer, startIndex, ptr, rawsize);
                //コピー先を構造体にして返す
                structData = Marshal.PtrToStructure(ptr, structType);
            }
            catch (Exception)
            {
                //　何らかの不具合
                structData = null;
                return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_FAILURE;
            }
            finally
            {
                if (IntPtr.Zero != ptr)
                {
                    Marshal.FreeCoTaskMem(ptr);
                }
            }

            return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_SUCCESS;
        }



        /// <summary>
        /// 構造体からバイトデータに変換(構造体配列)
        /// 
        /// StructListToBytes：構造体配列を配列データに変換する
        /// BytesToStructList：配列データを構造体配列に変換する
        /// </summary>
        /// <param name="structType">生成する構造体の型</param>
        /// <param name="structData">構造体オブジェクト</param>
        /// <param name="managedBuffer">バイトデータ</param>
        /// <returns>成功(0)／失敗(1)</returns>
        public static UInt16 StructListToBytes(Type structType, List<Object> structData, out byte[] managedBuffer)
        {
            IntPtr ptr = new IntPtr();
            try
            {
                //構造体のサイズをバイトサイズで取得して
                Int32 rawsize = Marshal.SizeOf(structType) * structData.Count;
                //バイトデータ、コピー先のポインタを作成する
                managedBuffer = new byte[rawsize];
                ptr = Marshal.AllocCoTaskMem(rawsize);

                //構造体を、コピー先へコピーして
                IntPtr destIntPtr = ptr;
                // Each element is written one structure size after the previous one; for example,
                // three 12-byte elements land at offsets 0, 12 and 24 of a 36-byte block, which is
                // then copied whole into managedBuffer.
                foreach (var obj in structData)
                {
                    Marshal.StructureToPtr(obj, destIntPtr, false);
                    destIntPtr = destIntPtr + Marshal.SizeOf(structType);

                }

                //コピー先からバイトデータへコピーする
                Marshal.Copy(ptr, managedBuffer, 0, rawsize);
            }
            catch (Exception)
            {
                //　何らかの不具合
                managedBuffer = null;
                // Unlike the other three methods, this one rethrows, so callers see the exception
                // rather than a failure code, and the value it returns is always success.
                throw;
            }
            finally
            {
                Marshal.FreeCoTaskMem(ptr);
            }

            return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_SUCCESS;
        }


        /// <summary>
        /// バイトデータから構造体に変換(構造体配列)
        /// 指定されたバイトデータから引数で指定された型の構造体に変換する
        /// 
        /// StructListToBytes：構造体配列を配列データに変換する
        /// BytesToStructList：配列データを構造体配列に変換する
        /// </summary>
        /// <param name="structType">生成する構造体の型</param>
        /// <param name="managedBuffer">バイトデータ</param>
        /// <param name="startIndex">変換開始位置</param>
        /// <param name="dataSize">変換対象となる配列全体の大きさ</param>
        /// <param name="structData">構造体オブジェクト</param>
        /// <returns>成功(0)／失敗(1)</returns>
        public static UInt16 BytesToStructList(Type structType, byte[] managedBuffer, Int32 startIndex, Int32 dataSize, out List<Object> structData)
        {
            IntPtr ptr = new IntPtr();

            //構造体のサイズをバイトサイズで取得して
            //コピー先のポインタを作成する
            Int32 rawsize = Marshal.SizeOf(structType);

            int regionIndex = startIndex;
            structData = new List<Object>();

            // Reads whole structures only, while one more still fits in the dataSize bytes after
            // startIndex. Example: size 8, startIndex 4, dataSize 20 reads at 4 and 12, then stops
            // because 20 + 8 exceeds 24, leaving 4 bytes unread. If dataSize is smaller than one
            // structure, the list stays empty and the result is success.
            while (startIndex + dataSize >= regionIndex + rawsize)
            {
                try
                {

                    // A block is allocated and freed for every element inside the try, so the
                    // finally clause releases it even when that element fails.
                    ptr = Marshal.AllocCoTaskMem(rawsize);

                    //バイトデータをコピー先へコピーして
                    Marshal.Copy(managedBuffer, regionIndex, ptr, rawsize);
                    //コピー先を構造体にして返す
                    structData.Add(Marshal.PtrToStructure(ptr, structType));

                    //次の構造体
                    regionIndex += rawsize;

                }
                catch (Exception)
                {
                    //　何らかの不具合
                    structData = null;
                    // Elements already converted are discarded; structData becomes null rather
                    // than a partial list.
                    return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_FAILURE;
                }
                finally
                {
                    if (IntPtr.Zero != ptr)
                    {
                        Marshal.FreeCoTaskMem(ptr);
                    }
                }
            }

            return (UInt16)CommonLayer.BusinessLogic.Common.Def.PROC_RESULT_SUCCESS;
        }
    }
}
