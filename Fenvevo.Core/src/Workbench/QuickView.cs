using System;
using ICSharpCode.Core;

namespace Fenvevo.Core.Workbench
{
	/// <summary>
	/// A saved view of a manager view, shown as a node under it. Everything it holds lives in its
	/// Properties: Id, Name, Type (1 dynamic, 2 manual), ManagerView (the view's id), and what the
	/// manager view stores (Data, Criteria, Columns, ColumnWidth, SortColumn, Ascending, ...).
	/// </summary>
	public class QuickView
	{
		readonly Properties properties;
		readonly IManagerView managerView;

		public QuickView(Properties properties, IManagerView managerView)
		{
			this.properties = properties;
			this.managerView = managerView;
		}

		public string ViewID {
			get { return properties["Id"]; }
		}

		public string ViewName {
			get { return properties["Name"]; }
		}

		public int ViewType {
			get { return properties.Get("Type", Workbench.ViewType.ViewAll); }
		}

		public Properties Properties {
			get { return properties; }
		}

		public IManagerView ManagerView {
			get { return managerView; }
		}
	}

	/// <summary>Quick view types (QuickView.ViewType).</summary>
	public static class ViewType
	{
		public const int ViewAll = 0;
		public const int Dynamic = 1;
		public const int Manual = 2;
	}

	/// <summary>The same types, under the name 011 uses.</summary>
	public static class ManagerViewViewType
	{
		public const int Dynamic = ViewType.Dynamic;
		public const int Manual = ViewType.Manual;
	}

	public static class QuickViewMetaInfo
	{
		public static class HostView
		{
			public enum QuickViewViewType
			{
				ADVANCED_VIEW = ViewType.Dynamic,
				MANUAL_VIEW = ViewType.Manual
			}
		}
	}
}
