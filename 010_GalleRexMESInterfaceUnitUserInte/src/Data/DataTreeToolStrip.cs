/*
 * Hosts a DataTreeControl inside a tool strip so the tree can sit on toolbars and menus. The
 * constructor creates the tree, and the host attaches to and detaches from its NodeSelected event
 * as the base class calls the subscribe and unsubscribe hooks. A selection in the tree is raised
 * again as this item's own NodeSelected event. LoadData, SelectNode and every property cast the
 * hosted Control back to DataTreeControl and pass the call or value straight through. The hosted
 * tree keeps all display options and initial data itself, and this class holds no state but its
 * event list.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
    public class DataTreeToolStrip : System.Windows.Forms.ToolStripControlHost
    {
        /// <summary>
        /// Backing delegate list for the NodeSelected event; it is null while nothing is
        /// subscribed.
        /// </summary>
        private DataCommon.DataTreeEventHandler NodeSelectedEvent;

        /// <summary>
        /// The hosted control is created here, so every cast of Control to DataTreeControl in this
        /// class relies on that instance.
        /// </summary>
        public DataTreeToolStrip() : base(new DataTreeControl())
        {
        }

        /// <summary>
        /// The type check makes the hook ignore any control that is not a DataTreeControl.
        /// </summary>
        protected override void OnSubscribeControlEvents(System.Windows.Forms.Control control)
        {
            base.OnSubscribeControlEvents(control);
            var dataTreeControl = control as DataTreeControl;
            if (dataTreeControl == null) return;
            DataTreeControl c = dataTreeControl;
            c.NodeSelected += NodeSelectedDataTree;
        }

        /// <summary>
        /// Mirrors the subscription above so that the host stops forwarding when the control is
        /// detached.
        /// </summary>
        protected override void OnUnsubscribeControlEvents(System.Windows.Forms.Control control)
        {
            base.OnUnsubscribeControlEvents(control);
            var dataTreeControl = control as DataTreeControl;
            if (dataTreeControl == null) return;
            DataTreeControl c = dataTreeControl;
            c.NodeSelected -= NodeSelectedDataTree;
        }

        /// <summary>
        /// Handlers of this item receive the tool strip item as sender, not the tree, while the
        /// event arguments are passed on unchanged.
        /// </summary>
        private void NodeSelectedDataTree(object sender, DataTreeEventArgs e)
        {
            this.OnNodeSelected(e);
        }

        /// <summary>
        /// Loading and selection are done entirely by the hosted tree; this item only forwards the
        /// calls.
        /// </summary>
        public void LoadData()
        {
            ((DataTreeControl)(Control)).LoadData();
        }

        public void SelectNode()
        {
            ((DataTreeControl)(Control)).SelectNode();
        }

        /// <summary>
        /// The event is internal, so only code in the same assembly can subscribe. It uses the same
        /// retry loop of Delegate.Combine or Delegate.Remove with CompareExchange, so concurrent
        /// subscriptions are not lost.
        /// </summary>
        internal event DataCommon.DataTreeEventHandler NodeSelected
        {
            add
            {
                DataCommon.DataTreeEventHandler c = this.NodeSelectedEvent;
                DataCommon.DataTreeEventHandler b;
                do
                {
                    b = c;
                    DataCommon.DataTreeEventHandler value2 = (DataCommon.DataTreeEventHandler)System.Delegate.Combine(b, value);
                    c = System.Threading.Interlocked.CompareExchange(ref this.NodeSelectedEvent, value2, b);
                }
                while (c != b);
            }
            remove
            {
                DataCommon.DataTreeEventHandler c = this.NodeSelectedEvent;
                DataCommon.DataTreeEventHandler b;
                do
                {
                    b = c;
                    DataCommon.DataTreeEventHandler value2 = (DataCommon.DataTreeEventHandler)System.Delegate.Remove(b, value);
                    c = System.Threading.Interlocked.CompareExchange(ref this.NodeSelectedEvent, value2, b);
                }
                while (c != b);
            }
        }

        /// <summary>
        /// The event is raised through the field, so with no subscribers nothing is called.
        /// </summary>
        private void OnNodeSelected(DataTreeEventArgs e)
        {
            if (this.NodeSelectedEvent != null)
            {
                this.NodeSelectedEvent(this, e);
            }
        }

        /// <summary>
        /// A zero margin lets the hosted tree fill its slot in the tool strip without the default
        /// spacing around tool strip items.
        /// </summary>
        protected override System.Windows.Forms.Padding DefaultMargin
        {
            get
            {
                return new System.Windows.Forms.Padding(0);
            }
        }

        /// <summary>
        /// This and the following display flags hold no value of their own. Reading or writing them
        /// acts directly on the hosted tree.
        /// </summary>
        public bool ShowDeviceTag
        {
            get
            {
                return ((DataTreeControl)(Control)).ShowDeviceTag;
            }
            set
            {
                ((DataTreeControl)(Control)).ShowDeviceTag = value;
            }
        }

        public bool ShowVariableLocal
        {
            get
            {
                return ((DataTreeControl)(Control)).ShowVariableLocal;
            }
            set
            {
                ((DataTreeControl)(Control)).ShowVariableLocal = value;
            }
        }

        public bool ShowVariableGlobal
        {
            get
            {
                return ((DataTreeControl)(Control)).ShowVariableGlobal;
            }
            set
            {
                ((DataTreeControl)(Control)).ShowVariableGlobal = value;
            }
        }

        public bool ShowVariableSystem
        {
            get
            {
                return ((DataTreeControl)(Control)).ShowVariableSystem;
            }
            set
            {
                ((DataTreeControl)(Control)).ShowVariableSystem = value;
            }
        }

        public bool ShowConstMacro
        {
            get
            {
                return ((DataTreeControl)(Control)).ShowConstMacro;
            }
            set
            {
                ((DataTreeControl)(Control)).ShowConstMacro = value;
            }
        }

        public bool ShowDateTimeElem
        {
            get
            {
                return ((DataTreeControl)(Control)).ShowDateTimeElem;
            }
            set
            {
                ((DataTreeControl)(Control)).ShowDateTimeElem = value;
            }
        }

        public bool ShowPrecision
        {
            get
            {
                return ((DataTreeControl)(Control)).ShowPrecision;
            }
            set
            {
                ((DataTreeControl)(Control)).ShowPrecision = value;
            }
        }

        /// <summary>
        /// The column type is passed straight to the tree as well.
        /// </summary>
        public DataCommon.UsableData.TYPE ColumnType
        {
            get
            {
                return ((DataTreeControl)(Control)).ColumnType;
            }
            set
            {
                ((DataTreeControl)(Control)).ColumnType = value;
            }
        }

        /// <summary>
        /// Write-only: the value goes to the tree and can't be read back through this item.
        /// </summary>
        public Data InitialData
        {
            set
            {
                ((DataTreeControl)(Control)).InitialData = value;
            }
        }

        /// <summary>
        /// Passes the node to be preselected straight to the tree and reads it back from there.
        /// </summary>
        public DataTreeNodeData InitialSetNode
        {
            get
            {
                return ((DataTreeControl)(Control)).InitialSetNode;
            }
            set
            {
                ((DataTreeControl)(Control)).InitialSetNode = value;
            }
        }
    }
}
