// Stand-in for ICSharpCode.Core (not served by NuGet): the add-in tree, read from the parts'
// .addin files. Format (one file a part, beside its assembly in bin/):
//
// <AddIn name="HostInfo">
//   <Runtime>
//     <Import assembly="Fenvevo.Host.Applications.HostInfo.dll">
//       <ConditionEvaluator name="Host_SelectOne" class="Fenvevo.Host.Applications.HostInfo.SelectOneEvaluator"/>
//     </Import>
//   </Runtime>
//   <Path name="/Fenvevo/Activators">
//     <Class id="HostInfo" class="Fenvevo.Host.Applications.HostInfo.Activator"/>
//   </Path>
//   <Path name="/Fenvevo/HostInfoList/ContextMenu">
//     <Condition name="Host_SelectOne" action="Disable">
//       <MenuItem id="Refresh" label="${res:RefreshText}" icon="refresh" class="...RefreshHostCommand"/>
//     </Condition>
//     <MenuItem id="Sep1" type="Separator"/>
//   </Path>
// </AddIn>
//
// Every element inside a <Path> is a codon: its element name, its attributes and the
// <Condition> elements around it. Paths from several files are joined in file-name order.
//
// Menu and toolbar items (MenuService, ToolbarService): <MenuItem> in menus, <ToolbarItem> in
// toolbars, with the attributes
//   id       the item's name; its sub-items are the codons at "<path>/<id>" (nested elements,
//            or a <Path name="<path>/<id>"> in any add-in)
//   type     Item (default: runs its command on click), Separator, or Menu (a sub-menu, shown
//            only while one of its items is)
//   label    the caption, "${res:key}" parts looked up through ResourceService.GetString
//   tooltip  the tool tip (same lookups), icon  an image resource (ResourceService.GetBitmap)
//   class    the ICommand created with the item (Owner = the caller; a "ToolbarItem" property
//            gets the item), Run() on click
// A failing condition applies its action (Disable, Exclude = hidden, Nothing). An evaluator may
// write "checked"="true" and "new_control_caption"=text into condition.Properties; the item shows
// them. Conditions are evaluated again when a menu opens and on ToolbarService.UpdateToolbar.
//
// Workbench paths (Fenvevo.Core):
//   /Fenvevo/Workbench/MainMenu        top-level menus File, Edit, View, Tools, Help; parts add to
//                                      /Fenvevo/Workbench/MainMenu/<id>
//   /Fenvevo/Workbench/Toolbar         the main toolbar
//   /Fenvevo/Workbench/ManagerViews    <Class id="Module|ViewId" class=".." label=".." type="0"
//                                      data="col1;col2" module=".." modulelabel=".."/>: IManagerView
//                                      objects; module defaults to the id's part before '|'
//   /Fenvevo/Launchers                 <Class> ILauncher objects, run by name from the command line
//   /Fenvevo/Workbench/AutoStart       <Class> IActivator objects started once the workspace is open
//                                      and the workbench shown
// Core condition evaluators: Workspace, ActiveMV, Select, SingleSelect, NotEmptyDisplay,
// RemoveFromView, ManagerViewCommand (command="Paste|Refresh|RefreshAll|RemoveFromView|DeleteQuickView").
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace ICSharpCode.Core
{
	public class AddIn
	{
		readonly List<Assembly> assemblies = new List<Assembly>();

		public string Name { get; internal set; }
		public string FileName { get; internal set; }

		public List<Assembly> Assemblies {
			get { return assemblies; }
		}

		/// <summary>Finds a type by full name in the add-in's assemblies, then in every loaded one.</summary>
		public Type FindType(string className)
		{
			foreach (Assembly a in assemblies) {
				Type t = a.GetType(className);
				if (t != null)
					return t;
			}
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				Type t = a.GetType(className);
				if (t != null)
					return t;
			}
			return null;
		}

		/// <summary>Creates an object of the class, public or not, through its parameterless constructor.</summary>
		public object CreateObject(string className)
		{
			Type t = FindType(className);
			if (t == null)
				throw new TypeLoadException("Class " + className + " not found (add-in " + Name + ")");
			return Activator.CreateInstance(t, true);
		}
	}

	public class Codon
	{
		readonly AddIn addIn;
		readonly string name;
		readonly Properties properties;
		readonly Condition[] conditions;

		public Codon(AddIn addIn, string name, Properties properties, Condition[] conditions)
		{
			this.addIn = addIn;
			this.name = name;
			this.properties = properties;
			this.conditions = conditions;
		}

		public AddIn AddIn {
			get { return addIn; }
		}

		/// <summary>The element name: Class, MenuItem, ToolbarItem, ...</summary>
		public string Name {
			get { return name; }
		}

		public string Id {
			get { return properties["id"]; }
		}

		public Properties Properties {
			get { return properties; }
		}

		public Condition[] Conditions {
			get { return conditions; }
		}

		public string this[string key] {
			get { return properties[key]; }
		}

		/// <summary>
		/// Evaluates the codon's conditions through the registered evaluators and gives the action
		/// of the first that fails, or Nothing when all hold. An evaluator may change the condition's
		/// Action while it decides; the action read after the call counts.
		/// </summary>
		public ConditionFailedAction GetFailedAction(object caller)
		{
			foreach (Condition condition in conditions) {
				IConditionEvaluator evaluator;
				if (!AddInTree.ConditionEvaluators.TryGetValue(condition.Name, out evaluator))
					continue;
				if (!condition.IsValid(caller, evaluator))
					return condition.Action;
			}
			return ConditionFailedAction.Nothing;
		}

		/// <summary>Creates the object named by the "class" attribute.</summary>
		public object BuildItem(object caller)
		{
			object o = addIn.CreateObject(properties["class"]);
			ICommand command = o as ICommand;
			if (command != null)
				command.Owner = caller;
			return o;
		}
	}

	public class AddInTreeNode
	{
		readonly List<Codon> codons = new List<Codon>();

		/// <summary>The node's path in the tree, e.g. "/Fenvevo/Workbench/MainMenu".</summary>
		public string Path { get; internal set; }

		public List<Codon> Codons {
			get { return codons; }
		}

		/// <summary>Builds the objects of the node's codons whose conditions do not exclude them.</summary>
		public List<T> BuildChildItems<T>(object caller)
		{
			List<T> items = new List<T>();
			foreach (Codon codon in codons) {
				if (codon.GetFailedAction(caller) == ConditionFailedAction.Exclude)
					continue;
				object o = codon.BuildItem(caller);
				if (o is T)
					items.Add((T)o);
			}
			return items;
		}
	}

	public class TreePathNotFoundException : Exception
	{
		public TreePathNotFoundException(string path) : base("Treepath not found: " + path)
		{
		}
	}

	public static class AddInTree
	{
		static readonly List<AddIn> addIns = new List<AddIn>();
		static readonly Dictionary<string, AddInTreeNode> nodes = new Dictionary<string, AddInTreeNode>();
		static readonly Dictionary<string, IConditionEvaluator> conditionEvaluators = new Dictionary<string, IConditionEvaluator>();

		public static List<AddIn> AddIns {
			get { return addIns; }
		}

		public static Dictionary<string, IConditionEvaluator> ConditionEvaluators {
			get { return conditionEvaluators; }
		}

		/// <summary>Loads every *.addin file of the directory not loaded yet, in file-name order.</summary>
		public static void Load(string directory)
		{
			string[] files = Directory.GetFiles(directory, "*.addin");
			Array.Sort(files, StringComparer.OrdinalIgnoreCase);
			foreach (string file in files)
				if (!addIns.Exists(a => a.FileName == file))
					Load(file, File.ReadAllText(file));
		}

		public static AddIn Load(string fileName, string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			AddIn addIn = new AddIn();
			addIn.FileName = fileName;
			addIn.Name = doc.DocumentElement.GetAttribute("name");
			string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
			foreach (XmlElement import in doc.DocumentElement.SelectNodes("Runtime/Import")) {
				addIn.Assemblies.Add(LoadAssembly(Path.Combine(dir, import.GetAttribute("assembly"))));
				foreach (XmlElement ev in import.SelectNodes("ConditionEvaluator"))
					conditionEvaluators[ev.GetAttribute("name")] = (IConditionEvaluator)addIn.CreateObject(ev.GetAttribute("class"));
			}
			foreach (XmlElement path in doc.DocumentElement.SelectNodes("Path"))
				ReadCodons(addIn, path, GetOrCreateNode(path.GetAttribute("name")), new List<Condition>());
			addIns.Add(addIn);
			return addIn;
		}

		/// <summary>The assembly of that name already loaded (e.g. the program itself, or a shadow copy), else the file.</summary>
		static Assembly LoadAssembly(string file)
		{
			string name = Path.GetFileNameWithoutExtension(file);
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				if (a.GetName().Name == name)
					return a;
			return Assembly.LoadFrom(file);
		}

		static void ReadCodons(AddIn addIn, XmlElement parent, AddInTreeNode node, List<Condition> conditions)
		{
			foreach (XmlNode child in parent.ChildNodes) {
				XmlElement e = child as XmlElement;
				if (e == null)
					continue;
				if (e.Name == "Condition") {
					Condition condition = new Condition(e.GetAttribute("name"), ReadAttributes(e));
					if (e.HasAttribute("action"))
						condition.Action = (ConditionFailedAction)Enum.Parse(typeof(ConditionFailedAction), e.GetAttribute("action"), true);
					List<Condition> inner = new List<Condition>(conditions);
					inner.Add(condition);
					ReadCodons(addIn, e, node, inner);
					continue;
				}
				Codon codon = new Codon(addIn, e.Name, ReadAttributes(e), conditions.ToArray());
				node.Codons.Add(codon);
				// Child elements of a codon (a submenu's items) form the sub-path "<path>/<id>".
				if (e.HasChildNodes)
					ReadCodons(addIn, e, GetOrCreateNode(node.Path + "/" + codon.Id), new List<Condition>());
			}
		}

		static Properties ReadAttributes(XmlElement e)
		{
			Properties p = new Properties();
			foreach (XmlAttribute a in e.Attributes)
				p[a.Name] = a.Value;
			return p;
		}

		static AddInTreeNode GetOrCreateNode(string path)
		{
			AddInTreeNode node;
			if (!nodes.TryGetValue(path, out node))
				nodes[path] = node = new AddInTreeNode { Path = path };
			return node;
		}

		public static bool ExistsTreeNode(string path)
		{
			return nodes.ContainsKey(path);
		}

		/// <summary>The node at the path; throws TreePathNotFoundException when no add-in fills it.</summary>
		public static AddInTreeNode GetTreeNode(string path)
		{
			return GetTreeNode(path, true);
		}

		public static AddInTreeNode GetTreeNode(string path, bool throwOnNotFound)
		{
			AddInTreeNode node;
			if (nodes.TryGetValue(path, out node))
				return node;
			if (throwOnNotFound)
				throw new TreePathNotFoundException(path);
			return null;
		}

		/// <summary>Builds the objects registered at the path; an empty list when no add-in fills it.</summary>
		public static List<T> BuildItems<T>(string path, object caller, bool throwOnNotFound)
		{
			AddInTreeNode node = GetTreeNode(path, throwOnNotFound);
			return node == null ? new List<T>() : node.BuildChildItems<T>(caller);
		}
	}
}
