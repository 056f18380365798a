using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.Core;

namespace Fenvevo.Core.Services.Configuration
{
	/// <summary>The program's configuration: product label, installed features, workspace folder.</summary>
	public static class Configuration
	{
		static string workspaceDirectory;
		static WorkspaceProperty workspaceProperty = new WorkspaceProperty(null);

		public static string ProductLabel {
			get { return "Fenvevo"; }
		}

		/// <summary>The OEM edition (PropertyService "Oem").</summary>
		public static bool Oem {
			get { return PropertyService.Get("Oem", false); }
		}

		/// <summary>
		/// The folder of the workspace: the one opened last, else FENVEVO_WORKSPACE, else
		/// Fenvevo/Workspace in the machine's common application data folder.
		/// </summary>
		public static string WorkspaceDirectory {
			get {
				if (workspaceDirectory != null)
					return workspaceDirectory;
				string dir = Environment.GetEnvironmentVariable("FENVEVO_WORKSPACE");
				if (!string.IsNullOrEmpty(dir))
					return dir;
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Fenvevo" + Path.DirectorySeparatorChar + "Workspace");
			}
			set { workspaceDirectory = value; }
		}

		/// <summary>
		/// The features of the installed parts: the "feature" attributes of the classes registered at
		/// /Fenvevo/Activators and /Fenvevo/Workspace/Handlers (e.g. "Host", "Account").
		/// </summary>
		public static List<string> FeaturesInstalled {
			get {
				List<string> features = new List<string>();
				foreach (string path in new string[] { "/Fenvevo/Activators", "/Fenvevo/Workspace/Handlers" }) {
					AddInTreeNode node = ICSharpCode.Core.AddInTree.GetTreeNode(path, false);
					if (node == null)
						continue;
					foreach (Codon codon in node.Codons) {
						string feature = codon["feature"];
						if (!string.IsNullOrEmpty(feature) && !features.Contains(feature))
							features.Add(feature);
					}
				}
				return features;
			}
		}

		/// <summary>The properties of the open workspace (its workspace.xml); empty while none is open.</summary>
		public static WorkspaceProperty WorkspaceProperty {
			get { return workspaceProperty; }
			internal set { workspaceProperty = value; }
		}
	}

	/// <summary>A workspace's own properties (version, quick views), kept in workspace.xml in its folder.</summary>
	public class WorkspaceProperty
	{
		public const string FILE_NAME = "workspace.xml";
		readonly string fileName;
		readonly ICSharpCode.Core.Properties properties;

		public WorkspaceProperty(string directory)
		{
			if (directory != null)
				fileName = Path.Combine(directory, FILE_NAME);
			properties = fileName != null && File.Exists(fileName) ? ICSharpCode.Core.Properties.Load(fileName) : new ICSharpCode.Core.Properties();
		}

		public ICSharpCode.Core.Properties Properties {
			get { return properties; }
		}

		public void Save()
		{
			if (fileName != null)
				properties.Save(fileName);
		}
	}
}
