/*
 * Holds a CSV table as strings: a header row built from column titles, a set of reserved rows, and
 * data rows, each of them as wide as the header. Titles can be added only until LockColTitle, and
 * data rows can be added only after it, so the width never changes once rows exist. Cells are
 * addressed by row index and column title through a title-to-index table. Enumeration yields the
 * header, then the reserved rows, then the data rows, which is the order the exporter writes them.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert
{
    internal class CSVStrData : IEnumerable
    {
        /// <summary>
        /// With 0, LockColTitle adds no reserved rows, so enumeration goes straight from the header
        /// to the data.
        /// </summary>
        private const int m_reserveLineNum = 0;

        private List<string>      m_colTitle;
        private List<string[]>    m_reserve;
        private List<string[]>    m_data;
        /// <summary>
        /// Maps each column title to its position in m_colTitle; it is used by the title-based
        /// indexer.
        /// </summary>
        private Hashtable         m_hash;

        private bool              m_colTitleLock;

        internal string[] this[int rowIndex]
        {
            get { return m_data[rowIndex];}
            set { m_data[rowIndex] = value;}
        }

        /// <summary>
        /// The title must have been added, or the lookup yields null and the cast to int throws;
        /// row indexes count data rows only, not the header.
        /// </summary>
        internal string this[int rowIndex, string colTitle]
        {
            get
            {
                int colIndex = (int)m_hash[colTitle];
                return m_data[rowIndex][colIndex];
            }
            set
            {
                int colIndex = (int)m_hash[colTitle];
                m_data[rowIndex][colIndex] = value;
            }
        }

        internal CSVStrData()
        {
            m_colTitle   = new List<string>();
            m_reserve      = new List<string[]>();
            m_data       = new List<string[]>();
            m_hash       = new Hashtable();
            m_colTitleLock = false;
        }

        public IEnumerator GetEnumerator()
        {
            yield return m_colTitle.ToArray();
            foreach (string[] reserve in m_reserve)
            {
                yield return reserve;
            }
            foreach (string[] data in m_data)
            {
                yield return data;
            }
        }

        internal void AddColTitle(string colTitle)
        {
            if (m_colTitleLock)
            {
                return;
            }

            m_colTitle.Add(colTitle);
            // The index is the table's size before the insert, so the first title maps to 0, the
            // second to 1, and so on.
            m_hash[colTitle] = m_hash.Count;
        }

        internal void LockColTitle()
        {
            if (m_colTitleLock)
            {
                return;
            }

            m_colTitleLock = true;

            for (int i = 0; i < m_reserveLineNum; ++i)
            {
                m_reserve.Add(new string[m_colTitle.Count]);
            }
        }

        /// <summary>
        /// Before the header is locked this returns -1 and adds nothing; afterwards it appends a
        /// row of nulls as wide as the header and returns its index.
        /// </summary>
        internal int AddData()
        {
            if (!m_colTitleLock)
            {
                return -1;
            }

            int rowIndex = m_data.Count;

            string[] temp = new string[m_colTitle.Count];
            m_data.Add(temp);
            return rowIndex;
        }
    }
}
