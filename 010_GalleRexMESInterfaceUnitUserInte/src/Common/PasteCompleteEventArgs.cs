namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// PasteCompleteEventArgs
    /// </summary>
    public class PasteCompleteEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PasteCompleteEventArgs"/> class.
        /// </summary>
        public PasteCompleteEventArgs()
        {
            // Every flag starts false and every list starts null, so a handler that sets nothing
            // reports no retry, no cancel and no result, and readers must check the lists for null
            // before use.
            this.IsRetry = false;
            this.IsCancel = false;
            // -1 is the sentinel for no column yet, since real grid column indexes start at 0.
            this.LastColumnIndex = -1;
            this.LastRow = null;
            // The flags and lists have internal setters, so only code in this assembly can fill
            // them, while subscribers can only read them.
            this.TargetColumnList = null;
            this.TargetRowList = null;
            this.Result = false;
        }

        /// <summary>
        /// Gets a value indicating whether [is retry].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is retry]; otherwise, <c>false</c>.
        /// </value>
        public bool IsRetry { get; internal set; }

        /// <summary>
        /// Gets a value indicating whether this instance is cancel.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is cancel; otherwise, <c>false</c>.
        /// </value>
        public bool IsCancel { get; internal set; }

        /// <summary>
        /// Gets or sets the last index of the column.
        /// </summary>
        /// <value>
        /// The last index of the column.
        /// </value>
        public int LastColumnIndex { get; set; }

        /// <summary>
        /// Gets or sets the last row.
        /// </summary>
        /// <value>
        /// The last row.
        /// </value>
        public DataRow LastRow { get; set; }

        /// <summary>
        /// Gets the target column list.
        /// </summary>
        /// <value>
        /// The target column list.
        /// </value>
        public IList<int> TargetColumnList { get; internal set; }

        /// <summary>
        /// Gets the target row list.
        /// </summary>
        /// <value>
        /// The target row list.
        /// </value>
        public IList<DataRow> TargetRowList { get; internal set; }

        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        /// <value>
        /// The result.
        /// </value>
        public bool Result { get; set; }
    }
}
