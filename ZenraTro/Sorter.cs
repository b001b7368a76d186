/*
 * Orders file-browser rows by the text of one column. The type string picks the comparison:
 * "Numeric" parses both cells as numbers, "Date" parses them as dates, and anything else,
 * including null, compares them as text ignoring case under the current culture. The sign is then
 * flipped for descending order.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ZenraTro
{
    // Compares two rows of the file browser by one column; Type is the column's Tag: "String", "Numeric" or "Date".
    public class Sorter : IComparer
    {
        private int _Column = 0;
        private string _Type = null;
        private SortOrder _Order = SortOrder.Ascending;

        public Sorter(int Column, string Type, SortOrder Order)
        {
            _Column = Column;
            _Type = Type;
            _Order = Order;
        }

        public int Compare(object x, object y)
        {
            string A = ((ListViewItem)x).SubItems[_Column].Text;
            string B = ((ListViewItem)y).SubItems[_Column].Text;
            int Result;

            switch (_Type)
            {
                case "Numeric":
                    // Parsing throws on a cell that is not a number, such as an empty one, so
                    // every row of a Numeric column must hold parseable text.
                    Result = Double.Parse(A).CompareTo(Double.Parse(B));
                    break;
                case "Date":
                    Result = DateTime.Parse(A).CompareTo(DateTime.Parse(B));
                    break;
                default:
                    Result = String.Compare(A, B, StringComparison.CurrentCultureIgnoreCase);
                    break;
            }
            // Negating reverses the order: cells 2 and 5 give -1 ascending and 1 descending, and
            // SortOrder.None sorts like ascending.
            return _Order == SortOrder.Descending ? -Result : Result;
        }
    }
}
