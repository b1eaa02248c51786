/*
 * Holds a key of four unsigned 16-bit values: a node's category and ID, plus its parent's category
 * and ID.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Import {

    public class ImportTreeKey {

        #region Public Properties
        /// <summary>
        /// Setters are private, so values stay as the constructor set them.
        /// </summary>
        public ushort Category { get; private set; }
        public ushort ID { get; private set; }
        public ushort ParentCategory { get; private set; }
        public ushort ParentID { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Arguments are stored without checks; any ushort, including zero, is accepted.
        /// </summary>
        public ImportTreeKey(ushort category, ushort id, ushort parentCategory, ushort parentID) {
            Category = category;
            ID = id;
            ParentCategory = parentCategory;
            ParentID = parentID;
        }
        #endregion
    }
}
