/*
 * Drives label import and label update through the label screens and form interfaces. The
 * constructor makes a temporary folder, saves the MajorVersion and MinorVersion values under
 * ToolKeyPath, sets them to 1 and "015", and then starts the program with a new project; Dispose
 * puts the registry values back, or deletes them if they were absent, and removes the folder.
 * Tests write label XML with Start at a chosen address, add a device that names that file, parse
 * it with LabelImportCommon, tick grid rows on the select page, and commit the result into a
 * device tag. Tests that drive screens run inside TestSetup.OnWindowThread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport;
using Microsoft.Win32;
using Xunit;

namespace MESInterfaceUnit.Tests
{
    /// <summary>
    /// Label import and update: the engineering tool stand-in exports the label XML named as the project,
    /// the label screens show it in the grid replacement, and the BLInterface stores the ticked labels.
    /// </summary>
    public class LabelImportTests : IDisposable
    {
        /// <summary>Registry key of the engineering tool's install that GXW3CallLibManager reads.</summary>
        private const string ToolKeyPath = @"SOFTWARE\MELVIRIX\SWnDN-GPPW3\CurrentVersion";

        /// <summary>Global labels: a bit, a word and an array of three words.</summary>
        private const string LabelXml =
            "<project xmlns=\"http://www.plcopen.org/xml/tc6_0201\"><instances><configurations><configuration name=\"C\">"
            + "<globalVars name=\"Line\">"
            + "<variable name=\"Start\" address=\"{0}\"><type><BOOL /></type></variable>"
            + "<variable name=\"Count\" address=\"D100\"><type><WORD /></type></variable>"
            + "<variable name=\"Data\" address=\"D200\"><type><array><dimension lower=\"0\" upper=\"2\" />"
            + "<baseType><INT /></baseType></array></type></variable>"
            + "</globalVars></configuration></configurations></instances></project>";

        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "LabelImportTests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The value found before the test, or null if there was none; Dispose restores it.
        /// </summary>
        private readonly object m_major;

        private readonly object m_minor;

        public LabelImportTests()
        {
            Directory.CreateDirectory(m_folder);
            // CreateSubKey opens the key, or creates it if it is missing, with write access;
            // LocalMachine needs rights to write to that hive.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ToolKeyPath))
            {
                m_major = key.GetValue("MajorVersion");
                m_minor = key.GetValue("MinorVersion");
                // SetValue takes the registry kind from the .NET type: the int 1 is stored as a
                // DWORD and "015" as a string.
                key.SetValue("MajorVersion", 1);
                key.SetValue("MinorVersion", "015");
            }

            // The program's start: common layer (reads the installed version), data access, add-ins, business logic.
            TestSetup.StartWithNewProject();
        }

        public void Dispose()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ToolKeyPath))
            {
                foreach (KeyValuePair<string, object> value in new Dictionary<string, object> { { "MajorVersion", m_major }, { "MinorVersion", m_minor } })
                {
                    // null means the value did not exist, so it is deleted; passing false means no
                    // exception is thrown if it is already gone.
                    if (null == value.Value)
                    {
                        key.DeleteValue(value.Key, false);
                    }
                    else
                    {
                        // Writes the saved object back under the same name.
                        key.SetValue(value.Key, value.Value);
                    }
                }
            }
            Directory.Delete(m_folder, true);
        }

        /// <summary>Writes the label XML with Start at the given device.</summary>
        private string WriteLabels(string startAddress)
        {
            string file = Path.Combine(m_folder, "line.xml");
            // {0} takes the address, so "M10" gives address="M10" for Start; every call overwrites
            // the same line.xml.
            File.WriteAllText(file, string.Format(LabelXml, startAddress));
            return file;
        }

        /// <summary>An access device that names a label project, as the device screen's label source sets it.</summary>
        private static ushort AddLabelDevice(string project)
        {
            DataSet ds;
            // Init with ID 0 gives a new device row named PLC1 in ACCESS_DEVICES.
            Assert.True(DeviceFormIF.Init(0, out ds, "PLC1", 2));
            DataRow device = ds.Tables["ACCESS_DEVICES"].Rows[0];
            device["DEV_TYP_CD"] = (ushort)1;
            device["GLB_LB_FG"] = (ushort)1;
            device["GLB_LB_PH"] = project;
            // The device ID is read from the row after Commit and returned to the caller.
            Assert.True(DeviceFormIF.Commit(device.Field<ushort>("DEV_ID"), ds));
            return device.Field<ushort>("DEV_ID");
        }

        /// <summary>Ticks the grid row that shows the label.</summary>
        private static void Tick(CustomDisplayFlexGrid grid, string label)
        {
            // Searches only the non-fixed rows for the label name in column 0; Single throws if
            // the label is missing or shown twice.
            int row = Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed).Single(r => label == (string)grid[r, 0]);
            grid.SetCellCheck(row, grid.Tree.Column, CheckEnum.TSChecked);
        }

        /// <summary>
        /// Closes the message box that a broken job would wait on, so that the test fails instead of hanging
        /// (the timer ticks only inside such a box's message loop).
        /// </summary>
        private static System.Windows.Forms.Timer CloseMessageBoxesAfter(int milliseconds)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = milliseconds };
            // ToList copies the open forms first, because closing them changes
            // Application.OpenForms during the loop; every open form is closed, not only message
            // boxes.
            timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(form => form.Close());
            timer.Start();
            return timer;
        }

        /// <summary>Imports the ticked labels into a new device tag as the label data select screen does.</summary>
        private static ushort ImportIntoNewTag(ushort deviceID, List<LabelImportGxw3DataInfo> labels, params string[] ticked)
        {
            DataSet tag;
            // Init with ID 0 creates the tag; its TG_ID is read back from the first row.
            Assert.True(DeviceTagFormIF.Init(0, out tag, "Tag1", 1));
            ushort tagID = tag.Tables["COMPONENTS_DEVICE_TAGS"].Rows[0].Field<ushort>("TG_ID");
            DataTable elements = tag.Tables["COMPONENTS_DEVICE_TAGS_LIST"];
            using (LabelImportDataSelectControl page = new LabelImportDataSelectControl())
            {
                page.GlobalLabelList = labels;
                page.AccessDeviceID = deviceID;
                page.DeviceTagID = tagID;
                // The page gets an empty clone with the same columns; the rows it creates are
                // copied back into elements afterwards.
                page.blTableElement = elements.Clone();
                page.EnterPage(null);
                CustomDisplayFlexGrid grid = page.Controls.OfType<CustomDisplayFlexGrid>().Single();
                // One grid row per list entry, parents and children alike, in list order.
                Assert.Equal(labels.Select(l => l.LabelName), Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed).Select(r => (string)grid[r, 0]));
                foreach (string label in ticked)
                {
                    Tick(grid, label);
                }

                // The OK click comes before CanLeavePage, in the same order the dialog sees from a
                // user.
                page.Controls.OfType<Button>().Single(b => "m_buttonOK" == b.Name).PerformClick();
                // Leaving the using block disposes the timer, so it cannot close forms later in
                // the test.
                using (CloseMessageBoxesAfter(5000))
                {
                    Assert.True(page.CanLeavePage(null));
                }
                page.LeavePage(null);
                Assert.Equal(PageResult.OK, page.PageResult);
                // ImportRow copies each row's values and row state into the tag's real element
                // table.
                foreach (DataRow element in page.blTableElement.Rows)
                {
                    elements.ImportRow(element);
                }
            }
            Assert.True(DeviceTagFormIF.Commit(tagID, tag));
            return tagID;
        }

        [Fact]
        public void TickedGlobalLabelsOfTheDevicesLabelProjectBecomeDeviceTagElements()
        {
            TestSetup.OnWindowThread(() =>
            {
                string project = WriteLabels("M0");
                ushort deviceID = AddLabelDevice(project);

                // The project select screen lists the device with its label project.
                DataSet devices;
                // The listed row is found by the new device's ID, not by position.
                Assert.True(LabelProjectSelectFormIF.Init(out devices));
                Assert.True(LabelProjectSelectFormIF.GetData(out devices));
                DataRow listed = devices.Tables["LABEL_IMPORT_DEVICES"].AsEnumerable().Single(r => deviceID == r.Field<ushort>("DEV_ID"));
                Assert.Equal(project, listed.Field<string>("GLB_LB_PH"));
                Assert.True(LabelProjectSelectFormIF.Commit(devices));

                List<LabelImportGxw3DataInfo> labels;
                // Parsing gives parent entries and child entries; only the children carry
                // addresses.
                Assert.True(new LabelImportCommon().GetLabelImportGxw3DataInfoList(project, 1, out labels));
                // Worked example: Data is an INT array from 0 to 2 at D200, so it expands to D200,
                // D201 and D202, after Start at M0 and Count at D100.
                Assert.Equal(new[] { "M0", "D100", "D200", "D201", "D202" }, labels.Where(l => l.IsChild).Select(l => l.Address));

                // Data[1] is the array's second element, which is address D201.
                ushort tagID = ImportIntoNewTag(deviceID, labels, "Start", "Data[1]");

                // The DeviceTag page lists the two new elements, linked to their labels.
                DataSet tag;
                Assert.True(DeviceTagFormIF.GetData(tagID, out tag));
                // DLT_FG = 0 drops rows marked as deleted, and ODR sorts the rest into their
                // stored order.
                DataRow[] elements = tag.Tables["COMPONENTS_DEVICE_TAGS_LIST"].Select("DLT_FG = 0", "ODR");
                Assert.Equal(new[] { "Start", "Data[1]" }, elements.Select(r => r.Field<string>("GLB_LB")));
                Assert.Equal(new[] { "M0", "D201" }, elements.Select(r => r.Field<string>("TP_ADDR")));
                // Every new element points at the device whose label project supplied it.
                Assert.All(elements, r => Assert.Equal(deviceID, r.Field<ushort>("DEV_ID")));
            });
        }

        [Fact]
        public void AFileThatIsNotLabelXmlGivesNoLabels()
        {
            string other = Path.Combine(m_folder, "other.xml");
            File.WriteAllText(other, "<other />");

            List<LabelImportGxw3DataInfo> labels;
            // Well-formed XML that is not a label project gives false.
            Assert.False(new LabelImportCommon().GetLabelImportGxw3DataInfoList(other, 1, out labels));
            // A missing file also gives false, with no exception.
            Assert.False(new LabelImportCommon().GetLabelImportGxw3DataInfoList(Path.Combine(m_folder, "missing.xml"), 1, out labels));
        }

        [Fact]
        public void AMovedGlobalLabelIsOfferedForUpdate()
        {
            TestSetup.OnWindowThread(() =>
            {
                // Both WriteLabels calls write the same M0 content to the same file, so the device
                // and the parsed list agree.
                ushort deviceID = AddLabelDevice(WriteLabels("M0"));
                List<LabelImportGxw3DataInfo> labels;
                Assert.True(new LabelImportCommon().GetLabelImportGxw3DataInfoList(WriteLabels("M0"), 1, out labels));
                // Start is imported at M0 and Count at D100; then the file is rewritten with Start
                // at M10.
                ImportIntoNewTag(deviceID, labels, "Start", "Count");

                // Start moves to M10 in the tool; Count stays.
                Assert.True(new LabelImportCommon().GetLabelImportGxw3DataInfoList(WriteLabels("M10"), 1, out labels));
                using (LabelUpdateDataSelectControl page = new LabelUpdateDataSelectControl())
                {
                    // Keyed by device ID: the page compares each device's fresh labels with its
                    // tag elements.
                    page.updateGlobalLabelList = new Dictionary<ushort, List<LabelImportGxw3DataInfo>> { { deviceID, labels } };
                    // PrepareControl has to succeed before EnterPage builds the grid.
                    Assert.True(page.PrepareControl());
                    page.EnterPage(null);
                    CustomDisplayFlexGrid grid = page.Controls.OfType<CustomDisplayFlexGrid>().Single();
                    // Root, the tag, and the one element whose label changed.
                    Assert.Equal(grid.Rows.Fixed + 3, grid.Rows.Count);
                    // The third row under the fixed rows is the changed element; column 3 shows
                    // its new address, M10, while the unchanged Count is not listed.
                    Assert.Equal("Start", grid[grid.Rows.Fixed + 2, 0]);
                    Assert.Equal("M10", grid[grid.Rows.Fixed + 2, 3]);
                    // Cancel leaves the stored elements as they were.
                    Assert.True(LabelDataUpdateFormIF.Cancel());
                }
            });
        }
    }
}
