using System;
using System.Windows.Forms;


namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// Class represents the toolstrip with operation tree control
    /// </summary>
	public class OperationTreeToolStrip : ToolStripControlHost
	{

        /// <summary>
        /// Initializes a new instance of the OperationTreeToolStrip class.
        /// </summary>
		public OperationTreeToolStrip() : base(new OperationTreeControl())
		{

		}

        /// <summary>
        /// Called when the <see cref="P:System.Windows.Forms.ToolStripItem.Control"/> is create.
        /// </summary>
        /// <param name="control">Contains the <see cref="P:System.Windows.Forms.ToolStripItem.Control"/> that was created.</param>
		protected override void OnSubscribeControlEvents(Control control)
		{
			// The base call runs first so the host's own control event wiring is kept before the
			// tree's event is added.
			base.OnSubscribeControlEvents(control);

			if(control is OperationTreeControl)
			{
				OperationTreeControl operationTreeControl = control as OperationTreeControl;
				// The tree's selection is relayed through this item so listeners subscribe to the
				// toolbar item rather than to the hosted control.
				operationTreeControl.NodeSelected += new ActionCommon.OperationTreeEventHandler(NodeSelectedTree);
			}
		}

        /// <summary>
        /// Called when the <see cref="P:System.Windows.Forms.ToolStripItem.Control"/> is Remove.
        /// </summary>
        /// <param name="control">Contains the <see cref="P:System.Windows.Forms.ToolStripItem.Control"/> that was removed.</param>
		protected override void OnUnsubscribeControlEvents(Control control)
		{
			base.OnUnsubscribeControlEvents(control);

            if (control is OperationTreeControl)
            {
                OperationTreeControl operationTreeControl = control as OperationTreeControl;
                // Removing with a new delegate works because delegate equality compares target and
                // method, so the handler added on subscribe is detached and this item is not kept
                // alive by a removed control.
                operationTreeControl.NodeSelected -= new ActionCommon.OperationTreeEventHandler(NodeSelectedTree);
            }
		}

        /// <summary>
        /// Called when the OperationTree NodeSelected.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A OperationTreeEventArgs that contains the event data.</param>
        private void NodeSelectedTree(object sender, OperationTreeEventArgs e)
        {
            OnNodeSelected(e);
        }

        /// <summary>
        /// Load OperationTree Data
        /// </summary>
        public void LoadData()
        {
            ((OperationTreeControl)(this.Control)).LoadData();
        }

        /// <summary>
        /// Select OperationTree Node
        /// </summary>
        public void SelectNode()
        {
            ((OperationTreeControl)(this.Control)).SelectNode();
        }

        /// <summary>
        /// Called when the operation tree contro NodeSelected
        /// </summary>
		internal event ActionCommon.OperationTreeEventHandler NodeSelected;

        /// <summary>
        /// Method for NodeSelected event firing
        /// </summary>
        /// <param name="e">EventArgs, consisting of selected node type and NodeData</param>
		private void OnNodeSelected(OperationTreeEventArgs e)
		{
			// Without listeners the event is null, and raising it would throw.
			if (NodeSelected != null)
			{
				// The sender is this item, not the tree control, so handlers see the toolbar item
				// as the source.
				NodeSelected(this, e);
			}
		}

        /// <summary>
        /// A zero margin lets the hosted tree sit flush in the toolbar instead of taking the
        /// default item spacing.
        /// </summary>
        protected override Padding DefaultMargin
        {
            get
            {
                return new Padding(0);
            }
        }

        /// <summary>
        /// Sets the initial value of the operation tree control
        /// </summary>
        public ushort InitialValue
        {
            // Write-only; the value is passed straight to the hosted tree and not stored here.
            set
            {
                ((OperationTreeControl)(this.Control)).InitialValue=value;
            }
        }
    }
}
