using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Data.DeviceInfoData;
using ICSharpCode.Core;
using log4net;

namespace Fenvevo.Device.Applications.CommonMultiSet
{
	/// <summary>
	/// Copies settings to several devices at once through a copier registered at
	/// /Fenvevo/MultiSet/Copiers: the copier, its source (a device, a file or none), its
	/// destinations (devices or a file) and the options its interfaces carry, then Copy.
	/// </summary>
	public class MultiSetWizard : Form
	{
		public const string COPIERS_PATH = "/Fenvevo/MultiSet/Copiers";

		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

		readonly List<AccountBaseCopier> copiers;
		ComboBox cbCopier;
		RadioButton rbSourceDevice, rbSourceFile, rbSourceNone, rbDestDevices, rbDestFile;
		ComboBox cbSourceDevice;
		TextBox tbSourceFile, tbDestFile;
		Button btnSourceFile, btnDestFile, btnViewEdit, btnCopy, btnClose;
		CheckedListBox clbDestDevices;
		CheckBox cbDeletePrevious, cbResetCounters;

		/// <summary>The source the copier was last given ("device:id", "file:path" or "none"); null when none was given.</summary>
		string appliedSource;

		static MultiSetWizard()
		{
			// The copiers' names and file filters (Name, SourceFileFilter, DestinationFileFilter keys).
			ResourceService.RegisterNeutralStrings(new ResourceManager("Fenvevo.Device.Applications.CommonMultiSet.MultiSetStrings", typeof(MultiSetWizard).Assembly));
		}

		public MultiSetWizard()
		{
			copiers = AddInTree.BuildItems<AccountBaseCopier>(COPIERS_PATH, this, false);
			InitializeComponent();
			CommonDeviceProperties.WindowManager.WindowManager.SetFormIcon(this);
			foreach (AccountBaseCopier copier in copiers)
				cbCopier.Items.Add(LocalizeManager.GetLocalized(copier.Name));
			if (copiers.Count > 0)
				cbCopier.SelectedIndex = 0;
		}

		/// <summary>The copier chosen.</summary>
		public AccountBaseCopier Copier
		{
			get { return cbCopier.SelectedIndex < 0 ? null : copiers[cbCopier.SelectedIndex]; }
		}

		#region Choices (the controls' values)

		/// <summary>Chooses the copier by its Name.</summary>
		public void ChooseCopier(string name)
		{
			cbCopier.SelectedIndex = copiers.FindIndex(c => c.Name == name);
		}

		public void ChooseSourceDevice(string deviceId)
		{
			rbSourceDevice.Checked = true;
			foreach (DeviceItem item in cbSourceDevice.Items)
				if (item.Id == deviceId)
					cbSourceDevice.SelectedItem = item;
		}

		public void ChooseSourceFile(string fileName)
		{
			rbSourceFile.Checked = true;
			tbSourceFile.Text = fileName;
		}

		public void ChooseDestinationDevices(IEnumerable<string> deviceIds)
		{
			rbDestDevices.Checked = true;
			List<string> ids = new List<string>(deviceIds);
			for (int i = 0; i < clbDestDevices.Items.Count; i++)
				clbDestDevices.SetItemChecked(i, ids.Contains(((DeviceItem)clbDestDevices.Items[i]).Id));
		}

		public void ChooseDestinationFile(string fileName)
		{
			rbDestFile.Checked = true;
			tbDestFile.Text = fileName;
		}

		public void ChooseOptions(bool deletePrevious, bool resetCounters)
		{
			cbDeletePrevious.Checked = deletePrevious;
			cbResetCounters.Checked = resetCounters;
		}

		#endregion

		/// <summary>
		/// Gives the copier the chosen source, destinations and options and copies; false (the user
		/// told why) when the source cannot be read or a side is not supported.
		/// </summary>
		public bool Copy()
		{
			AccountBaseCopier copier = Copier;
			if (copier == null || !ApplySource(copier))
				return false;
			List<string> targets = new List<string>();
			foreach (DeviceItem item in clbDestDevices.CheckedItems)
				targets.Add(item.Id);
			if (rbDestDevices.Checked && targets.Count == 0 || rbDestFile.Checked && tbDestFile.Text.Trim().Length == 0)
			{
				Warn("Choose the destination");
				return false;
			}
			copier.ClearDestinationDevices();
			copier.SetDestinationFile(string.Empty);
			if (rbDestDevices.Checked)
			{
				copier.SetDestinationType(DeviceInfoMemoryDB.GetCorrectModelName(targets[0]));
				copier.SetDestinationDevices(targets);
			}
			else
			{
				copier.SetDestinationFile(tbDestFile.Text.Trim());
			}
			IAddableSettingsCopier addable = copier as IAddableSettingsCopier;
			if (addable != null)
				addable.DeletePreviousSettings = cbDeletePrevious.Checked;
			IAccountCountersReset resettable = copier as IAccountCountersReset;
			if (resettable != null)
				resettable.ResetAccountCounters = cbResetCounters.Checked;
			if (!copier.IsSupportedBySource)
			{
				Warn("The source is not supported");
				return false;
			}
			if (rbDestDevices.Checked && !copier.IsSupportedByDestination)
			{
				Warn("The destination is not supported");
				return false;
			}
			logger.InfoFormat("MultiSet: {0} copies from {1} to {2}", copier.Name, appliedSource,
				rbDestDevices.Checked ? string.Join(", ", targets.ToArray()) : tbDestFile.Text);
			copier.PreCopy();
			copier.Copy();
			return true;
		}

		/// <summary>Shows the copier's settings for viewing and editing.</summary>
		public void ViewAndEdit()
		{
			AccountBaseCopier copier = Copier;
			if (copier == null || !ApplySource(copier))
				return;
			foreach (DeviceItem item in clbDestDevices.CheckedItems)
			{
				copier.SetDestinationType(DeviceInfoMemoryDB.GetCorrectModelName(item.Id));
				break;
			}
			copier.ViewAndEdit();
		}

		/// <summary>Gives the copier the chosen source unless it has it already.</summary>
		bool ApplySource(AccountBaseCopier copier)
		{
			string source = "none";
			if (rbSourceDevice.Checked)
			{
				DeviceItem item = cbSourceDevice.SelectedItem as DeviceItem;
				if (item == null)
				{
					Warn("Choose the source");
					return false;
				}
				source = "device:" + item.Id;
			}
			else if (rbSourceFile.Checked)
			{
				string file = tbSourceFile.Text.Trim();
				if (file.Length == 0)
				{
					Warn("Choose the source");
					return false;
				}
				if (file.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) && File.Exists(file) && !copier.IsCorrectFileType(file))
				{
					Warn(LocalizeManager.GetLocalized("fileHasWrongFormate"));
					return false;
				}
				source = "file:" + file;
			}
			if (source == appliedSource)
				return true;
			appliedSource = null;
			try
			{
				if (rbSourceDevice.Checked)
					copier.SetSourceDevice(source.Substring("device:".Length));
				else if (rbSourceFile.Checked)
					copier.SetSourceFile(source.Substring("file:".Length));
				else
				{
					copier.SetSourceDevice(string.Empty);
					copier.SetSourceFile(string.Empty);
				}
			}
			catch (SourceCommunicationException ex)
			{
				logger.Warn("MultiSet: the source " + source + " could not be read", ex);
				Warn(LocalizeManager.GetLocalized("The source could not be read"));
				return false;
			}
			appliedSource = source;
			return true;
		}

		void Warn(string text)
		{
			MessageBox.Show(this, LocalizeManager.GetLocalized(text), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		void cbCopier_SelectedIndexChanged(object sender, EventArgs e)
		{
			AccountBaseCopier copier = Copier;
			appliedSource = null;
			cbSourceDevice.Items.Clear();
			clbDestDevices.Items.Clear();
			if (copier == null)
				return;
			foreach (DataRow row in DeviceInfoMemoryDB.CacheDataSet.Tables[DeviceInfoDBConstant.TABLE].Select(null, DeviceInfoDBConstant.DEVICE_ID))
			{
				string id = (string)row[DeviceInfoDBConstant.DEVICE_ID];
				DeviceItem item = new DeviceItem(id);
				if (copier.IsSupportedAsSourceDevice(id))
					cbSourceDevice.Items.Add(item);
				clbDestDevices.Items.Add(item);
			}
			cbDeletePrevious.Enabled = copier is IAddableSettingsCopier;
			cbResetCounters.Enabled = copier is IAccountCountersReset;
			UpdateControls(sender, e);
		}

		void UpdateControls(object sender, EventArgs e)
		{
			cbSourceDevice.Enabled = rbSourceDevice.Checked;
			tbSourceFile.Enabled = btnSourceFile.Enabled = rbSourceFile.Checked;
			clbDestDevices.Enabled = rbDestDevices.Checked;
			tbDestFile.Enabled = btnDestFile.Enabled = rbDestFile.Checked;
		}

		void btnSourceFile_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = LocalizeManager.GetLocalized(Copier.SourceFileFilter);
				if (dialog.ShowDialog(this) == DialogResult.OK)
					tbSourceFile.Text = dialog.FileName;
			}
		}

		void btnDestFile_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = LocalizeManager.GetLocalized(Copier.DestinationFileFilter);
				if (dialog.ShowDialog(this) == DialogResult.OK)
					tbDestFile.Text = dialog.FileName;
			}
		}

		void InitializeComponent()
		{
			Text = LocalizeManager.GetLocalized("tool_multiset_prop");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(480, 470);

			Label lblCopier = new Label { Text = LocalizeManager.GetLocalized("Settings to copy:"), Location = new Point(12, 15), AutoSize = true };
			cbCopier = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(140, 12), Width = 328 };
			cbCopier.SelectedIndexChanged += cbCopier_SelectedIndexChanged;

			GroupBox gbSource = new GroupBox { Text = LocalizeManager.GetLocalized("Source"), Location = new Point(12, 44), Size = new Size(456, 120) };
			rbSourceDevice = new RadioButton { Text = LocalizeManager.GetLocalized("Device"), Location = new Point(10, 20), AutoSize = true, Checked = true };
			cbSourceDevice = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 18), Width = 336 };
			rbSourceFile = new RadioButton { Text = LocalizeManager.GetLocalized("File"), Location = new Point(10, 50), AutoSize = true };
			tbSourceFile = new TextBox { Location = new Point(110, 48), Width = 300 };
			btnSourceFile = new Button { Text = "...", Location = new Point(416, 47), Size = new Size(30, 23) };
			btnSourceFile.Click += btnSourceFile_Click;
			rbSourceNone = new RadioButton { Text = LocalizeManager.GetLocalized("Newly Created"), Location = new Point(10, 82), AutoSize = true };
			btnViewEdit = new Button { Text = LocalizeManager.GetLocalized("View and edit..."), Location = new Point(326, 80), Size = new Size(120, 25) };
			btnViewEdit.Click += delegate { ViewAndEdit(); };
			gbSource.Controls.AddRange(new Control[] { rbSourceDevice, cbSourceDevice, rbSourceFile, tbSourceFile, btnSourceFile, rbSourceNone, btnViewEdit });

			GroupBox gbDest = new GroupBox { Text = LocalizeManager.GetLocalized("Destination"), Location = new Point(12, 172), Size = new Size(456, 190) };
			rbDestDevices = new RadioButton { Text = LocalizeManager.GetLocalized("Devices"), Location = new Point(10, 20), AutoSize = true, Checked = true };
			clbDestDevices = new CheckedListBox { Location = new Point(110, 18), Size = new Size(336, 124), CheckOnClick = true };
			rbDestFile = new RadioButton { Text = LocalizeManager.GetLocalized("File"), Location = new Point(10, 154), AutoSize = true };
			tbDestFile = new TextBox { Location = new Point(110, 152), Width = 300 };
			btnDestFile = new Button { Text = "...", Location = new Point(416, 151), Size = new Size(30, 23) };
			btnDestFile.Click += btnDestFile_Click;
			gbDest.Controls.AddRange(new Control[] { rbDestDevices, clbDestDevices, rbDestFile, tbDestFile, btnDestFile });

			GroupBox gbOptions = new GroupBox { Text = LocalizeManager.GetLocalized("Options"), Location = new Point(12, 370), Size = new Size(456, 60) };
			cbDeletePrevious = new CheckBox { Text = LocalizeManager.GetLocalized("Delete previous settings"), Location = new Point(10, 24), AutoSize = true };
			cbResetCounters = new CheckBox { Text = LocalizeManager.GetLocalized("Reset account counters"), Location = new Point(230, 24), AutoSize = true };
			gbOptions.Controls.AddRange(new Control[] { cbDeletePrevious, cbResetCounters });

			btnCopy = new Button { Text = LocalizeManager.GetLocalized("Copy"), Location = new Point(312, 438), Size = new Size(75, 25) };
			btnCopy.Click += delegate { Copy(); };
			btnClose = new Button { Text = LocalizeManager.GetLocalized("Close"), Location = new Point(393, 438), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
			CancelButton = btnClose;

			foreach (RadioButton rb in new RadioButton[] { rbSourceDevice, rbSourceFile, rbSourceNone, rbDestDevices, rbDestFile })
				rb.CheckedChanged += UpdateControls;
			Controls.AddRange(new Control[] { lblCopier, cbCopier, gbSource, gbDest, gbOptions, btnCopy, btnClose });
			UpdateControls(this, EventArgs.Empty);
		}

		/// <summary>A device in the lists, shown as "model (address, host name, serial number)".</summary>
		class DeviceItem
		{
			public DeviceItem(string id)
			{
				Id = id;
			}

			public string Id { get; private set; }

			public override string ToString()
			{
				return CoperUtilites.GetDeviceInformation(Id);
			}
		}
	}

	/// <summary>Main menu command: opens the multi-set wizard.</summary>
	public class MultiSetCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			using (MultiSetWizard wizard = new MultiSetWizard())
			{
				wizard.ShowDialog(WorkbenchForm.Instance);
			}
		}
	}
}
