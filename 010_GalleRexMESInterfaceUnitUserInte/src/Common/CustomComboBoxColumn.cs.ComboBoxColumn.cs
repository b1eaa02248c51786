/*
 * A DataGridView column whose cells are CustomComboBoxCell instances. The column keeps no combo
 * settings of its own: every property reads and writes the cell template. Setting DataSource,
 * DisplayMember or ValueMember also copies the value into this column's cell in every existing
 * row, so rows made earlier match the template that new rows are built from. Clone copies the four
 * settings onto the copy, and the CellTemplate setter accepts only CustomComboBoxCell instances,
 * which the property casts rely on.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Security.Permissions;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    public class CustomComboBoxColumn : DataGridViewColumn 
    {
        /// <summary>
        /// The base constructor installs a fresh CustomComboBoxCell as the template, so the four
        /// assignments below land in that cell.
        /// </summary>
        public CustomComboBoxColumn() : base(new CustomComboBoxCell())
        {
            // These starting values match the DefaultValue attributes on the properties.
            this.DataSource = null;
            this.DisplayMember = string.Empty;
            this.FlatStyle = FlatStyle.Flat;
            this.ValueMember = string.Empty;
        }

        /// <summary>
        /// Each assignment goes through the copy's own properties, so it writes into the copy's
        /// cell template. If the copy is already inside a grid, the setters also update its row
        /// cells.
        /// </summary>
        public override object Clone() {
            CustomComboBoxColumn c =  (CustomComboBoxColumn) base.Clone();
            c.DataSource = this.DataSource;
            c.DisplayMember = this.DisplayMember;
            c.FlatStyle = this.FlatStyle;
            c.ValueMember = this.ValueMember;
            return c;
        }
        
        public override DataGridViewCell CellTemplate {
           get {
               return base.CellTemplate;
           }
           set {
               //Ensure that the cell used for the template is a CustomComboBoxCell.
               if (value != null && !typeof(CustomComboBoxCell).IsAssignableFrom(value.GetType())) {
                   throw new InvalidCastException();
               }
               base.CellTemplate = value;
           }
        }
        [DefaultValue(null)]
        public object DataSource {
            // The getter only reads the template, so it reports the column-wide setting even if a
            // row cell was changed on its own.
            get { 
                return ((CustomComboBoxCell)this.CellTemplate).DataSource;
            }
            set {
                ((CustomComboBoxCell) this.CellTemplate).DataSource = value;
                // Existing cells do not pick up later changes to the template, so each row's cell
                // at this column's index gets the value too. Detached columns update only the
                // template.
                if (this.DataGridView != null) {
                    DataGridViewRowCollection rows = this.DataGridView.Rows;
                    foreach (DataGridViewColumn dc in this.DataGridView.Columns)
                    {
                        if (dc == this)
                        {
                            foreach (DataGridViewRow r in rows)
                            {
                                DataGridViewCell cell = r.Cells[dc.Index]; 
                                // The OwningColumn check comes before the cast, so only cells of
                                // this column are touched.
                                if (cell.OwningColumn == this){
                                    CustomComboBoxCell cell_ = (CustomComboBoxCell)cell;
                                    cell_.DataSource = value;
                                }   
                            }
                        }
                    }
                }
            }
        }

        [DefaultValue("")]
        public string DisplayMember {
            // Works like DataSource: the template is updated first, then every existing row cell
            // in this column.
            get {
                return ((CustomComboBoxCell)this.CellTemplate).DisplayMember;
            }
            set {
                ((CustomComboBoxCell)this.CellTemplate).DisplayMember = value;
                if (this.DataGridView != null) {
                    DataGridViewRowCollection rows = this.DataGridView.Rows;
                    foreach (DataGridViewColumn dc in this.DataGridView.Columns)
                    {
                        if (dc == this)
                        {
                            foreach (DataGridViewRow r in rows)
                            {
                                DataGridViewCell cell = r.Cells[dc.Index]; 
                                if (cell.OwningColumn == this){
                                    CustomComboBoxCell cell_ = (CustomComboBoxCell)cell;
                                    cell_.DisplayMember = value;
                                }   
                            }
                        }
                    }
                }
            }
        }
        
        [DefaultValue(FlatStyle.Flat)]
        public FlatStyle FlatStyle {
            get {
                return ((CustomComboBoxCell)this.CellTemplate).FlatStyle;
            }
            // Only the template changes here. Cells already in rows keep their old style, and only
            // rows created later use the new one.
            set {
                ((CustomComboBoxCell)this.CellTemplate).FlatStyle = value;
            }
        }

        /// <summary>
        /// Returns the template's item collection, and there is no setter. Callers change the list
        /// by adding to or removing from it.
        /// </summary>
        public DataGridViewComboBoxCell.ObjectCollection Items {
            get { 
                return ((CustomComboBoxCell)this.CellTemplate).Items;
            }
            
        }

        [DefaultValue("")]
        public string ValueMember {
            // Same propagation as DisplayMember and DataSource, for the member that supplies each
            // cell's value.
            get {
                return ((CustomComboBoxCell)this.CellTemplate).ValueMember;
            }
            set {
                ((CustomComboBoxCell)this.CellTemplate).ValueMember = value;
                if (this.DataGridView != null) {
                    DataGridViewRowCollection rows = this.DataGridView.Rows;
                    foreach (DataGridViewColumn dc in this.DataGridView.Columns)
                    {
                        if (dc == this)
                        {
                            foreach (DataGridViewRow r in rows)
                            {
                                DataGridViewCell cell = r.Cells[dc.Index]; 
                                if (cell.OwningColumn == this){
                                    CustomComboBoxCell cell_ = (CustomComboBoxCell)cell;
                                    cell_.ValueMember = value;
                                }   
                            }
                        }
                    }
                }
            }
        }
    }
}
