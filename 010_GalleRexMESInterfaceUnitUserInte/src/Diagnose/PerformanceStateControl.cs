using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using Resources = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// <p>Class Name: PerformanceStateControl</p>
    /// <p>Description: Reports of performance state</p>
    /// </summary>
    public partial class PerformanceStateControl : DiagnosePage
    {
        private Dictionary<TabPage, DiagnosePage> m_tabPageList;

        # region Public members
        /// <summary>
        /// Gets or sets the Job identifier
        /// </summary>
        public ushort JobID { get; set; }

        /// <summary>
        /// Gets or sets the Server identifier
        /// </summary>
        public ushort ServerID { get; set; }

        /// <summary>
        /// Gets or sets the Device identifier
        /// </summary>
        public ushort DeviceID { get; set; }
        #endregion

        #region Control Event Handler
        # region Button - Click
        /// <summary>
        /// Click CloseButton event
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">An EventArgs that contains the event data</param>
        private void ClickCloseButton(object sender, EventArgs e)
        {
            // Closing is left to whoever handles the page closed event.
            OnPageClosed(EventArgs.Empty);
        }
        # endregion
        # endregion

        # region Base class member
        /// <summary>
        /// <p>Function Name: PerformanceStateControl</p>
        /// <p>Description: Constructor of PerformanceStateControl class</p>
        /// </summary>
        public PerformanceStateControl()
        {
            InitializeComponent();

            // Enter and Escape both close the page.
            this.AcceptButton = m_closeButton;
            this.CancelButton = m_closeButton;

            // Sub pages get this page as their parent at run time; the designer leaves
            // ParentDiagnosePage null.
            m_diagnoseAccessDeviceTime.ParentDiagnosePage = this;            
            m_diagnoseAccessServerTime.ParentDiagnosePage = this;
            m_diagnoseAccessTriggerBufferState.ParentDiagnosePage = this;

            m_tabPageList = new Dictionary<TabPage, DiagnosePage>();
            // Each tab page maps to the diagnose page it hosts; SelectingPerformanceTab looks
            // pages up here, so a new tab needs an entry added here too.
            m_tabPageList.Add(m_triggerBufferState, m_diagnoseAccessTriggerBufferState); 
            m_tabPageList.Add(m_deviceAccessTime, m_diagnoseAccessDeviceTime);
            m_tabPageList.Add(m_severAccessTime, m_diagnoseAccessServerTime);   
        }

        /// <summary>
        /// <p>Function Name: LoadPageData</p>
        /// <p>Description: This method loads PerformanceInformation</p>        
        /// </summary>
        /// <param name="owner">Owner of page - that is used to show message</param>
        /// <returns>True: Load performance information successfully; False: Load performance information failed</returns>    
        public override bool LoadPageData(ContainerControl owner)
        {
            // Returns true only when the trigger buffer page loads; the other tabs load later when
            // selected.
            bool ret = false;

            //enter trigger buffer state page
            EnterPage(null);
            // EnterPage must run before this load so the trigger buffer page already has the
            // current connection, job, server and device identifiers.
            m_diagnoseAccessTriggerBufferState.CommonConnectionReconnected = CommonConnectionReconnected;
            // This page is passed as the owner so the sub page shows its messages over this page.
            if (m_diagnoseAccessTriggerBufferState.LoadPageData(this))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// <p>Function Name: EnterPage</p>
        /// <p>Description: Enter this page</p>
        /// </summary>
        /// <param name="pageData">structure data</param>
        public override void EnterPage(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageData pageData)
        {
            //Sub control - DiagnoseAccessDeviceTime
            m_diagnoseAccessDeviceTime.ConnectionID = this.ConnectionID;
            // The identifiers are copied once on entry; changing JobID, ServerID or DeviceID
            // afterwards has no effect on the sub pages until EnterPage runs again.
            m_diagnoseAccessDeviceTime.JobID = this.JobID;
            m_diagnoseAccessDeviceTime.ServerID = this.ServerID;
            m_diagnoseAccessDeviceTime.DeviceID = this.DeviceID;

            //Sub control - DiagnoseAccessServerTime
            m_diagnoseAccessServerTime.ConnectionID = this.ConnectionID;
            m_diagnoseAccessServerTime.JobID = this.JobID;
            m_diagnoseAccessServerTime.ServerID = this.ServerID;
            m_diagnoseAccessServerTime.DeviceID = this.DeviceID;

            //Sub control - DiagnoseAccessTriggerBufferState
            m_diagnoseAccessTriggerBufferState.ConnectionID = this.ConnectionID;
            m_diagnoseAccessTriggerBufferState.JobID = this.JobID;
            m_diagnoseAccessTriggerBufferState.ServerID = this.ServerID;
            m_diagnoseAccessTriggerBufferState.DeviceID = this.DeviceID;

            // Only the trigger buffer tab stays in the tab control, so LoadPageData's load of that
            // page matches what is shown; the other two pages and their map entries remain but
            // cannot be selected.
            m_performanceTab.TabPages.Remove(m_deviceAccessTime);
            m_performanceTab.TabPages.Remove(m_severAccessTime);
        }

        /// <summary>
        /// <p>Function Name: SelectingPerformanceTab</p>
        /// <p>Description: Selecting page page</p>        
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event data</param>
        private void SelectingPerformanceTab(object sender, TabControlCancelEventArgs e)
        {
            bool ret = false;
            // Every tab page added to the control must have an entry in m_tabPageList, or this
            // indexer throws KeyNotFoundException when that tab is selected.
            DiagnosePage diagnosePage = m_tabPageList[e.TabPage];
            // The reconnect flag is copied on each selection because it can change after
            // construction; a sub page loads with whatever value this page holds at that moment.
            diagnosePage.CommonConnectionReconnected = CommonConnectionReconnected;
            ret = diagnosePage.LoadPageData(this);
            if (ret == false)
            {
                // Cancelling keeps the previous tab selected when the sub page fails to load, so a
                // tab with no data is never shown.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// <p>Function Name: LeavePage</p>
        /// <p>Description: Leave this page</p>
        /// </summary>
        /// <param name="pageData">page data</param>
        public override void LeavePage(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageData pageData)
        {
        }

        /// <summary>
        /// <p>Function Name: LoadResource</p>
        /// <p>Description: Load the resource </p>
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager manager = Resources.ResourceManager;
            ResourceHelper.LoadResource(manager, this);

        }
        # endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
