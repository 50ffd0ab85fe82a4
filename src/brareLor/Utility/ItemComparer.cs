/*
 * Orders ListView rows by the text of one column for ListView sorting. Each pair of cells is
 * compared as dates if both parse as dates, otherwise as decimals if both parse as decimals,
 * otherwise as strings. The result is negated only for descending order.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace brareLor.Utility
{
    public class ItemComparer : IComparer
    {
        // Specifies the column to be sorted
        public int Column { get; set; }
        /// <summary>
        /// Starts as None, which sorts the same as Ascending because only Descending changes the
        /// result.
        /// </summary>
        public SortOrder Order { get; set; }

        public ItemComparer(int colIndex)
        {
            Column = colIndex;
            Order = SortOrder.None;
        }

        public int Compare(object a, object b)
        {
            // Objects that are not ListViewItems become null and sort before real rows.
            ListViewItem lviA = a as ListViewItem;
            ListViewItem lviB = b as ListViewItem;
            if (lviA == null && lviB == null)
                return 0;
            else if (lviA == null)
                return -1;
            else if (lviB == null)
                return 1;
            
            if (lviA == lviB)
                return 0;

            int compareResult;
            DateTime dtValA;
            // Column must be a valid subitem index for both rows, or the indexer throws.
            if (!DateTime.TryParse(lviA.SubItems[Column].Text, out dtValA))
                dtValA = DateTime.MinValue;
            DateTime dtValB;
            if (!DateTime.TryParse(lviB.SubItems[Column].Text, out dtValB))
                dtValB = DateTime.MinValue;

            compareResult = DateTime.Compare(dtValA, dtValB);
            // Compare the two items
            if (dtValA == DateTime.MinValue
                || dtValB == DateTime.MinValue)
            {
                decimal nValA;
                if (!decimal.TryParse(lviA.SubItems[Column].Text, out nValA))
                    nValA = decimal.MinValue;
                decimal nValB;
                if (!decimal.TryParse(lviB.SubItems[Column].Text, out nValB))
                    nValB = decimal.MinValue;

                // For cells "9" and "10", which are not dates, this gives 9 < 10, whereas a string
                // comparison would put "10" first.
                compareResult = decimal.Compare(nValA, nValB);

                if (nValA == decimal.MinValue
                || nValB == decimal.MinValue)
                {
                    // A mixed pair, such as a number and a word, falls back to a culture-sensitive
                    // string comparison.
                    compareResult = String.Compare(lviA.SubItems[Column].Text, lviB.SubItems[Column].Text);
                }
            }

            if (Order == SortOrder.Descending)
                // Invert results if sorting descending
                compareResult *= -1;

            return compareResult;
        }
    }
}
