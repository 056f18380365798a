/*
 * Sorts ListView rows by the text of one column, with the sort order giving a multiplier of +1 or
 * -1. The column's Name picks the rule: "ACCOUNT_ID" compares leading-zero counts and then numeric
 * value, "IP_ADDRESS" compares the strings returned by DeviceInfoMemoryDB.GetUniformedIpAddress,
 * and any other column compares the raw text ordinally. If the special rules throw, the comparison
 * falls back to ordinal text.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
    public class AccountItemComparer : IComparer
    {
        private readonly int _sortOrderModifier;
        private readonly ColumnHeader _column;

        public AccountItemComparer(ColumnHeader column, SortOrder sortOrder)
        {
            if (column == null)
            {
                throw new ArgumentNullException("AddAccounts.AccountIDItemComparer: The ColumnHeader can not be null");
            }

            _column = column;
            // Any order other than Ascending, including SortOrder.None, sorts descending.
            _sortOrderModifier = sortOrder == SortOrder.Ascending ? 1 : -1;
        }

        public int Compare(object xvalue, object yvalue)
        {
            int ret;

            // The casts and subitem lookups are outside the try, so a non-ListViewItem argument or
            // a missing column index throws to the caller.
            var x = ((ListViewItem)(xvalue)).SubItems[_column.Index].Text;
            var y = ((ListViewItem)(yvalue)).SubItems[_column.Index].Text;

            try
            {
                // A row with more leading zeros sorts first, and numeric value decides only when
                // the counts are equal. "007" against "10" gives 0.CompareTo(2) = -1, so "007"
                // comes first. "12" against "9" has equal counts, so 12 > 9 puts "9" first.
                if (_column.Name == "ACCOUNT_ID")
                {
                    // Non-numeric or out-of-range text makes Parse throw before the zero counting
                    // runs, and the catch below then falls back to plain text order.
                    var xNumber = long.Parse(x);
                    var yNumber = long.Parse(y);

                    int xLeadingZeros = 0;
                    string xs = string.Copy(x);

                    while (xs.StartsWith("0"))
                    {
                        xLeadingZeros++;
                        xs = xs.Remove(0, 1);
                    }

                    int yLeadingZeros = 0;
                    string ys = string.Copy(y);

                    while (ys.StartsWith("0"))
                    {
                        yLeadingZeros++;
                        ys = ys.Remove(0, 1);
                    }


                    ret = yLeadingZeros.CompareTo(xLeadingZeros);

                    if (ret == 0)
                    {
                        ret = xNumber.CompareTo(yNumber);
                    }
                }
                else if (_column.Name == "IP_ADDRESS")
                {
                    var xIP = DeviceInfoMemoryDB.GetUniformedIpAddress(x);
                    var yIP = DeviceInfoMemoryDB.GetUniformedIpAddress(y);
                    ret = string.Compare(xIP, yIP, StringComparison.Ordinal);
                }
                else
                {
                    ret = string.Compare(x, y, StringComparison.Ordinal);
                }
            }
            catch (Exception)
            {
                // Any failure in parsing or in the IP conversion falls back to ordinal comparison
                // of the raw text.
                ret = string.Compare(x, y, StringComparison.Ordinal);
            }

            return ret * _sortOrderModifier;
        }
    }

}
