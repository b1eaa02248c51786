/*
 * Runs the database browse calls of ServerAccessIf against a prepared test database and checks the
 * lists and error codes they return. Each test builds three data sets: a connection description
 * from Server, a results set from Results holding one empty table per kind of browse call, and an
 * error set from Errors. The call fills them by ref, returns 0 on success and 1 on failure, and
 * reports the row count through total. Column turns one result column into strings, so expected
 * values can be written as text whatever the column's type. The tests share only the database,
 * which must already hold two tables and one procedure.
 */
using System.Data;
using System.Linq;
using System.Net;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;
using Xunit;

namespace MESInterfaceUnit.Tests
{
    /// <summary>
    /// The database browse lists as the BusinessLogicLayer's Server class asks for them: through 006's
    /// ServerAccessIf, its ServerAccessor and 004's MESIFLib, over the ODBC stand-in of the DB-server
    /// library. Needs the database that stubs/MESIFLIB/setup-test-db.sh makes (DSN MESIFTEST).
    /// </summary>
    public class CLRWrapperMESIFLIBTests
    {
        /// <summary>
        /// The data source name, user and password that Server puts into the connection row. The
        /// refusal test passes a wrong password or an unknown data source name in place of these to
        /// force a connect failure.
        /// </summary>
        private const string Dsn = "MESIFTEST";
        private const string User = "mesif_test";
        private const string Password = "mesif_test_pw";

        [Fact]
        public void ListsTheTablesOfTheDatabase()
        {
            DataSet results = Results();
            DataSet errors = Errors();
            int total;

            // Only two tables exist, so total must equal the number of rows. The names are sorted
            // before the comparison because the test does not rely on the order the call returns
            // them in.
            Assert.Equal(0, ServerAccessIf.GetTableList(Server(Dsn, Password), out total, ref results, ref errors));
            Assert.Equal(new[] { "production_result", "work_order" }, Column(results, "DB_TABLE_INFO", "DB_TBL_NM").OrderBy(n => n));
            Assert.Equal(2, total);
        }

        [Fact]
        public void ListsTheFieldsOfATableWithTheirDataTypes()
        {
            DataSet results = Results();
            DataSet errors = Errors();
            int total;

            Assert.Equal(0, ServerAccessIf.GetFieldList(Server(Dsn, Password), "work_order", out total, ref results, ref errors));
            // Field names are compared unsorted, so the call must return them in the order they
            // are defined in the table.
            Assert.Equal(new[] { "order_id", "item_code", "quantity", "due_at" }, Column(results, "DB_FIELD_INFO", "DB_FLD_NM"));
            // MesIfType: integer and numeric(10,0) INT (1), varchar UNI_CHAR (6), timestamp DATE (4).
            Assert.Equal(new[] { "1", "6", "1", "4" }, Column(results, "DB_FIELD_INFO", "DB_FIELD_DATA_TYPE"));
        }

        [Fact]
        public void ListsTheProceduresOfTheDatabase()
        {
            DataSet results = Results();
            DataSet errors = Errors();
            int total;

            Assert.Equal(0, ServerAccessIf.GetProcList(Server(Dsn, Password), out total, ref results, ref errors));
            // The database defines a single procedure, so exactly one name row is expected.
            Assert.Equal(new[] { "register_result" }, Column(results, "DB_PROC_INFO", "DB_PROC_NAME"));
        }

        [Fact]
        public void ListsTheParametersOfAProcedureWithTheirDirections()
        {
            DataSet results = Results();
            DataSet errors = Errors();
            int total;

            Assert.Equal(0, ServerAccessIf.GetProcParamList(Server(Dsn, Password), "register_result", out total, ref results, ref errors));
            // POSITION_NO is an int column and PARAM_IO a ushort column. Column turns both into
            // decimal text such as "1", so one string array fits either type.
            Assert.Equal(new[] { "1", "2", "3" }, Column(results, "DB_PARAM_INFO", "POSITION_NO"));
            Assert.Equal(new[] { "p_line_no", "p_good_count", "p_result_id" }, Column(results, "DB_PARAM_INFO", "PARAM_NAME"));
            // 0 input, 1 output.
            Assert.Equal(new[] { "0", "0", "1" }, Column(results, "DB_PARAM_INFO", "PARAM_IO"));
        }

        [Theory]
        [InlineData(Dsn, "wrong_password")]
        [InlineData("NO_SUCH_DSN", Password)]
        public void RefusesAWrongPasswordOrAnUnknownDataSource(string dsn, string password)
        {
            DataSet results = Results();
            DataSet errors = Errors();
            int total;

            // Both cases fail while connecting, so no list is read: the call returns 1, total
            // stays 0, and the failure code lands in the first ERROR_INFO row.
            Assert.Equal(1, ServerAccessIf.GetTableList(Server(dsn, password), out total, ref results, ref errors));
            Assert.Equal(0, total);
            // DB_CONNECT_FAILED_DENY, the code the error messages are looked up by.
            Assert.Equal(0x6101UL, errors.Tables["ERROR_INFO"].Rows[0].Field<ulong>("ERROR_CODE"));
        }

        [Fact]
        public void AnUnknownTableGivesTheNoFieldsError()
        {
            DataSet results = Results();
            DataSet errors = Errors();
            int total;

            // Here the connection succeeds, and the failure comes from finding no field rows for
            // the name. Its code is still written to the first ERROR_INFO row.
            Assert.Equal(1, ServerAccessIf.GetFieldList(Server(Dsn, Password), "no_such_table", out total, ref results, ref errors));
            // DB_GETFIELD_FAILED_NO_RECORD
            Assert.Equal(0x6303UL, errors.Tables["ERROR_INFO"].Rows[0].Field<ulong>("ERROR_CODE"));
        }

        /// <summary>
        /// DB_SERVER_INFO as Server.cs fills it from a server setting (PostgreSQL, timeout 3).
        /// </summary>
        private static DataSet Server(string dsn, string password)
        {
            // Builds the single DB_SERVER_INFO row that the accessor reads. Each column is given
            // its own type (ushort, IPAddress, ulong), so the row's values must match those types
            // exactly or Rows.Add throws.
            var ds = new DataSet();
            DataTable table = ds.Tables.Add("DB_SERVER_INFO");
            table.Columns.Add("SERVER_TYPE", typeof(ushort));
            table.Columns.Add("IP_ADDR", typeof(IPAddress));
            table.Columns.Add("PORT_NO", typeof(ushort));
            table.Columns.Add("USR_NM", typeof(string));
            table.Columns.Add("PSW", typeof(string));
            table.Columns.Add("DATA_SOURCE", typeof(string));
            table.Columns.Add("DB_TYPE", typeof(ulong));
            table.Columns.Add("SERVER_TIMEOUT", typeof(ulong));
            // The values follow the column order above: server type 1, the loopback address, port
            // 5432, the user, the given password and data source, then the DB_TYPE value and a
            // timeout of 3.
            table.Rows.Add((ushort)1, IPAddress.Loopback, (ushort)5432, User, password, dsn, 50000UL, 3UL);
            return ds;
        }

        /// <summary>
        /// The result tables the calls fill (each takes its own one) and DB_ERROR_INFO.
        /// </summary>
        private static DataSet Results()
        {
            // Every result table any of the four calls can fill sits in one set, so the same
            // Results() serves every test. DB_ERROR_INFO gets only ushort columns, one for each
            // over-limit or unsupported condition.
            var ds = new DataSet();
            ds.Tables.Add("DB_TABLE_INFO").Columns.Add("DB_TBL_NM", typeof(string));
            DataTable fields = ds.Tables.Add("DB_FIELD_INFO");
            fields.Columns.Add("DB_FLD_NM", typeof(string));
            fields.Columns.Add("DB_FIELD_DATA_TYPE", typeof(ushort));
            ds.Tables.Add("DB_PROC_INFO").Columns.Add("DB_PROC_NAME", typeof(string));
            DataTable parameters = ds.Tables.Add("DB_PARAM_INFO");
            parameters.Columns.Add("POSITION_NO", typeof(int));
            parameters.Columns.Add("PARAM_NAME", typeof(string));
            parameters.Columns.Add("PARAM_TYPE", typeof(ushort));
            parameters.Columns.Add("PARAM_IO", typeof(ushort));
            DataTable dbErrors = ds.Tables.Add("DB_ERROR_INFO");
            foreach (string column in new[] { "IS_OVER_RECORD_NUM", "IS_OVER_STRING_LENGTH", "IS_UNSUPPORT_FORMAT", "IS_UNSUPPORT_DB_TYPE", "IS_UNSUPPORT_DATA_TYPE" })
            {
                dbErrors.Columns.Add(column, typeof(ushort));
            }
            return ds;
        }

        /// <summary>
        /// ERROR_CODE is read back with Field&lt;ulong&gt;, so this column must stay typed ulong or
        /// the read throws. The note columns take any object.
        /// </summary>
        private static DataSet Errors()
        {
            var ds = new DataSet();
            DataTable table = ds.Tables.Add("ERROR_INFO");
            table.Columns.Add("ERROR_CODE", typeof(ulong));
            table.Columns.Add("ERROR_CODE_SUB", typeof(ulong));
            table.Columns.Add("ERROR_NOTE1", typeof(object));
            table.Columns.Add("ERROR_NOTE2", typeof(object));
            table.Columns.Add("ERROR_NOTE3", typeof(object));
            return ds;
        }

        private static string[] Column(DataSet results, string table, string column)
        {
            // Cast<DataRow> makes the untyped row collection usable with LINQ. ToString turns each
            // number into its decimal text and DBNull into an empty string, and the row order is
            // kept.
            return results.Tables[table].Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }
    }
}
