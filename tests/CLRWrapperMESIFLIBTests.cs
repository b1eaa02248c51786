using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using CLRWrapperExportDLLOP;
using CLRWrapperMESIFLIB;
using Xunit;

namespace MESInterfaceUnit.Tests
{
    /// <summary>
    /// 004 MESIFLib, called the way 006's ServerAccessor calls it, over the ODBC stand-in of the
    /// DB-server library. Needs the database that stubs/MESIFLIB/setup-test-db.sh makes.
    /// </summary>
    public class CLRWrapperMESIFLIBTests
    {
        private const string Dsn = "MESIFTEST";
        private const string User = "mesif_test";
        private const string Password = "mesif_test_pw";

        // Column type bytes of each list, as 006's MESIF.ACCESSTYPE2DATATYPE sends them.
        private static readonly byte[] TableTypes = { 0x20, 0x20, 0x3f };
        private static readonly byte[] FieldTypes = { 0x20, 0x20, 0x20, 0x3f, 0x01, 0x3f, 0x01, 0x01, 0x01 };
        private static readonly byte[] ProcTypes = { 0x20, 0x20, 0x3f, 0x01 };
        private static readonly byte[] ParamTypes = { 0x20, 0x20, 0x20, 0x3f, 0x01, 0x01, 0x3f, 0x01, 0x01, 0x01, 0x01 };

        [Fact]
        public void ConnectsAndListsTheTablesOfTheDatabase()
        {
            using (var db = new Connection())
            {
                ConnectInfoODBC info;
                Assert.Equal((uint)MESIF_ERR.GF_NORMAL, db.Connect(Dsn, User, Password, out info));
                Assert.Equal(5, info.lDBTimeout);

                List<byte[]> tables = db.List(db.Lib.SendGetTableListRequest, null, TableTypes, 136, 85);
                var names = tables.ConvertAll(r => Text(r, 8, 128));
                Assert.Contains("work_order", names);
                Assert.Contains("production_result", names);
                Assert.Equal((uint)MESIF_ERR.GF_NORMAL, db.Lib.DisconnectServer());
            }
        }

        [Fact]
        public void ListsTheFieldsOfATableInBatchesWithTypeNameLengthAndPrecision()
        {
            using (var db = new Connection())
            {
                Assert.Equal((uint)MESIF_ERR.GF_NORMAL, db.Connect(Dsn, User, Password, out _));

                // Four fields fetched three at a time, as the caller's loop does with a smaller batch.
                List<byte[]> fields = db.List(db.Lib.SendGetFieldListRequest, "work_order", FieldTypes, 284, 3);
                Assert.Equal(new[] { "order_id", "item_code", "quantity", "due_at" }, fields.ConvertAll(r => Text(r, 12, 128)));
                Assert.Equal(new[] { "integer", "character varying", "numeric", "timestamp without time zone" },
                    fields.ConvertAll(r => Text(r, 144, 128)));
                Assert.Equal(32, Int(fields[1], 272));
                Assert.Equal(10, Int(fields[2], 276));
                Assert.Equal(0, Int(fields[2], 280));
            }
        }

        [Fact]
        public void ListsTheProceduresAndTheParametersOfOne()
        {
            using (var db = new Connection())
            {
                Assert.Equal((uint)MESIF_ERR.GF_NORMAL, db.Connect(Dsn, User, Password, out _));

                List<byte[]> procs = db.List(db.Lib.SendGetProcListRequest, null, ProcTypes, 140, 64);
                byte[] proc = procs.Find(r => Text(r, 8, 128) == "register_result");
                Assert.NotNull(proc);
                Assert.Equal(3, Int(proc, 136));

                List<byte[]> parameters = db.List(db.Lib.SendGetParamListRequest, "register_result", ParamTypes, 292, 23);
                Assert.Equal(new[] { "p_line_no", "p_good_count", "p_result_id" }, parameters.ConvertAll(r => Text(r, 12, 128)));
                Assert.Equal(new[] { "integer", "integer", "integer" }, parameters.ConvertAll(r => Text(r, 148, 128)));
                // Directions 1 in, 2 out: the caller stores them less one.
                Assert.Equal(new[] { 1, 1, 2 }, parameters.ConvertAll(r => Int(r, 276)));
            }
        }

        [Theory]
        [InlineData(Dsn, "wrong_password")]
        [InlineData("NO_SUCH_DSN", Password)]
        public void RefusesAWrongPasswordOrAnUnknownDataSource(string dsn, string password)
        {
            using (var db = new Connection())
            {
                Assert.NotEqual((uint)MESIF_ERR.GF_NORMAL, db.Connect(dsn, User, password, out _));
                // The caller's failure path disconnects; with no connection that is refused too.
                Assert.NotEqual((uint)MESIF_ERR.GF_NORMAL, db.Lib.DisconnectServer());
            }
        }

        private static string Text(byte[] record, int offset, int size)
        {
            return Encoding.Unicode.GetString(record, offset, size).TrimEnd('\0');
        }

        private static int Int(byte[] record, int offset)
        {
            return BitConverter.ToInt32(record, offset);
        }

        /// <summary>
        /// One MESIFLib over caller-owned unmanaged blocks, as ServerAccessor holds it.
        /// </summary>
        private sealed class Connection : IDisposable
        {
            private readonly List<IntPtr> m_blocks = new List<IntPtr>();
            internal readonly MESIFLib Lib;

            internal Connection()
            {
                Lib = new MESIFLib(Alloc(64));
            }

            internal uint Connect(string dsn, string user, string password, out ConnectInfoODBC info)
            {
                info = new ConnectInfoODBC
                {
                    lSrvType = 1, pchIpaddr = "127.0.0.1", pwchUser = user, pwchPass = password,
                    pwchDSN = dsn, lTimeout = 5, lDBType = 4, uchClientPrdctType = 2, usClientSWVer = 1
                };
                IntPtr ptr = Alloc(Marshal.SizeOf(typeof(ConnectInfoODBC)));
                Marshal.StructureToPtr(info, ptr, false);
                uint ret = Lib.ConnectServer(ptr);
                info = (ConnectInfoODBC)Marshal.PtrToStructure(ptr, typeof(ConnectInfoODBC));
                return ret;
            }

            /// <summary>
            /// Sends a list request (with a table or procedure name when given), then fetches its
            /// records batch by batch and returns each record's bytes.
            /// </summary>
            internal List<byte[]> List(Func<IntPtr, uint> request, string name, byte[] types, int recordSize, int batch)
            {
                IntPtr recSize = Alloc(4);
                IntPtr arg;
                if (null == name)
                {
                    arg = Alloc(Marshal.SizeOf(typeof(ListArg)));
                    Marshal.StructureToPtr(new ListArg { plRecSize = recSize, plDBVersion = Alloc(4) }, arg, false);
                }
                else
                {
                    arg = Alloc(Marshal.SizeOf(typeof(NamedListArg)));
                    Marshal.StructureToPtr(new NamedListArg
                    {
                        pwchName = name + '\0', lNameLen = Encoding.Unicode.GetByteCount(name) + 2,
                        plRecSize = recSize, plDBVersion = Alloc(4)
                    }, arg, false);
                }
                Assert.Equal((uint)MESIF_ERR.GF_NORMAL, request(arg));

                var records = new List<byte[]>();
                IntPtr typesPtr = Alloc(types.Length);
                Marshal.Copy(types, 0, typesPtr, types.Length);
                IntPtr recordsArg = Alloc(Marshal.SizeOf(typeof(RecordsArg)));
                Marshal.StructureToPtr(new RecordsArg
                {
                    lRecordSize = batch, lColumSize = types.Length, puchDataType = typesPtr,
                    pvDataBuf = Alloc(65536), lDataBufLen = 65536
                }, recordsArg, false);
                for (int left = Marshal.ReadInt32(recSize); 0 < left; left -= batch)
                {
                    Assert.Equal((uint)MESIF_ERR.GF_NORMAL, Lib.GetRecords(recordsArg));
                    var result = (RecordsArg)Marshal.PtrToStructure(recordsArg, typeof(RecordsArg));
                    Assert.Equal(Math.Min(left, batch) * recordSize, result.lRecordDataSize);
                    for (int offset = 0; offset < result.lRecordDataSize; offset += recordSize)
                    {
                        var record = new byte[recordSize];
                        Marshal.Copy(result.pvDataBuf + offset, record, 0, recordSize);
                        records.Add(record);
                    }
                }
                return records;
            }

            private IntPtr Alloc(int size)
            {
                IntPtr ptr = Marshal.AllocCoTaskMem(size);
                m_blocks.Add(ptr);
                return ptr;
            }

            public void Dispose()
            {
                Lib.DisconnectServer();
                Lib.Dispose();
                m_blocks.ForEach(Marshal.FreeCoTaskMem);
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct ListArg
        {
            public IntPtr plRecSize;
            public IntPtr plDBVersion;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct NamedListArg
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pwchName;
            public int lNameLen;
            public IntPtr plRecSize;
            public IntPtr plDBVersion;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct RecordsArg
        {
            public int lRecordNum;
            public int lRecordSize;
            public int lColumSize;
            public int lRecordSizeResult;
            public int lRecordDataSize;
            public int lNullChkDataSize;
            public int lErrRecordNum;
            public int lErrColumNum;
            public IntPtr puchDataType;
            public IntPtr pvDataBuf;
            public int lDataBufLen;
        }
    }
}
