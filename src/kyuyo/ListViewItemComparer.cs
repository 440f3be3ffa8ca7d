/*
 * Two IComparer implementations for sorting ListView items: one by the KyuyoFile in each item's
 * Tag, one by the text of a chosen column.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace kyuyo
{
	class DefaultListViewItemComparer : System.Collections.IComparer
	{
		public DefaultListViewItemComparer ()
		{
		}

		/// <summary>
		/// Orders by CompanyName using culture-sensitive String.Compare, then by ProcessYear newest
		/// first; every Tag must be a KyuyoFile or the cast throws.
		/// </summary>
		public int Compare (object x, object y)
		{
			ListViewItem lvi_x = (ListViewItem)x;
			ListViewItem lvi_y = (ListViewItem)y;
			KyuyoFile kdf_x = (KyuyoFile)lvi_x.Tag;
			KyuyoFile kdf_y = (KyuyoFile)lvi_y.Tag;

			if (String.Compare (kdf_x.CompanyName, kdf_y.CompanyName) != 0)
				return String.Compare (kdf_x.CompanyName, kdf_y.CompanyName);

			return (int)(kdf_y.ProcessYear - kdf_x.ProcessYear);
		}
	}

	// カラムソートのための、ComparerではなくIComparer。
	class ListViewItemComparer : System.Collections.IComparer
	{
		private int _column;
		private bool _isAscending;

		public ListViewItemComparer (int column, bool isAscending)
		{
			_column = column;
			_isAscending = isAscending;
		}

		public int Compare (object x, object y)
		{
			ListViewItem lvi_x = (ListViewItem)x;
			ListViewItem lvi_y = (ListViewItem)y;

			// Plain string comparison, so numeric text sorts as text: "10" comes before "9". Both
			// items need a subitem at _column.
			int compareResult = String.Compare (lvi_x.SubItems [_column].Text, lvi_y.SubItems [_column].Text);

			if (_isAscending)
				return compareResult;

			return 0 - compareResult;
		}
	}
}
