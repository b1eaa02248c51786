/*
 * Drives the page that configures one action's database communication: the operator picks a
 * communication kind (select, insert, update, delete, multi-select, multi-insert or stored
 * procedure) and an access table or procedure, and the tab pages for that kind are built below.
 * Data moves two ways: ViewToData and FlushChildData push the combos and child tabs to BL, while
 * DataToView and LoadChildData read them back and refresh the SQL preview and status bar. Changing
 * the kind or the table runs checks and confirmations that can clear dependent data, rebuild
 * allocation rows through CreateFieldData, or roll m_dataSet back with RejectChanges. EnterPage
 * must run before the rest. Leaving with OK checks the child tabs and BL before BL.Commit, and
 * leaving with Cancel asks for confirmation when something was edited and then calls BL.Cancel.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BL = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.DBCommunicationActionFormIF;
using C = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using CommonI = GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using D = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using AccessTableEditor = GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable.AccessTableEditor;
using MessageHelper = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper;
using ResourceHelper = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.ResourceHelper;
using DBComPage = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobCommon.DBComPage;
using ActionCommonI = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.ActionCommonIF;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    public partial class ActionDBComControl : C.PageControl
    {
        /// <summary>
        /// Last DataSet read through BL.GetData, and many steps reload it. The kind and table
        /// checks call AcceptChanges before flushing into it, so RejectChanges can undo those
        /// writes.
        /// </summary>
        private DataSet m_dataSet;
        /// <summary>
        /// Result set by the OK or Cancel button. CanLeavePage branches on it, passes it to every
        /// child tab and resets it to None on refusal, and LeavePage copies it to PageResult.
        /// </summary>
        private C.PageResult m_workPageResult;
        /// <summary>
        /// Set whenever the kind combo's SelectionChanging runs, even when the change is refused,
        /// and cleared at the end of EnterPage. IsEditing checks it first.
        /// </summary>
        private bool m_editing;

        /// <summary>
        /// Maps table ID to its table-list row. MakeMap rebuilds it from rows whose delete flag is
        /// 0, and CanChangeAccessTable reads the table type from it.
        /// </summary>
        private Dictionary<ushort, DataRow> m_mapTable;

        /// <summary>
        /// Communication kind the tab pages were last built for. SetDBComKind compares against it
        /// to decide whether to rebuild tabs and pictures, and GetDBComKind returns it to the child
        /// tabs. It is 0 until a kind is applied and is reset to 0 in EnterPage, so any nonzero
        /// stored kind counts as a change.
        /// </summary>
        private ushort m_tabDBComType;

        /// <summary>
        /// Turns true after the first CreateFieldData call and is never reset here. From then on,
        /// table and kind changes rebuild the allocation rows automatically.
        /// </summary>
        private bool m_completeCreateField;
        /// <summary>
        /// SQL size from BL.GetSQLCodeSize, or the length of the SQL text when that size is 0.
        /// </summary>
        private decimal m_SqlCodeSize;

        private List<DBComPage> m_invisiblePageList = new List<DBComPage>();

        /// <summary>
        /// Display name of each communication kind, used to fill the confirmation shown when
        /// switching kind would delete tab data. A kind missing here makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<ushort, string> m_dbComKind2Name = new Dictionary<ushort, string>
        {
            {C.CommonDefine.DBComType.DBSelect, Properties.Resources.CommonDefine_DBComType_DBSelect},
            {C.CommonDefine.DBComType.DBInsert, Properties.Resources.CommonDefine_DBComType_DBInsert},
            {C.CommonDefine.DBComType.DBUpdate, Properties.Resources.CommonDefine_DBComType_DBUpdate},
            {C.CommonDefine.DBComType.DBDelete, Properties.Resources.CommonDefine_DBComType_DBDelete},
            {C.CommonDefine.DBComType.DBMultiSelect, Properties.Resources.CommonDefine_DBComType_DBMultiSelect},
            {C.CommonDefine.DBComType.StoredProcedure, Properties.Resources.CommonDefine_DBComType_StoredProcedure},
            {C.CommonDefine.DBComType.DBMultiInsert, Properties.Resources.CommonDefine_DBComType_DBMultiInsert}
        };

        /// <summary>
        /// Set in EnterPage before anything is shown. UpdateStatus does nothing until then, so
        /// LoadResource called earlier leaves the status bar alone.
        /// </summary>
        private bool m_loaded;

        /// <summary>
        /// ChangeDBPage asks this for the tab descriptors of a kind.
        /// </summary>
        private ActionDBComTabCreater m_dbTabCreater;
        /// <summary>
        /// Descriptors of the tabs currently built, kept sorted by Index. ChangeDBPage reuses the
        /// entries whose Index stays, and LoadResource and IsEditing walk their CreatedPage.
        /// </summary>
        private List<ActionDBComTabCreateInfo> m_dbTabCreatedInfos;

        public ActionDBComControl()
        {
            // Designer controls must exist before Initialize touches the combos and the tab
            // control.
            this.InitializeComponent();
            this.Initialize();
        }

        private void Initialize()
        {
            this.AcceptButton = this.m_okButton;
            this.CancelButton = this.m_cancelButton;
            this.m_mapTable = new Dictionary<ushort, DataRow>();
            this.m_dbTabCreater = new ActionDBComTabCreater();
            this.m_dbTabCreatedInfos = new List<ActionDBComTabCreateInfo>();

            // Removes any tab pages left by the designer. Tabs are only created by ChangeDBPage
            // once a kind is applied.
            this.m_dbComTabControl.TabPages.Clear();

            this.m_invisiblePageList.Add(DBComPage.Assign);
            this.m_invisiblePageList.Add(DBComPage.Narrow);
            this.m_invisiblePageList.Add(DBComPage.Sort);
            this.m_invisiblePageList.Add(DBComPage.Notice);

            this.m_invisiblePageList.Add(DBComPage.SelectOption);
            this.m_invisiblePageList.Add(DBComPage.InsertOption);
            this.m_invisiblePageList.Add(DBComPage.UpdateOption);
            this.m_invisiblePageList.Add(DBComPage.DeleteOption);
            this.m_invisiblePageList.Add(DBComPage.MultiSelectOption);
            this.m_invisiblePageList.Add(DBComPage.StoredProcedureOption);
            this.m_invisiblePageList.Add(DBComPage.MultiInsertOption);

            // The multi-insert kind is offered in the kind combo only when GetMultiInsert returns
            // the string "1"; any other value gives the list without it.
            if ("1" == CommonI.UniqueFncVerInfoDataIf.GetMultiInsert())
            {
                // DBコミュニケーションの種類(複数データ挿入)を含む設定
                ActionCommon.SetComboDBComKind_MultiInsert(this.m_dbComKindComboBox);
            }
            else
            {
                // DBコミュニケーションの種類(複数データ挿入を含まない)を設定
                ActionCommon.SetComboDBComKind(this.m_dbComKindComboBox);
            }

            this.m_tabDBComType = (ushort)0;

            // Pairs the column names COM_TYP_CD and TBL_ID with the kind combo and the table combo
            // for the PageControl base.
            this.m_control = new List<C.PageControl.ControlField>()
            {
                new C.PageControl.ControlField("COM_TYP_CD", this.m_dbComKindComboBox),
                new C.PageControl.ControlField("TBL_ID", this.m_accessTableComboBox)
            };

            // The page shows no status and creates no fields automatically until EnterPage runs
            // and CreateFieldData has been called once.
            this.m_completeCreateField = false;
            this.m_loaded = false;
        }

        public override void LoadResource()
        {
            // Texts are applied to this control first, then to every created tab page. The status
            // bar is refreshed last so its captions use the same resources.
            var rm = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(rm, this);

            foreach (var info in this.m_dbTabCreatedInfos)
            {
                ResourceHelper.LoadResource(rm, this, info.CreatedPage);
            }

            this.UpdateStatus();
        }

        public override void EnterPage(C.PageData pageData)
        {
            // When ActionID is 0 the action is new, and Order goes to BL.Init as the check ID
            // instead of 0.
            ushort checkActionID = 0;
            if (0 == this.ActionID)
            {
                checkActionID = this.Order;
            }
            // Set before DataToView so that UpdateStatus, reached through UpdateSQLCode, fills the
            // status bar.
            this.m_loaded = true;
            DataSet resultData;
            BL.Init(this.JobID, this.RoutineType, this.ActionID, out resultData, checkActionID);

            DataTable dataTableAct = null;
            // If BL.Init returns exactly one action row, its ID is adopted. For example, Order 3
            // with a returned row of ActionID 12 makes every later call use 12. With zero or
            // several rows, ActionID stays 0.
            if (0 == this.ActionID)
            {
                dataTableAct = resultData.Tables[C.BLColumn.Action.TableAction];
                if ((null != dataTableAct) && (1 == dataTableAct.Rows.Count))
                {
                    DataRow dataRow = dataTableAct.Rows[0];
                    this.ActionID = (ushort)dataRow[C.BLColumn.Action.ColumnActionID];
                }
            }

            // Reset so SetDBComKind in DataToView treats the stored kind as new and rebuilds tabs
            // and pictures.
            this.m_tabDBComType = (ushort)0;
            BL.GetData(this.JobID, this.RoutineType, this.ActionID, out this.m_dataSet);

            DataTable dataTable = this.m_dataSet.Tables[C.BLColumn.Action.TableDBCom];
            // With exactly one DBCom row whose kind is not a stored procedure, the allocation rows
            // are synced to its table now, which also turns on automatic field creation. Zero or
            // several rows skip this.
            if ((null != dataTable) && (1 == dataTable.Rows.Count))
            {
                DataRow dataRow = dataTable.Rows[0];
                ushort comTypeCode = dataRow.Field<ushort>(C.BLColumn.Action.ColumnComType);
                if ((ushort)ActionCommonI.CommonDefineIF.DBComType.StoredProcedure != comTypeCode)
                {
                    ushort tableID = dataRow.Field<ushort>(C.BLColumn.Action.ColumnTableID);
                    this.CreateFieldData(tableID, comTypeCode);
                }
            }

            // Registers two status groups, covering slots 0–1 and 2–3 of the four StatusInfo
            // slots.
            var statusGroupList = this.CreateStatusGroupList();
            this.SetStatusBarInfo(7, statusGroupList, false);
            this.DataToView();
            // Cleared after the load so that the initial display does not count as an edit.
            this.m_editing = false;
        }

        /// <summary>
        /// Group 1 holds status slots 0 and 1, and group 2 holds slots 2 and 3, matching the
        /// indices SetStatusInfo fills.
        /// </summary>
        private List<C.StatusGroupInfo> CreateStatusGroupList()
        {
            var group1 = new List<ushort>();
            group1.Add(0);
            group1.Add(1);
            var statusGroup1 = new C.StatusGroupInfo(1, group1);

            var group2 = new List<ushort>();
            group2.Add(2);
            group2.Add(3);
            var statusGroup2 = new C.StatusGroupInfo(2, group2);

            return new List<C.StatusGroupInfo>() { statusGroup1, statusGroup2 };
        }

        /// <summary>
        /// Returns this control followed by each ActionDBComChildControl placed directly on a tab
        /// page, in tab order.
        /// </summary>
        public override List<C.PageControl> GetPageData()
        {
            var pageControls = new List<C.PageControl>();
            pageControls.Add(this);

            foreach (TabPage tabPage in this.m_dbComTabControl.TabPages)
            {
                foreach (Control control in tabPage.Controls)
                {
                    if (control is ActionDBComChildControl)
                    {
                        var childControl = (ActionDBComChildControl)control;
                        pageControls.Add(childControl);
                    }
                }
            }

            return pageControls;
        }

        /// <summary>
        /// Reloads m_dataSet and the table map, applies the stored kind and table to the combos,
        /// and refreshes the SQL preview and status.
        /// </summary>
        private void DataToView()
        {
            BL.GetData(this.JobID, this.RoutineType, this.ActionID, out this.m_dataSet);
            this.MakeMap();

            DataTable dataTable = this.m_dataSet.Tables[C.BLColumn.Action.TableDBCom];
            if ((null != dataTable) && (1 == dataTable.Rows.Count))
            {
                DataRow dataRow = dataTable.Rows[0];
                this.SetDBComKind((ushort)dataRow[C.BLColumn.Action.ColumnComType]);
                // notify is false, so only the combo is set. With notify true, SetTableID would
                // call DataToView again.
                this.SetTableID(0, (ushort)dataRow[C.BLColumn.Action.ColumnTableID], false, false, false);
            }

            this.UpdateSQLCode();
        }

        /// <summary>
        /// Refills the table combo from the table-name and server-name lists, filtered by
        /// m_tabDBComType, so that field must already hold the new kind. The combo texts are
        /// localized only when the table-name list exists.
        /// </summary>
        private void SetAccessTableCombo()
        {
            DataTable tableNameData = this.m_dataSet.Tables[C.BLColumn.Action.TableTableNameList];
            DataTable serverNameData = this.m_dataSet.Tables[C.BLColumn.Action.TableServerNameList];
            ActionCommon.SetSettingComboDBComTable(this.m_accessTableComboBox, tableNameData, serverNameData, this.m_tabDBComType);
            if (null != tableNameData)
            {
                var rm = Properties.Resources.ResourceManager;
                ResourceHelper.LoadResource(rm, this, this.m_accessTableComboBox);
            }
        }

        /// <summary>
        /// Rereads m_dataSet and asks BL.GetSQLCodeSize for the SQL text and its size.
        /// </summary>
        private void UpdateSQLCode()
        {
            BL.GetData(this.JobID, this.RoutineType, this.ActionID, out this.m_dataSet);

            this.GetDBComKind();

            string sql;
            decimal sqlCodeSize;
            BL.GetSQLCodeSize(this.m_dataSet, this.JobID, this.ActionID, out sql, out sqlCodeSize);
            // A size of 0 falls back to the text length. A 42-character SQL string reported with
            // size 0 is recorded as 42.
            if (0M == sqlCodeSize)
            {
                sqlCodeSize = (decimal)sql.Length;
            }
            this.m_textBoxSQL.Text = sql;
            this.m_SqlCodeSize = sqlCodeSize;

            this.UpdateStatus();
        }

        /// <summary>
        /// Builds four new StatusInfo slots, fills them and hands them on, but only after EnterPage
        /// has set m_loaded.
        /// </summary>
        private void UpdateStatus()
        {
            if (this.m_loaded)
            {
                C.StatusInfo[] statusInfoArray = this.CreateStatusInfo();
                this.SetStatusInfo(statusInfoArray);
                this.SetStatus(statusInfoArray);
            }
        }

        private C.StatusInfo[] CreateStatusInfo()
        {
            // Always four slots, because SetStatusInfo writes indices 0 through 3.
            C.StatusInfo[] infoArray = new C.StatusInfo[4];
            for (int index = 0; index < infoArray.Length; ++index)
            {
                infoArray[index] = new C.StatusInfo();
            }
            return infoArray;
        }

        /// <summary>
        /// Slots 0 and 2 get fixed captions with a passing result. Slots 1 and 3 come from the
        /// BL.CheckActionDBComStatusInfo rows with status codes 17 and 18. Rows with other codes
        /// are ignored, and a missing row leaves its slot as created.
        /// </summary>
        private void SetStatusInfo(C.StatusInfo[] infoArray)
        {
            this.SetStatusInfo(infoArray[0], Properties.Resources.ActionDBComControl_StatusBar_Text1, true);
            this.SetStatusInfo(infoArray[2], Properties.Resources.ActionDBComControl_StatusBar_Text3, true);

            DataSet statusData;
            BL.CheckActionDBComStatusInfo(this.JobID, this.RoutineType, this.ActionID, out statusData);
            using (var dataTable = statusData.Tables[ActionCommonI.CommonDefineIF.TableName.StatusContent])
            {
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    ushort statusCode = dataRow.Field<ushort>(ActionCommonI.CommonDefineIF.StatusContentData.Column.StatusCode);
                    decimal getContentNum = dataRow.Field<decimal>(ActionCommonI.CommonDefineIF.StatusContentData.Column.GetContentNum);
                    bool checkResult = dataRow.Field<bool>(ActionCommonI.CommonDefineIF.StatusContentData.Column.CheckResult);

                    // Slot 1 shows "-" unless the selected kind is DBMultiInsert, which shows the
                    // formatted count. The cast needs the kind combo to have a selection.
                    if (17 == statusCode)
                    {
                        string contentString = "-";
                        if (C.CommonDefine.DBComType.DBMultiInsert == (ushort)this.m_dbComKindComboBox.SelectedValue)
                        {
                            contentString = string.Format(Properties.Resources.ActionDBComControl_StatusBar_Text2, getContentNum);
                        }

                        this.SetStatusInfo(infoArray[1], contentString, checkResult);
                    }
                    else if (18 == statusCode)
                    {
                        string contentString = "0";
                        contentString = string.Format(Properties.Resources.ActionDBComControl_StatusBar_Text4, getContentNum);

                        this.SetStatusInfo(infoArray[3], contentString, checkResult);
                    }
                }
            }
        }

        private void SetStatusInfo(C.StatusInfo info, string contentString, bool checkResult)
        {
            info.ContentNum = contentString;
            info.CheckResult = checkResult;
        }

        private void MakeMap()
        {
            // Only rows whose delete flag is 0 enter the map. A later row with the same table ID
            // replaces the earlier one, and without the table-name list the map stays empty.
            this.m_mapTable.Clear();
            DataTable tableNameData = this.m_dataSet.Tables[C.BLColumn.Action.TableTableNameList];
            if (null != tableNameData)
            {
                foreach (DataRow dataRow in tableNameData.Rows)
                {
                    ushort deleteFlag = (ushort)dataRow[C.BLColumn.Action.ColumnDelete];
                    if (0 == deleteFlag)
                    {
                        ushort tableID = (ushort)dataRow[C.BLColumn.Action.ColumnTableID];
                        this.m_mapTable[tableID] = dataRow;
                    }
                }
            }
        }

        private void ViewToData()
        {
            DataSet setData = new DataSet();
            // The unboxing cast throws if the table combo has no selection.
            ushort tableID = (ushort)this.m_accessTableComboBox.SelectedValue;
            DataTable dataTable = this.m_dataSet.Tables[C.BLColumn.Action.TableDBCom];
            // Writes the selected kind and table ID into the single DBCom row and sends BL.SetData
            // a copy holding only that table. A missing DBCom table, or one without exactly one
            // row, sends an empty DataSet.
            if ((null != dataTable) && (1 == dataTable.Rows.Count))
            {
                DataRow dataRow = dataTable.Rows[0];
                dataRow[C.BLColumn.Action.ColumnComType] = this.m_dbComKindComboBox.SelectedValue;
                dataRow[C.BLColumn.Action.ColumnTableID] = tableID;
                setData.Tables.Add(dataTable.Copy());
            }

            BL.SetData(this.JobID, this.RoutineType, this.ActionID, setData);
        }

        /// <summary>
        /// This page's combos are pushed first, then every child tab's data.
        /// </summary>
        private void ViewToDataAll()
        {
            this.ViewToData();
            this.FlushChildData();
        }

        /// <summary>
        /// Calls FlushChildData on each ActionDBComChildControl placed directly on a tab page.
        /// </summary>
        private void FlushChildData()
        {
            foreach (TabPage tabPage in this.m_dbComTabControl.TabPages)
            {
                foreach (Control control in tabPage.Controls)
                {
                    if (control is ActionDBComChildControl)
                    {
                        var childControl = (ActionDBComChildControl)control;
                        childControl.FlushChildData();
                    }
                }
            }
        }

        /// <summary>
        /// Reverse of ViewToDataAll: reloads this page first, then each child tab.
        /// </summary>
        private void DataToViewAll()
        {
            this.DataToView();
            this.LoadChildData();
        }

        private void LoadChildData()
        {
            foreach (TabPage tabPage in this.m_dbComTabControl.TabPages)
            {
                foreach (Control control in tabPage.Controls)
                {
                    if (control is ActionDBComChildControl)
                    {
                        var childControl = (ActionDBComChildControl)control;
                        childControl.LoadChildData();
                    }
                }
            }
        }

        public override bool CanLeavePage(C.PageData pageData)
        {
            // Each child gets the pending result before anything is flushed. Everything is then
            // flushed so the checks see the latest input.
            bool canLeave = true;

            // 新たに、現在のページリザルトを渡す。
            foreach (TabPage tabPage in this.m_dbComTabControl.TabPages)
            {
                foreach (Control control in tabPage.Controls)
                {
                    if (control is ActionDBComChildControl)
                    {
                        var childControl = (ActionDBComChildControl)control;
                        childControl.PageResult = this.m_workPageResult;
                    }
                }
            }

            this.ViewToDataAll();

            // Any result other than OK, including None, takes the cancel path.
            if (C.PageResult.OK == this.m_workPageResult)
            {
                canLeave = this.CanLeavePageOK();
            }
            else
            {
                canLeave = this.CanLeavePageCancel();
            }

            // On refusal the pending result goes back to None, so a later LeavePage reports
            // neither OK nor Cancel.
            if (!canLeave)
            {
                this.m_workPageResult = C.PageResult.None;
            }

            return canLeave;
        }

        /// <summary>
        /// Runs in order: the required table check, the child tab checks, the BL checks in
        /// CheckData, and finally BL.Commit. Each step runs only if all earlier ones passed, so
        /// nothing is committed after a failure.
        /// </summary>
        private bool CanLeavePageOK()
        {
            bool canLeave = true;

            canLeave = this.CheckRequired();

            if (canLeave)
            {
                // 当該のノートタブ（ここ以外にいると、ここへのフォーカス遷移のCancelできない）
                canLeave = ((ActionDBComChildControl)this.m_dbComTabControl.TabPages[this.m_dbComTabControl.SelectedIndex].Controls[0]).CanLeavePage(null);

                // The other tabs are checked in index order. The first to refuse is selected and
                // its control focused, falling back to the tab page itself, and the loop stops
                // there. Each cast relies on ChangeDBPage giving every tab exactly one
                // ActionDBComChildControl as Controls[0].
                if (canLeave)
                {
                    // 自分以外のノートタブ
                    for (int index = 0; index < this.m_dbComTabControl.TabPages.Count; ++index)
                    {
                        if (index != this.m_dbComTabControl.SelectedIndex)
                        {
                            canLeave = ((ActionDBComChildControl)this.m_dbComTabControl.TabPages[index].Controls[0]).CanLeavePage(null);

                            if (!canLeave)
                            {
                                this.m_dbComTabControl.SelectedIndex = index;

                                if (!((ActionDBComChildControl)this.m_dbComTabControl.TabPages[index].Controls[0]).SelectControlFocus())
                                {
                                    this.m_dbComTabControl.TabPages[index].Focus();
                                }

                                canLeave = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // The selected tab refused, so the user stays there, with its offending
                    // control focused, or the page when SelectControlFocus returns false.
                    canLeave = false;

                    if (!((ActionDBComChildControl)this.m_dbComTabControl.TabPages[this.m_dbComTabControl.SelectedIndex].Controls[0]).SelectControlFocus())
                    {
                        this.m_dbComTabControl.TabPages[this.m_dbComTabControl.SelectedIndex].Focus();
                    }
                }
            }

            if (canLeave)
            {
                canLeave = this.CheckData();
            }

            // Commits the data BL.GetData returns at this point, after the flush done in
            // CanLeavePage.
            if (canLeave)
            {
                DataSet commitData;
                BL.GetData(this.JobID, this.RoutineType, this.ActionID, out commitData);
                BL.Commit(this.JobID, this.RoutineType, this.ActionID, commitData);
            }

            return canLeave;
        }

        public override List<C.PageControl.FormKeys> GetErrorFromData()
        {
            List<C.PageControl.FormKeys> errorForm = new List<C.PageControl.FormKeys>();

            // The action key is GetActionErrorNote(RoutineType) in hex followed by the job,
            // routine and action IDs.
            string actionKeyName = string.Format("{0,0:X}_{1}_{2}_{3}"
                , GetActionErrorNote(this.RoutineType)
                , this.JobID
                , this.RoutineType
                , this.ActionID);
            errorForm.Add(new C.PageControl.FormKeys(actionKeyName));
            // 256 formatted with X is "100", so JobID 5 gives the job key "100_5".
            string jobKeyName = string.Format("{0,0:X}_{1}", 256, this.JobID);
            errorForm.Add(new C.PageControl.FormKeys(jobKeyName));

            return errorForm;
        }

        /// <summary>
        /// DataSet情報のチェック
        /// </summary>
        private bool CheckData()
        {
            // Runs five BL checks in a fixed order and stops at the first failure. That failure
            // shows its own message with the error data BL returned, and the same data then goes
            // to SetFocus.
            bool canLeave = true;
            DataSet errorID = new DataSet();

            if (!BL.CheckValidServer(this.JobID, this.RoutineType, this.ActionID, out errorID))
            {
                MessageHelper.ShowError(this, errorID
                         , Properties.Messages.DefaultToolErrorMsg_0015);
                canLeave = false;
            }
            else if (!BL.CheckValidCommunicationTypeCode(this.JobID, this.RoutineType, this.ActionID, out errorID))
            {
                MessageHelper.ShowError(this, errorID
                         , Properties.Messages.DefaultToolErrorMsg_0078);
                canLeave = false;
            }
            else if (!BL.CheckValidTriggerBuffering(this.JobID, out errorID))
            {
                MessageHelper.ShowError(this, errorID
                         , Properties.Messages.DefaultToolErrorMsg_0040);
                canLeave = false;
            }
            else if (!BL.CheckTriggerAccessTypeCode(this.JobID, out errorID))
            {
                MessageHelper.ShowError(this, errorID, 0
                         , Properties.Messages.DefaultToolErrorMsg_0077);
                canLeave = false;
            }
            else if (!BL.CheckCommunicationMInsert(this.JobID, out errorID))
            {
                MessageHelper.ShowError(this, errorID, 0
                         , Properties.Messages.DefaultToolErrorMsg_0085);
                canLeave = false;
            }

            if (!canLeave)
            {
                this.SetFocus(errorID);
            }

            return canLeave;
        }

        /// <summary>
        /// 単項目チェック
        /// </summary>
        /// <returns>false:エラー有り、true:エラー無し</returns>
        private bool CheckRequired()
        {
            bool canLeave = true;

            // A table ID of 0 means nothing is chosen. The message names a procedure when the kind
            // is a stored procedure and a table otherwise, and focus moves to the table combo.
            ushort tableID = (ushort)this.m_accessTableComboBox.SelectedValue;
            //--アクセステーブルの場合
            if (0 >= tableID)
            {
                string subName = Properties.Messages.ActionDBComControl_CannotLeavePage_Table;
                if (C.CommonDefine.DBComType.StoredProcedure == (ushort)this.m_dbComKindComboBox.SelectedValue)
                {
                    subName = Properties.Messages.ActionDBComControl_CannotLeavePage_Procedure;
                }
                MessageHelper.ShowError(this, subName);
                // フォーカス遷移
                this.m_accessTableComboBox.Focus();
                canLeave = false;
            }

            return canLeave;
        }

        private bool CanLeavePageCancel()
        {
            bool canLeave = true;

            // バッファリングワークデータの量チェックの例外を無視する為
            foreach (TabPage tabPage in this.m_dbComTabControl.TabPages)
            {
                foreach (Control control in tabPage.Controls)
                {
                    if (control is ActionDBComChildControl)
                    {
                        var childControl = (ActionDBComChildControl)control;
                        childControl.CanLeavePage(null);
                    }
                }
            }

            // Discarding edits needs confirmation, with Cancel as the default button. Declining
            // keeps the page open and skips BL.Cancel, while no edits means leaving without a
            // prompt.
            bool isEditing = this.IsEditing();
            if (isEditing)
            {
                // [編集中の場合]
                // 破棄確認メッセージ表示
                string confirmMessage = Properties.Messages.ActionDBComControl_ConfirmCancel;
                var msgSelect = MessageHelper.ShowConfirm(this, confirmMessage
                    , System.Windows.Forms.MessageBoxButtons.OKCancel
                    , System.Windows.Forms.MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != msgSelect)
                {
                    canLeave = false;
                }
            }

            if (canLeave)
            {
                BL.Cancel();
            }

            return canLeave;
        }

        public override void LeavePage(C.PageData pageData)
        {
            // Publishes the result chosen by the button and accepted by CanLeavePage.
            this.PageResult = this.m_workPageResult;
        }

        /// <summary>
        /// Reports an edit if the kind combo was touched, if any built tab page reports editing, or
        /// if BL.IsUpdatedTransactionData is true. These are checked in that order, and null
        /// descriptors or pages are skipped.
        /// </summary>
        public override bool IsEditing()
        {
            if (this.m_editing)
            {
                return true;
            }

            foreach (var info in this.m_dbTabCreatedInfos)
            {
                if (null != info)
                {
                    if (null != info.CreatedPage)
                    {
                        if (info.CreatedPage.IsEditing())
                        {
                            return true;
                        }
                    }
                }
            }

            if (BL.IsUpdatedTransactionData())
            {
                return true;
            }

            return false;
        }

        private void ClickOKButton(object sender, System.EventArgs e)
        {
            // Records OK as the pending result that CanLeavePage and LeavePage read, then raises
            // the page-closed event.
            this.m_workPageResult = C.PageResult.OK;
            this.OnPageClosed(System.EventArgs.Empty);
        }

        private void ClickCancelButton(object sender, System.EventArgs e)
        {
            // Same as OK but records Cancel, which sends CanLeavePage down the discard path.
            this.m_workPageResult = C.PageResult.Cancel;
            this.OnPageClosed(System.EventArgs.Empty);
        }

        private void SelectionChangingDBComKindComboBox(object sender, C.CustomComboBoxSelectionChangingEventArgs e)
        {
            ushort nextSelectedValue = (ushort)e.NextSelectedValue;
            ushort prevSelectedValue = (ushort)e.PrevSelectedValue;

            // If approved, the new kind is applied and stored together with the table. Leaving a
            // stored procedure also builds the allocation rows and reloads every tab, while other
            // switches only refresh the SQL.
            bool changed = this.CanChangeDBComKind(nextSelectedValue, prevSelectedValue);
            if (changed)
            {
                this.SetDBComKind(nextSelectedValue);
                this.ViewToData();

                if ((ushort)ActionCommonI.CommonDefineIF.DBComType.StoredProcedure == prevSelectedValue)
                {
                    // プロシージャから遷移する場合は、フィールド情報が未作成なので作成。
                    this.CreateFieldData((ushort)this.m_accessTableComboBox.SelectedValue, nextSelectedValue);
                    this.DataToViewAll();
                }
                else
                {
                    this.UpdateSQLCode();
                }
            }
            else
            {
                // Refused, so the kind combo change is rejected through the event.
                e.Cancel = true;
            }

            // The page counts as edited whether or not the change went through.
            this.m_editing = true;
        }

        private bool CanChangeDBComKind(ushort nextDBComKind, ushort prevDBComKind)
        {
            // Returns whether the kind may change from prevDBComKind to nextDBComKind, clearing
            // dependent data when the user agrees. On a false result, m_dataSet is rolled back to
            // the snapshot taken below and its DBCom table is sent to BL again.
            bool changed = true;

            // ※テーブル種別との依存関係の為
            // 一連のチェック前に新シーケンス番号を保存しておく。
            this.m_dataSet.AcceptChanges();
            // Flushes this page and all tabs so the checks below see current input.
            this.FlushData();

            DataSet dataResult;
            bool confirmDeleteTable = false;
            ushort tableID = (ushort)this.m_accessTableComboBox.SelectedValue;

            // Switching into or out of a stored procedure while a table is chosen: the table ID is
            // sent to BL as 0 before the kind check. confirmDeleteTable records that the combo
            // must be emptied if the user accepts.
            if ((0 != tableID) &&
                ((C.CommonDefine.DBComType.StoredProcedure == nextDBComKind) || (C.CommonDefine.DBComType.StoredProcedure == prevDBComKind)))
            {
                confirmDeleteTable = true;
                // プロシージャ⇔プロシージャ以外へのDBコミュニケーション種別変更の場合で、
                // テーブル種別が未入力以外の場合。(変更する場合は、先にテーブル入力。)
                // ---テーブルIDを未入力とする。
                DataTable dataTableDBCom = this.m_dataSet.Tables[C.BLColumn.Action.TableDBCom];
                if (this.m_dataSet.Tables.Contains(C.BLColumn.Action.TableDBCom))
                {
                    dataTableDBCom = this.m_dataSet.Tables[C.BLColumn.Action.TableDBCom].Copy();
                    // 検索を行うテーブルID（未入力に戻す）
                    if ((0 < dataTableDBCom.Rows.Count) && (dataTableDBCom.Columns.Contains(C.BLColumn.Action.ColumnTableID)))
                    {
                        dataTableDBCom.Rows[0].SetField(C.BLColumn.Action.ColumnTableID, (ushort)0);
                        DataSet setData = new DataSet();
                        setData.Tables.Add(dataTableDBCom);
                        BL.SetData(this.JobID, this.RoutineType, this.ActionID, setData);
                    }
                }
            }

            // A failing kind check shows BL's error and refuses outright. The delete confirmation
            // below is never offered for it, because it sits inside the changed branch.
            if (!BL.CheckValidCommunicationTypeCode(this.JobID, this.RoutineType, this.ActionID, out dataResult))
            {
                MessageHelper.ShowError(this
                                      , dataResult
                                      , 0
                                      , string.Empty);
                changed = false;
            }

            bool clear = false;
            if (changed)
            {
                // With a table chosen, a switch into or out of a stored procedure is always
                // refused here, which routes the user to the delete confirmation.
                if ((0 != tableID) &&
                    ((C.CommonDefine.DBComType.StoredProcedure == nextDBComKind) || (C.CommonDefine.DBComType.StoredProcedure == prevDBComKind)))
                {
                    // プロシージャ⇔プロシージャ以外へのDBコミュニケーション種別変更の場合で、
                    // テーブル種別が未入力以外の場合。(変更する場合は、先にテーブル入力。)
                    // パターン照合エラーになるので、操作としてエラーにする。
                    changed = false;
                }
                else if (this.IsUseAssignData(nextDBComKind))
                {
                    // Non-procedure kinds must pass BL.CheckAllocation. Multi-select also needs
                    // IsSingleTag on freshly read data. Multi-insert needs IsSingleTag too, plus
                    // IsMultiInsert_SizeTag when coming from multi-select. Any failure leads to
                    // the confirmation.
                    if (!BL.CheckAllocation(this.JobID, this.RoutineType, this.ActionID, out dataResult))
                    {
                        changed = false;
                    }
                    // 単一オプションかどうかを条件にする。
                    else if (C.CommonDefine.DBComType.DBMultiSelect == nextDBComKind)
                    {
                        DataSet dataSet;
                        BL.GetData(this.JobID, this.RoutineType, this.ActionID, out dataSet);
                        if (!ActionDBComAssignTagManager.IsSingleTag(dataSet))
                        {
                            changed = false;
                        }
                    }
                    else if (C.CommonDefine.DBComType.DBMultiInsert == nextDBComKind)
                    {
                        DataSet dataSet;
                        BL.GetData(this.JobID, this.RoutineType, this.ActionID, out dataSet);
                        if (!ActionDBComAssignTagManager.IsSingleTag(dataSet))
                        {
                            changed = false;
                        }
                        if (C.CommonDefine.DBComType.DBMultiSelect == prevDBComKind)
                        {
                            if (!ActionDBComAssignTagManager.IsMultiInsert_SizeTag(dataSet))
                            {
                                changed = false;
                            }
                        }
                    }
                }

                // Offers to delete all tab data, naming the target kind, with Cancel as default,
                // and declining leaves changed false. Accepting clears the kind's data in BL,
                // empties the table combo if the ID was reset above, and rebuilds allocation rows
                // when automatic creation is on and the new kind is not a procedure. With the
                // combo at 0, CreateFieldData only sets the flag.
                if (!changed)
                {
                    string selectedDBCom = this.m_dbComKind2Name[nextDBComKind];
                    string messageText = string.Format(Properties.Messages.ActionDBComControl_ConfirmDeleteAllTabData, selectedDBCom);
                    var msgSelect = MessageHelper.ShowConfirm(this, messageText
                        , System.Windows.Forms.MessageBoxButtons.OKCancel
                        , System.Windows.Forms.MessageBoxDefaultButton.Button2);

                    if (DialogResult.OK == msgSelect)
                    {
                        //--指定データ削除
                        BL.InitializeCommunicationTypeData(this.JobID, this.RoutineType, this.ActionID);
                        clear = true;
                        if (confirmDeleteTable)
                        {
                            // ---テーブルIDを未入力に戻す。
                            this.m_accessTableComboBox.SelectedValue = (ushort)0;
                        }

                        if ((this.m_completeCreateField) && ((ushort)ActionCommonI.CommonDefineIF.DBComType.StoredProcedure != nextDBComKind))
                        {
                            // 自動作成してあげる。
                            this.CreateFieldData((ushort)this.m_accessTableComboBox.SelectedValue, nextDBComKind);
                        }

                        changed = true;
                    }
                }
            }

            // An approved change must still pass BL.CheckDbNoticeFlg. If it fails, the user
            // chooses between clearing option and notice data through
            // BL.InitializeDataForDbBufferring and abandoning the change.
            if (changed)
            {
                if (!BL.CheckDbNoticeFlg(this.JobID, this.RoutineType, this.ActionID, out dataResult))
                {
                    string messageText = string.Format(Properties.Messages.ActionDBComControl_ConfirmDeleteOptionAndNoticeTabData);
                    var msgSelect = MessageHelper.ShowConfirm(this, messageText
                        , System.Windows.Forms.MessageBoxButtons.OKCancel
                        , System.Windows.Forms.MessageBoxDefaultButton.Button2);

                    if (DialogResult.OK == msgSelect)
                    {
                        BL.InitializeDataForDbBufferring(this.JobID, this.RoutineType, this.ActionID);
                        clear = true;

                        changed = true;
                    }
                    else
                    {
                        changed = false;
                    }
                }
            }

            // The child tabs reload only when some data was cleared above.
            if (clear)
            {
                this.LoadChildData();
            }

            if (!changed)
            {
                // Restores m_dataSet to the AcceptChanges snapshot. Resending its DBCom table puts
                // the original kind and table ID back in BL, undoing any reset sent above.
                this.m_dataSet.RejectChanges();
                if (this.m_dataSet.Tables.Contains(C.BLColumn.Action.TableDBCom))
                {
                    DataTable dataTableDBCom = this.m_dataSet.Tables[C.BLColumn.Action.TableDBCom].Copy();
                    DataSet dataSet = new DataSet();
                    dataSet.Tables.Add(dataTableDBCom);
                    BL.SetData(this.JobID, this.RoutineType, this.ActionID, dataSet);
                }
            }

            return changed;
        }

        private void SetDBComKind(ushort dbComKind)
        {
            // A rebuild is needed only when the kind differs from the one the tabs were built for.
            bool isChangedPage = false;
            if (dbComKind != this.m_tabDBComType)
            {
                isChangedPage = true;
            }

            // Updated before SetAccessTableCombo, because the table list is filtered by this
            // field.
            this.m_tabDBComType = dbComKind;
            this.m_dbComKindComboBox.SelectedValue = dbComKind;

            ushort tableID = 0;
            // A null selection, such as before any table is listed, counts as table ID 0. The
            // saved ID is put back after the refill.
            if (null != this.m_accessTableComboBox.SelectedValue)
            {
                tableID = (ushort)this.m_accessTableComboBox.SelectedValue;
            }
            this.SetAccessTableCombo();
            this.m_accessTableComboBox.SelectedValue = tableID;

            if (isChangedPage)
            {
                this.ChangeDBPage(dbComKind);
                this.PictureChange(dbComKind);
                // A stored procedure shows the procedure label panel and procedure captions. Any
                // other kind shows the table label panel and SQL captions.
                if (dbComKind == C.CommonDefine.DBComType.StoredProcedure)
                {
                    this.m_accessProcedurePanel.Visible = true;
                    this.m_accessTablePanel.Visible = false;
                    this.m_actionDBComOutline.Text = Properties.Resources.ActionDBComControl_m_actionDBComOutlineProcedure_Text;
                    this.m_actionSQL.Text = Properties.Resources.ActionDBComControl_m_actionProcedure_Text;
                }
                else
                {
                    this.m_accessProcedurePanel.Visible = false;
                    this.m_accessTablePanel.Visible = true;
                    this.m_actionDBComOutline.Text = Properties.Resources.ActionDBComControl_m_actionDBComOutline_Text;
                    this.m_actionSQL.Text = Properties.Resources.ActionDBComControl_m_actionSQL_Text;
                }
            }
        }

        private void ChangeDBPage(ushort dbComKind)
        {
            // Rebuilds the tabs for a kind, reusing pages whose Index stays. For old indices 1, 2,
            // 5 and new 1, 3, 5, pages 1 and 5 are kept, 2 is disposed, 3 is added, and the order
            // becomes 1, 3, 5. A null answer leaves the tabs unchanged.
            var newInfos = this.m_dbTabCreater.GetCreateInfos(dbComKind, 0);

            if (null != newInfos)
            {
                // These queries are lazy, but they run over the list object that existed on entry,
                // so reassigning m_dbTabCreatedInfos below does not change what they enumerate.
                var leftInfos = this.m_dbTabCreatedInfos.Where(createdInfo => newInfos.Any(info => createdInfo.Index == info.Index));
                var freeList = this.m_dbTabCreatedInfos.Where(createdInfo => !newInfos.Any(info => createdInfo.Index == info.Index));
                var createList = newInfos.Where(info => !leftInfos.Any(leftInfo => info.Index == leftInfo.Index));//ProcedureをFlush・Loadさせない
                //freedListに　Flushの必要は無い為、TabPage分が開放されればよい
                this.m_dbTabCreatedInfos = this.m_dbTabCreatedInfos.Except(freeList).ToList();
                foreach (var free in freeList)
                {
                    // Descriptors of pages the new kind does not use are disposed without
                    // flushing.
                    free.Dispose();
                }
                this.m_dbTabCreatedInfos.AddRange(createList);
                // Sorted by Index so the tab order follows the descriptors, whatever the order of
                // reuse.
                this.m_dbTabCreatedInfos = new List<ActionDBComTabCreateInfo>(this.m_dbTabCreatedInfos.OrderBy(info => info.Index));

                this.m_dbComTabControl.TabPages.Clear();

                // Each page receives the IDs and four delegates, so it can read the applied kind,
                // flush or reload the whole page, and refresh the SQL through this control.
                var parameter = new ActionDBComTabCreateInfo.CreateParameter();
                parameter.JobID = this.JobID;
                parameter.RoutineType = this.RoutineType;
                parameter.ActionID = this.ActionID;
                parameter.GetDBComKind = this.GetDBComKind;
                parameter.FlushData = this.FlushData;
                parameter.UpdateSQL = this.UpdateSQL;
                parameter.LoadData = this.LoadData;

                // Each new TabPage holds exactly one control from CreateOrGetPage, which
                // CanLeavePageOK relies on when it casts Controls[0].
                this.m_dbComTabControl.TabPages.AddRange(this.m_dbTabCreatedInfos.Select(info => new TabPage(info.Name) { Controls = { info.CreateOrGetPage(parameter) } }).ToArray());
            }
        }

        #region Acion共通処理用デリゲート

        public ushort GetDBComKind()
        {
            // Returns the kind the tabs were built for. This can differ from the combo value read
            // by DbComKind while a kind change is being checked.
            return this.m_tabDBComType;
        }

        // ※子供個々にFlushするのではなく子供クラスごとのデータを親クラスで、個別にFlushする
        #region Flush、Loadメソッド
        public override void FlushData()
        {
            // Child tabs reach this through the FlushData delegate, and it flushes the whole page,
            // not just the caller.
            this.ViewToDataAll();
        }

        public override void LoadData()
        {
            // Reached through the LoadData delegate, it reloads this page and then every child
            // tab.
            this.DataToViewAll();
        }

        public void UpdateSQL()
        {
            // Delegate target that lets a child tab refresh the SQL preview and the status bar.
            this.UpdateSQLCode();
        }
        #endregion

        #endregion

        private void PictureChange(ushort dbComKind)
        {
            // Shows the picture for the given kind and hides the other six. A kind not listed
            // leaves every picture as it was.
            if (C.CommonDefine.DBComType.DBSelect == dbComKind)
            {
                this.m_selectPictureBox.Visible = true;
                this.m_insertPictureBox.Visible = false;
                this.m_updataPictureBox.Visible = false;
                this.m_deletePictureBox.Visible = false;
                this.m_multiSelectPictureBox.Visible = false;
                this.m_multiInsertPictureBox.Visible = false;
                this.m_procedurePictureBox.Visible = false; //ストアド
            }
            else if (C.CommonDefine.DBComType.DBInsert == dbComKind)
            {
                this.m_insertPictureBox.Visible = true;
                this.m_selectPictureBox.Visible = false;
                this.m_updataPictureBox.Visible = false;
                this.m_deletePictureBox.Visible = false;
                this.m_multiSelectPictureBox.Visible = false;
                this.m_multiInsertPictureBox.Visible = false;
                this.m_procedurePictureBox.Visible = false; //ストアド
            }
            else if (C.CommonDefine.DBComType.DBUpdate == dbComKind)
            {
                this.m_updataPictureBox.Visible = true;
                this.m_selectPictureBox.Visible = false;
                this.m_insertPictureBox.Visible = false;
                this.m_deletePictureBox.Visible = false;
                this.m_multiSelectPictureBox.Visible = false;
                this.m_multiInsertPictureBox.Visible = false;
                this.m_procedurePictureBox.Visible = false; //ストアド
            }
            else if (C.CommonDefine.DBComType.DBDelete == dbComKind)
            {
                this.m_deletePictureBox.Visible = true;
                this.m_selectPictureBox.Visible = false;
                this.m_insertPictureBox.Visible = false;
                this.m_updataPictureBox.Visible = false;
                this.m_multiSelectPictureBox.Visible = false;
                this.m_multiInsertPictureBox.Visible = false;
                this.m_procedurePictureBox.Visible = false; //ストアド
            }
            else if (C.CommonDefine.DBComType.DBMultiSelect == dbComKind)
            {
                this.m_multiSelectPictureBox.Visible = true;
                this.m_selectPictureBox.Visible = false;
                this.m_insertPictureBox.Visible = false;
                this.m_updataPictureBox.Visible = false;
                this.m_deletePictureBox.Visible = false;
                this.m_multiInsertPictureBox.Visible = false;
                this.m_procedurePictureBox.Visible = false;
            }
            else if (C.CommonDefine.DBComType.StoredProcedure == dbComKind)
            {
                this.m_procedurePictureBox.Visible = true;
                this.m_selectPictureBox.Visible = false;
                this.m_insertPictureBox.Visible = false;
                this.m_updataPictureBox.Visible = false;
                this.m_deletePictureBox.Visible = false;
                this.m_multiSelectPictureBox.Visible = false;
                this.m_multiInsertPictureBox.Visible = false;
            }
            else if (C.CommonDefine.DBComType.DBMultiInsert == dbComKind)
            {
                this.m_multiInsertPictureBox.Visible = true;
                this.m_selectPictureBox.Visible = false;
                this.m_insertPictureBox.Visible = false;
                this.m_updataPictureBox.Visible = false;
                this.m_deletePictureBox.Visible = false;
                this.m_multiSelectPictureBox.Visible = false;
                this.m_procedurePictureBox.Visible = false;
            }
        }

        private void ClickAccessTableButton(object sender, System.EventArgs e)
        {
            // 先に入力データを保存しておく。
            this.ViewToDataAll();

            // Input is flushed before the editor opens. An existing table is edited by ID, and
            // otherwise a new one is added whose returned ID becomes the candidate.
            ushort oldTableID = (ushort)this.m_accessTableComboBox.SelectedValue;
            ushort nextTableID = oldTableID;

            bool isEdited = false;

            AccessTableEditor tableEditor = new AccessTableEditor(this);
            if (0 < oldTableID)
            {
                // --編集遷移
                isEdited = tableEditor.EditByID(oldTableID);
            }
            else
            {
                // --アクセス遷移
                ushort retTableID;
                isEdited = tableEditor.Add(out retTableID, out nextTableID);
            }

            // After an edit the data is reread, because the table definition may have changed. The
            // candidate ID is then checked against the current kind.
            if (isEdited)
            {
                // アクセステーブルの内容が変わっている可能性があるので、もう一度読む。
                this.DataToView();
                bool clearOptionTab = false;
                // 変わっていない可能性もある。
                bool canEditChange = this.CanChangeAccessTable(nextTableID);
                if (!canEditChange)
                {
                    // Kind and table type do not match, so the previous table is kept.
                    nextTableID = oldTableID;
                }
                else
                {
                    // 確認表示（編集の為、新規に対しては表示しない。
                    this.ConfirmEditAccessTable(ref clearOptionTab, false);
                }

                // Field rows are kept because clear is false. Option data may be cleared without a
                // prompt, since the edit path calls ConfirmEditAccessTable with isConfirm false,
                // and the user is informed afterwards.
                this.SetTableID(oldTableID, nextTableID, true, false, clearOptionTab);

                // 子タブに通知が必要な場合はしておく。
                this.LoadChildData();

                if (clearOptionTab)
                {
                    // 警告メッセージ表示
                    string message = string.Format(Properties.Messages.ActionDBComControl_DeleteOptionProcedure);
                    MessageHelper.ShowInformation(this, message);
                }
            }
        }

        private void SelectionChangingTableCombo(object sender, C.CustomComboBoxSelectionChangingEventArgs e)
        {
            ushort prevTableID = (ushort)e.PrevSelectedValue;
            ushort nextTableID = (ushort)e.NextSelectedValue;

            // Only the child tabs are flushed before the checks. The combos are written later by
            // SetTableID.
            this.FlushChildData();

            // The table type must fit the kind, and the user must accept the confirmations. On
            // acceptance, old field rows are deleted when clearData is set and option data when
            // clearOptionTab is set.
            bool changed = this.CanChangeAccessTable(nextTableID);
            bool clear = false;
            bool clearOptionTab = false;
            bool clearData = false;
            if (changed)
            {
                clear = this.ConfirmChangeAccessTable(prevTableID, ref clearData, ref clearOptionTab);
            }

            if (clear)
            {
                this.SetTableID(prevTableID, nextTableID, true, clearData, clearOptionTab);
            }
            else
            {
                // On refusal the previous ID is applied again, keeping its field rows, and the combo
                // change is cancelled; children are still told of that ID.
                this.SetTableID(prevTableID, prevTableID, true, false, clearOptionTab);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// アクセステーブルを変更するときの確認。
        /// </summary>
        /// <param name="prevTableID"></param>
        /// <param name="clearField">データ項目バッファをクリアするかどうか。</param>
        /// <param name="clearOption"></param>
        /// <returns></returns>
        private bool ConfirmChangeAccessTable(ushort prevTableID, ref bool clearField, ref bool clearOption)
        {
            // Replacing a chosen table or procedure needs confirmation, with Cancel as default;
            // starting from 0 does not. clearField follows that answer, and a second, prompted
            // check runs through ConfirmEditAccessTable. Declining either prompt returns false.
            bool canEdit = true;
            
            clearField = false;
            clearOption = false;

            // --前がアクセステーブルでなければ確認なしで完了。
            if (0 != prevTableID)
            {
                //"前がアクセステーブル"で
                string kind = Properties.Resources.ActionDBComControl_tableType_accessTable;
                // The wording names a procedure when the kind is a stored procedure and an access
                // table otherwise.
                ushort dbComKind = (ushort)this.m_dbComKindComboBox.SelectedValue;
                if (C.CommonDefine.DBComType.StoredProcedure == dbComKind)
                {
                    kind = Properties.Resources.ActionDBComControl_tableType_accessProcedure;
                }
                string confirmMessage = string.Format(Properties.Messages.ActionDBComControl_ConfirmDelete, kind);

                var msgSelect = MessageHelper.ShowConfirm(this, confirmMessage
                    , System.Windows.Forms.MessageBoxButtons.OKCancel
                    , System.Windows.Forms.MessageBoxDefaultButton.Button2);
                //--キャンセル
                if (DialogResult.OK != msgSelect)
                {
                    canEdit = false;
                }
            }
            // With no previous table this is true, but SetTableID deletes field rows only when the
            // previous ID is nonzero.
            clearField = canEdit;

            if (canEdit)
            {
                canEdit = this.ConfirmEditAccessTable(ref clearOption, true);
            }

            return canEdit;
        }

        /// <summary>
        /// 次がアクセステーブルで、おかれて居るタブによって内容をクリアするか確認する
        /// 
        /// - クリアする場合     ：true
        /// - クリアしない場合：false   
        /// </summary>
        /// <param name="clearOption">オプションタブの内容をクリアするかの判定</param>
        /// <param name="isConfirm">確認メッセージを表示するか</param>
        /// <returns>次へ進めるかどうか</returns>
        private bool ConfirmEditAccessTable(ref bool clearOption, bool isConfirm)
        {
            // Only the stored-procedure kind is checked here. Every other kind returns true with
            // clearOption false.
            bool canEdit = true;

            clearOption = false;

            ushort newDBComKind = (ushort)this.m_dbComKindComboBox.SelectedValue;
            // DBコミュニケーション種別が表ではない場合
            if (C.CommonDefine.DBComType.StoredProcedure == newDBComKind)
            {
                // ※テーブル種別との依存関係の為
                // 一連のチェック前に新シーケンス番号を保存しておく。
                this.m_dataSet.AcceptChanges();
                // m_dataSet is snapshotted and flushed, then BL.CheckDbNoticeFlg decides. When it
                // fails, option data must be cleared, after a prompt if isConfirm is true and
                // silently otherwise. With isConfirm false the result is always true.
                this.FlushData();

                DataSet dataResult;
                if (!BL.CheckDbNoticeFlg(this.JobID, this.RoutineType, this.ActionID, out dataResult))
                {
                    if (isConfirm)
                    {
                        // 中身が無くて警告メッセージを出さなかったり、
                        // "警告メッセージを出して"クリアする場合
                        string confirmMessage = string.Format(Properties.Messages.ActionDBComControl_ConfirmDeleteOptionProcedure);
                        var msgSelect = MessageHelper.ShowConfirm(this, confirmMessage
                            , System.Windows.Forms.MessageBoxButtons.OKCancel
                            , System.Windows.Forms.MessageBoxDefaultButton.Button2);
                        if (DialogResult.OK == msgSelect)
                        {
                            // "警告メッセージを出して"クリアする場合
                            canEdit = true;
                            clearOption = true;
                        }
                        else
                        {
                            // "警告メッセージを出して"クリアしない場合
                            canEdit = false;
                        }
                    }
                    else
                    {
                        // データを比較して、警告メッセージを出さずにクリア
                        canEdit = true;
                        clearOption = true;
                    }
                }

                if (!canEdit)
                {
                    // Revertする。
                    this.m_dataSet.RejectChanges();
                }
            }

            return canEdit;
        }

        /// <summary>
        /// アクセステーブルを他のテーブルに変えられるかの処理
        /// 
        /// - 変えても良い：true
        /// - 変えては行けない：false
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <returns>アクセステーブルを変えても良いか</returns>
        private bool CanChangeAccessTable(ushort tableID)
        {
            bool canEdit = true;
            // テーブル種別をDBから読み取る。
            ushort kind = 0;
            DataRow dataRow;
            // Table ID 0, or an ID not in the map, gives type 0, which passes both rules below.
            if ((0 < tableID) && (this.m_mapTable.ContainsKey(tableID)))
            {
                dataRow = this.m_mapTable[tableID];
                kind = (ushort)dataRow[C.BLColumn.Action.ColumnTableType];
            }

            // Selectされたコンボに応じて
            ushort dbComKind = (ushort)this.m_dbComKindComboBox.SelectedValue;
            // A stored-procedure kind rejects a table-type entry, and any other kind rejects a
            // procedure-type entry. Each rejection shows an error and returns false.
            if (C.CommonDefine.DBComType.StoredProcedure == dbComKind)
            {
                // SPの場合、テーブルは変えられない。
                if (C.CommonDefine.AccessTableType.Table == kind)
                {
                    string confirmMessage = Properties.Messages.ActionDBComControl_CannotChangeTable_Table;
                    MessageHelper.ShowError(this, confirmMessage);
                    canEdit = false;
                }
            }
            else if (C.CommonDefine.AccessTableType.Procedure == kind)
            {
                // SP以外の場合、プロシージャは変えられない。
                string confirmMessage = Properties.Messages.ActionDBComControl_CannotChangeTable_Procedure;
                MessageHelper.ShowError(this, confirmMessage);
                canEdit = false;
            }

            return canEdit;
        }

        /// <summary>
        /// アクセステーブルIDを設定
        /// 
        /// 「clear」の判定が「true」の場合<br/>
        /// 削除するテーブル情報を取得して、削除する
        /// </summary>
        private void SetTableID(ushort prevTableID, ushort nextTableID, bool notify, bool clear, bool optionClear)
        {
            // Always sets the combo. With notify false nothing else happens, which is how
            // DataToView uses it without recursing.
            this.m_accessTableComboBox.SelectedValue = nextTableID;

            // データの通知
            if (notify)
            {
                // The combo values go to BL before deleting or creating fields, so those steps
                // work on the new table ID.
                this.ViewToData();
                // With no previous table there are no old field rows to delete.
                if (0 != prevTableID)
                {
                    if (clear)
                    {
                        // 前の削除も必要
                        this.DeleteFieldData();
                    }
                }

                if (optionClear)
                {
                    // Clears option and buffering data in BL when a confirmation has agreed to
                    // drop it.
                    BL.InitializeDataForDbBufferring(this.JobID, this.RoutineType, this.ActionID);
                }

                ushort dbComType = (ushort)this.m_dbComKindComboBox.SelectedValue;
                // Allocation rows are rebuilt for the new table only after automatic creation is
                // on, and never for a stored procedure.
                if ((this.m_completeCreateField) && ((ushort)ActionCommonI.CommonDefineIF.DBComType.StoredProcedure != dbComType))
                {
                    this.CreateFieldData(nextTableID, dbComType);
                }

                // Reloads after the BL writes so the combos, map and SQL reflect them. Each child
                // then receives ChangeTable with the new ID.
                this.DataToView();

                // 子タブに通知が必要な場合はしておく。
                foreach (TabPage tabPage in this.m_dbComTabControl.TabPages)
                {
                    foreach (Control control in tabPage.Controls)
                    {
                        if (control is ActionDBComChildControl)
                        {
                            var childControl = (ActionDBComChildControl)control;
                            childControl.ChangeTable(nextTableID);
                        }
                    }
                }
            }
        }

        private void DeleteFieldData()
        {
            DataSet resultData;
            // Marks every row of the allocation, where-condition and order-by tables as deleted.
            // Only those three tables are sent back to BL.SetData.
            BL.GetData(this.JobID, this.RoutineType, this.ActionID, out resultData);

            #region テーブル絞込み
            var wantTables = new SortedSet<string>();
            wantTables.Add(C.BLColumn.Action.TableAllocation);
            wantTables.Add(C.BLColumn.Action.TableWhereCondition);
            wantTables.Add(C.BLColumn.Action.TableOrderByCondition);
            TrimTable(ref resultData, wantTables);
            #endregion

            // 割付データテーブル
            DataTable dataTableAlloc = resultData.Tables[C.BLColumn.Action.TableAllocation];
            if (null != dataTableAlloc)
            {
                foreach (DataRow dataRow in dataTableAlloc.Rows)
                {
                    // Rows are only flagged, not removed from the table.
                    dataRow[C.BLColumn.Action.ColumnDelete] = (decimal)1;
                }
            }

            // 抽出条件テーブル
            dataTableAlloc = resultData.Tables[C.BLColumn.Action.TableWhereCondition];
            if (null != dataTableAlloc)
            {
                foreach (DataRow dataRow in dataTableAlloc.Rows)
                {
                    dataRow[C.BLColumn.Action.ColumnDelete] = (decimal)1;
                }
            }
            
            // 並び替え条件テーブル
            dataTableAlloc = resultData.Tables[C.BLColumn.Action.TableOrderByCondition];
            if (null != dataTableAlloc)
            {
                foreach (DataRow dataRow in dataTableAlloc.Rows)
                {
                    dataRow[C.BLColumn.Action.ColumnDelete] = (decimal)1;
                }
            }

            BL.SetData(this.JobID, this.RoutineType, this.ActionID, resultData);
        }

        private void CreateFieldData(ushort tableID, ushort dbComKind)
        {
            // Aligns the allocation rows with the fields of tableID, taken in order from
            // ActionCommon.GetFields. A table ID of 0 changes nothing but still turns on automatic
            // creation.
            if (0 < tableID)
            {
                DataSet resultData;
                BL.GetData(this.JobID, this.RoutineType, this.ActionID, out resultData);

                #region テーブル絞込み
                var wantTables = new SortedSet<string>();
                wantTables.Add(C.BLColumn.Action.TableAllocation);
                // Only the allocation table is kept, so BL.SetData below receives just that table.
                TrimTable(ref resultData, wantTables);
                #endregion

                DataTable dataTableAlloc = resultData.Tables[C.BLColumn.Action.TableAllocation];

                if (null != dataTableAlloc)
                {
                    // Fields are read from m_dataSet, so it must already hold the table-name data
                    // for tableID.
                    List<ActionCommon.AccessFieldInfo> fields = new List<ActionCommon.AccessFieldInfo>(ActionCommon.GetFields(this.m_dataSet, tableID));
                    Dictionary<ushort, DataRow> map = new Dictionary<ushort, DataRow>();
                    Dictionary<ushort, DataRow> map2 = new Dictionary<ushort, DataRow>();

                    foreach (DataRow dataRow in dataTableAlloc.Rows)
                    {
                        // Live rows with a field ID are matched by ID in map, and live
                        // placeholders with field ID 0 are matched by order in map2.
                        // Dictionary.Add throws if two live rows share a field ID or two
                        // placeholders share an order.
                        ushort deleteFlag = dataRow.Field<ushort>(C.BLColumn.Action.ColumnDelete);
                        if (0 == deleteFlag)
                        {
                            ushort fieldID = dataRow.Field<ushort>(C.BLColumn.Action.ColumnFieldID);
                            if (0 != fieldID)
                            {
                                // こっちにしか入れない。
                                map.Add(fieldID, dataRow);
                            }
                            else
                            {
                                ushort odr = dataRow.Field<ushort>(C.BLColumn.Action.ColumnOrder);
                                map2.Add(odr, dataRow);
                            }
                        }
                    }

                    bool haveFxType = false;

                    // フィールド追加分
                    // フィールドはIDで引っ掛ける、歯抜けは値で引っ掛ける。
                    for (int index = 0; index < fields.Count; ++index)
                    {
                        // Each field's order is its position plus one. Example: fields A (ID 10)
                        // and B (ID 11), with a row for A at order 2 and a placeholder at order 2
                        // with category 3. A keeps its row and gets order 1. B gets a new row at
                        // order 2 that copies category 3 and the rest from the placeholder. The
                        // placeholder is marked deleted, and the message is shown.
                        var info = fields[index];
                        ushort odr = (ushort)(index + 1);

                        if (!map.ContainsKey(info.ID))
                        {
                            // フィールドが無かった。
                            // 新規作成。
                            DataRow dataRow = dataTableAlloc.NewRow();
                            dataRow[C.BLColumn.Action.ColumnFieldID] = info.ID;
                            dataRow[C.BLColumn.Action.ColumnAllocateID] = (ushort)0;

                            // 歯抜けの為
                            if (map2.ContainsKey(odr))
                            {
                                var refRow = map2[odr];
                                ushort cls = refRow.Field<ushort>(C.BLColumn.Action.ColumnAllocateDataCategory);

                                dataRow[C.BLColumn.Action.ColumnAllocateDataCategory] = cls;
                                dataRow[C.BLColumn.Action.ColumnAllocateDataID] = refRow[C.BLColumn.Action.ColumnAllocateDataID];
                                dataRow[C.BLColumn.Action.ColumnAllocateDataTagID] = refRow[C.BLColumn.Action.ColumnAllocateDataTagID];
                                dataRow[C.BLColumn.Action.ColumnAllocateDataValue] = refRow[C.BLColumn.Action.ColumnAllocateDataValue];
                                dataRow[C.BLColumn.Action.ColumnAllocateDataType] = refRow[C.BLColumn.Action.ColumnAllocateDataType];

                                // A nonzero copied category triggers the information message after
                                // the loop, worded for a procedure or a table.
                                if (0 != cls)
                                {
                                    haveFxType = true;
                                }
                            }
                            else
                            {
                                // With no placeholder at this order, the new row gets the empty
                                // assignment values and type 0.
                                dataRow[C.BLColumn.Action.ColumnAllocateDataCategory] = D.Data.Empty.Category;
                                dataRow[C.BLColumn.Action.ColumnAllocateDataID] = D.Data.Empty.ID;
                                dataRow[C.BLColumn.Action.ColumnAllocateDataTagID] = D.Data.Empty.Tag;
                                dataRow[C.BLColumn.Action.ColumnAllocateDataValue] = D.Data.Empty.Value;
                                dataRow[C.BLColumn.Action.ColumnAllocateDataType] = (ushort)0;
                            }

                            dataRow[C.BLColumn.Action.ColumnJobID] = this.JobID;
                            dataRow[C.BLColumn.Action.ColumnRoutineType] = this.RoutineType;
                            dataRow[C.BLColumn.Action.ColumnActionID] = this.ActionID;
                            dataRow[C.BLColumn.Action.ColumnOrder] = odr;
                            dataRow[C.BLColumn.Action.ColumnDelete] = (ushort)0;

                            dataTableAlloc.Rows.Add(dataRow);
                        }
                        else
                        {
                            // 同じ順序でおいておく。
                            DataRow dataRow = map[info.ID];
                            // An existing field row keeps its assignment and only takes the
                            // field's current position.
                            dataRow[C.BLColumn.Action.ColumnOrder] = odr;

                            // Removing matched rows leaves in map only the fields no longer in the
                            // table, and those rows are deleted below.
                            map.Remove(info.ID);
                        }

                        // A placeholder at this order is retired whether or not it was copied,
                        // because a field now occupies that position.
                        if (map2.ContainsKey(odr))
                        {
                            DataRow dataRow = map2[odr];
                            dataRow.SetField(C.BLColumn.Action.ColumnDelete, (ushort)1);
                            map2.Remove(odr);
                        }
                    }

                    // フィールド削除分
                    foreach (DataRow dataRow in map.Values)
                    {
                        dataRow.SetField(C.BLColumn.Action.ColumnDelete, (ushort)1);
                    }

                    if (haveFxType)
                    {
                        var confirmMessage = Properties.Messages.ActionDBComControl_AutoAssigned;
                        if (C.CommonDefine.DBComType.StoredProcedure == dbComKind)
                        {
                            confirmMessage = Properties.Messages.ActionDBComControl_AutoAssignedProcedure;
                        }
                        MessageHelper.ShowInformation(this, confirmMessage);
                    }
                }

                // Sends the trimmed set holding only the allocation table.
                BL.SetData(this.JobID, this.RoutineType, this.ActionID, resultData);
            }

            this.m_completeCreateField = true;
        }

        private void TrimTable(ref DataSet ds, SortedSet<string> tableNameList)
        {
            // Removes every table whose name is not in tableNameList. Tables are collected first
            // and removed afterwards, because the Tables collection cannot change while it is
            // being enumerated.
            List<DataTable> removeTables = new List<DataTable>();
            foreach (DataTable dataTable in ds.Tables)
            {
                if (!tableNameList.Contains(dataTable.TableName))
                {
                    removeTables.Add(dataTable);
                }
            }

            foreach (DataTable dataTable in removeTables)
            {
                ds.Tables.Remove(dataTable);
            }
        }

        private bool IsUseAssignData(ushort dbComType)
        {
            // Every kind except the stored procedure counts as using assignment data, so it goes
            // through BL.CheckAllocation when the kind changes.
            bool useAssignData = true;
            if ((ushort)ActionCommonI.CommonDefineIF.DBComType.StoredProcedure == dbComType)
            {
                useAssignData = false;
            }

            return useAssignData;
        }

        /// <summary>
        /// アクションID
        /// </summary>
        public ushort ActionID { get; set; }

        /// <summary>
        /// アクション順序
        /// </summary>
        public ushort Order { get; set; }

        /// <summary>
        /// ジョブの番号を指定
        /// </summary>
        public ushort JobID { get; set; }

        /// <summary>
        /// ルーチンの種類を指定
        /// </summary>
        public ushort RoutineType { get; set; }

        /// <summary>
        /// DBComKind取得用 (他のタブで使用するので操作込)
        /// </summary>
        public ushort DbComKind
        {
            // Reads the combo directly, so it can differ from GetDBComKind while a change is
            // pending. The unboxing cast throws if nothing is selected.
            get
            {
                return (ushort)this.m_dbComKindComboBox.SelectedValue;
            }
        }
    }
}
