namespace GalleRex.AdvancedInformationModule.AddinInterface
{
    /// <summary>
    /// One error reported by ImportCSV, pointing at the place in the CSV files.
    /// </summary>
    public class TAImportError
    {
        /// <summary>
        /// CSV file the error was found in.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Line in the file; 0 or less when the error is not tied to a line.
        /// </summary>
        public int LineNumber { get; set; }

        /// <summary>
        /// Item (column) name; empty when the error is not tied to an item.
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// ID of the record in error.
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Detail of the error.
        /// </summary>
        public string SubMessage { get; set; }
    }
}
