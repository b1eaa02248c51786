using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose;
using Xunit;

namespace MESInterfaceUnit.Tests
{
    /// <summary>
    /// The diagnosis screens of the UI (010): their grids and the closing of their windows.
    /// </summary>
    public class DiagnoseTests
    {
        [Fact]
        public void WarningCellsOfTheDiagnosisGridsShowNothingOrTheirIcon()
        {
            TestSetup.OnWindowThread(() =>
            {
                // The diagnosis pages bind a warning column that holds an Icon, or DBNull for no warning.
                using (CustomDataGridView grid = new CustomDataGridView())
                {
                    grid.Columns.Add(new DataGridViewImageColumn());
                    grid.AllowUserToAddRows = false;
                    grid.Rows.Add(DBNull.Value);
                    grid.Rows.Add(SystemIcons.Warning);

                    Assert.Null(grid.Rows[0].Cells[0].FormattedValue);
                    Assert.IsAssignableFrom<Image>(grid.Rows[1].Cells[0].FormattedValue);
                }
            });
        }

        [Fact]
        public void DiagnosisWindowWithItsOwnClosingHandlerClosesWithoutError()
        {
            TestSetup.OnWindowThread(() =>
            {
                // The DB buffer window leaves its page in its own FormClosing handler; the page must
                // still be there when that handler runs.
                Exception thrown = null;
                ThreadExceptionEventHandler record = (sender, e) => thrown = e.Exception;
                Application.ThreadException += record;
                try
                {
                    using (DiagnoseDBBufForm form = new DiagnoseDBBufForm())
                    {
                        form.Show();
                        form.Close();
                        Assert.Equal(DialogResult.Cancel, form.DialogResult);
                    }
                }
                finally
                {
                    Application.ThreadException -= record;
                }
                Assert.Null(thrown);
            });
        }
    }
}
