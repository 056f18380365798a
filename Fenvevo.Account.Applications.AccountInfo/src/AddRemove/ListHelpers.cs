using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
	/// <summary>
	/// Columns of the devices quick filter, in the order of its drop-down items.
	/// </summary>
	public enum QuickSearchFilter
	{
		All = 0,
		DisplayName,
		IPAddress,
		HostName,
		ModelName
	}

	/// <summary>
	/// Values of ACC_DEVICE.MANAGE.
	/// </summary>
	public static class ManageStatus
	{
		public const int Unmanageable = 0;
		public const int Manageable = 1;
	}

	public static class ConvertHelper
	{
		/// <summary>
		/// Escapes a value for a DataView LIKE filter: *, %, [ and ] are bracketed, ' is doubled.
		/// </summary>
		public static string EscapeLikeValue(string value)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in value ?? string.Empty)
			{
				if (c == '*' || c == '%' || c == '[' || c == ']')
					sb.Append('[').Append(c).Append(']');
				else if (c == '\'')
					sb.Append("''");
				else
					sb.Append(c);
			}
			return sb.ToString();
		}
	}

	/// <summary>
	/// Orders strings with their digit runs compared as numbers ("a2" before "a10").
	/// </summary>
	public class NaturalComparer : IComparer<string>
	{
		public int Compare(string x, string y)
		{
			if (x == null || y == null)
				return x == null ? (y == null ? 0 : -1) : 1;
			int i = 0, j = 0;
			while (i < x.Length && j < y.Length)
			{
				if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
				{
					int si = i, sj = j;
					while (i < x.Length && char.IsDigit(x[i])) i++;
					while (j < y.Length && char.IsDigit(y[j])) j++;
					string a = x.Substring(si, i - si).TrimStart('0'), b = y.Substring(sj, j - sj).TrimStart('0');
					int c = a.Length != b.Length ? a.Length.CompareTo(b.Length) : string.CompareOrdinal(a, b);
					if (c != 0)
						return c;
				}
				else
				{
					int c = string.Compare(x[i].ToString(), y[j].ToString(), StringComparison.CurrentCultureIgnoreCase);
					if (c != 0)
						return c;
					i++;
					j++;
				}
			}
			return (x.Length - i).CompareTo(y.Length - j);
		}
	}

	/// <summary>
	/// The add/remove dialogs' list view.
	/// </summary>
	public class ScrollableListView : ListView
	{
		public ScrollableListView()
		{
		}

		public ScrollableListView(IContainer container)
		{
			container.Add(this);
		}
	}

	public static class ListViewExtensions
	{
		private const string Ascending = " \u25B2", Descending = " \u25BC";

		/// <summary>
		/// Marks the sorted column with an arrow in its header text and clears the others.
		/// </summary>
		public static void SetSortIcon(this ListView listView, int columnIndex, SortOrder order)
		{
			for (int i = 0; i < listView.Columns.Count; i++)
			{
				ColumnHeader column = listView.Columns[i];
				string text = column.Text ?? string.Empty;
				if (text.EndsWith(Ascending) || text.EndsWith(Descending))
					text = text.Substring(0, text.Length - Ascending.Length);
				if (i == columnIndex && order != SortOrder.None)
					text += order == SortOrder.Ascending ? Ascending : Descending;
				column.Text = text;
			}
		}
	}
}
