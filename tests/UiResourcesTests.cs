/*
 * Checks that the user interface's resource classes give a non-empty text for every string key,
 * that message formats accept the arguments their callers pass, that error sets built by
 * MessageHelper or by the business layer become box text naming the reported items, and that icons
 * and bitmaps load at their sizes. ErrorBoxText calls MessageHelper's non-public GetMessage by
 * reflection, so box text can be checked without showing a box. The job tests first need a new
 * project from TestSetup, and each ends with Cancel after its second Init.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using Xunit;

namespace MESInterfaceUnit.Tests
{
    /// <summary>
    /// The user interface reads every caption, message and image through its resource classes.
    /// </summary>
    public class UiResourcesTests
    {
        [Theory]
        [InlineData(typeof(Resources))]
        [InlineData(typeof(ResourcesForRALLEVIK))]
        [InlineData(typeof(Messages))]
        [InlineData(typeof(MessagesForRALLEVIK))]
        [InlineData(typeof(UnitErrors))]
        [InlineData(typeof(ToolErrors))]
        [InlineData(typeof(ToolErrorsSubMsg))]
        [InlineData(typeof(PrjDataTable))]
        public void EveryKeyOfAResourceClassHasText(System.Type resourceClass)
        {
            // Resource classes expose their entries as static non-public properties; only the
            // string-typed ones are kept, so image entries and the ResourceManager property are
            // skipped.
            PropertyInfo[] keys = resourceClass.GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(string)).ToArray();
            // Without this check, a class where no string property is found would pass, because
            // its missing list would also be empty.
            Assert.NotEmpty(keys);
            // GetValue(null, null) reads the static property; every key whose text is null or
            // empty is collected, so one failure lists all such keys at once.
            string[] missing = keys.Where(p => string.IsNullOrEmpty((string)p.GetValue(null, null)))
                .Select(p => p.Name).ToArray();
            Assert.Empty(missing);
        }

        [Fact]
        public void MessagesTakeTheArgumentsTheirCallersPass()
        {
            // string.Format throws FormatException when a placeholder index is beyond the
            // arguments given, so each line also proves the text needs no more arguments than its
            // caller passes.
            Assert.Contains("Line1", string.Format(Messages.AccessDeviceEditor_ConfirmDelete, 1, "Line1"));
            Assert.Contains("127.0.0.1", string.Format(Messages.OnlineActionCall_ConfirmWrite_Hub, "127.0.0.1"));
            // A failed CSV import names the log file that the data access layer wrote.
            Assert.Contains("csv_open.log", string.Format(MessageHelper.GetMainMessage(0x4319, 0), "csv_open.log"));
        }

        /// <summary>The text an error box shows for an error set, as MessageHelper.ShowError makes it.</summary>
        private static string ErrorBoxText(DataSet es)
        {
            // The overload is chosen by its exact parameter types (DataSet, string); if none
            // matches, make is null and the Invoke below throws.
            MethodInfo make = typeof(MessageHelper).GetMethod("GetMessage", BindingFlags.Static | BindingFlags.NonPublic,
                null, new[] { typeof(DataSet), typeof(string) }, null);
            return (string)make.Invoke(null, new object[] { es, string.Empty });
        }

        [Fact]
        public void ErrorBoxesNameTheItemsTheirCallersReport()
        {
            // A grid refuses a pasted value: the box names the column and the pasted text.
            using (DataSet es = MessageHelper.MakeErrorSet(0x5504, 0, 0, string.Empty, MessageHelper.MakeErrorNote("Notice data", "X9")))
            {
                string text = ErrorBoxText(es);
                Assert.Contains("Notice data", text);
                Assert.Contains("X9", text);
            }

            // The business layer refuses a second job of the same name: each line names the job and the setting.
            TestSetup.StartWithNewProject();
            DataSet ds;
            // Init with name Job1 and number 1, then Commit by the new row's JB_ID, stores a first
            // job, so the second Init with the same name makes a duplicate.
            Assert.True(JobCompositionFormIF.Init(0, out ds, "Job1", 1));
            Assert.True(JobCompositionFormIF.Commit(ds.Tables["JOBS_INFO"].Rows[0].Field<ushort>("JB_ID"), ds));
            Assert.True(JobCompositionFormIF.Init(0, out ds, "Job1", 2));
            DataSet errors;
            // False means the check found the duplicate, and errors holds the error set built for
            // it.
            Assert.False(JobCompositionFormIF.CheckJobNameDuplicate(out errors));
            // The expected line joins the second job's number 2, its name Job1 and the
            // PRJ_DT_JB_NM caption.
            Assert.Contains("Job [No.2: Job1]: " + PrjDataTable.PRJ_DT_JB_NM, ErrorBoxText(errors));
            Assert.True(JobCompositionFormIF.Cancel());
        }

        [Fact]
        public void AnErrorSetWhoseRowsAreAcceptedStillGivesItsMessage()
        {
            TestSetup.StartWithNewProject();
            DataSet ds;
            Assert.True(JobCompositionFormIF.Init(0, out ds, "Job1", 1));
            Assert.True(JobCompositionFormIF.Commit(ds.Tables["JOBS_INFO"].Rows[0].Field<ushort>("JB_ID"), ds));
            Assert.True(JobCompositionFormIF.Init(0, out ds, "Job1", 2));
            DataSet errors;
            Assert.False(JobCompositionFormIF.CheckJobNameDuplicate(out errors));
            // AcceptChanges marks every row Unchanged; the message must still come out, so
            // GetMessageList cannot depend on the rows' state.
            errors.AcceptChanges();
            Assert.Contains("Job [No.2: Job1]", MessageHelper.GetMessageList(errors, 0, true).Single());
            Assert.True(JobCompositionFormIF.Cancel());
        }

        [Fact]
        public void IconAndBitmapLoad()
        {
            Icon icon = Icons.App_multi;
            Assert.True(icon.Width > 0);
            Bitmap bitmap = Icons.Home_32;
            // Home_32 must load at a width of 32 pixels, and DBMultiInsert at a height of 16.
            Assert.Equal(32, bitmap.Width);
            Assert.Equal(16, Resources.DBMultiInsert.Height);
        }
    }
}
