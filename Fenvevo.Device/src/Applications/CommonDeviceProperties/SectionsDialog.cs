using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceSettings;
using ICSharpCode.Core;
using log4net;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>
	/// A properties window made of the PropSectionControl sections registered at an add-in tree
	/// path (<c>&lt;Class id="SectionId" class="..."/&gt;</c>), one under the other in the order
	/// of the tree. The controller loads the values of each open section and saves the changed
	/// ones on OK or Apply; Refresh loads them again.
	/// </summary>
	public class SectionsDialog : Form
	{
		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

		readonly IPropertyController controller;
		readonly List<PropSectionControl> sections = new List<PropSectionControl>();
		bool anyPropertyChanged;
		bool applyHidden;

		protected SectionsPanel pnlProperties;
		protected Button btnOK;
		protected Button btnCancel;
		protected Button btnApply;
		protected Button btnUpdate;

		/// <param name="addInPath">The add-in tree path of the sections.</param>
		/// <param name="ids">The devices edited; the sections show one device's values, none for several.</param>
		public SectionsDialog(string addInPath, string[] ids, IPropertyController controller, bool multiSet)
		{
			this.controller = controller;
			InitializeComponent();
			string deviceId = ids != null && ids.Length == 1 ? ids[0] : null;
			foreach (PropSectionControl section in AddInTree.BuildItems<PropSectionControl>(addInPath, this, false))
			{
				section.Attach(this, controller, deviceId, multiSet);
				sections.Add(section);
				pnlProperties.Controls.Add(section);
			}
			IsAnyProprtyChanged = false;
		}

		/// <summary>Enables Apply while any shown value differs from the saved one.</summary>
		public bool IsAnyProprtyChanged
		{
			get { return anyPropertyChanged; }
			set
			{
				anyPropertyChanged = value;
				btnApply.Enabled = value;
			}
		}

		public PropSectionControl getSection(string sectionId)
		{
			return sections.Find(delegate(PropSectionControl s) { return s.SectionId == sectionId; });
		}

		/// <summary>Called by a section when the user changes a value.</summary>
		public virtual void NotifyAboutPropertyChanged(PropertyEntity entity)
		{
			IsAnyProprtyChanged = pnlProperties.IsChanged();
		}

		protected virtual string GetWindowText()
		{
			return Text;
		}

		public void UpdateWindowText()
		{
			Text = GetWindowText();
		}

		public void HideApplyButton()
		{
			applyHidden = true;
			btnApply.Visible = false;
			LayoutButtons();
		}

		public void HideRefreshButton()
		{
			btnUpdate.Visible = false;
			LayoutButtons();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			UpdateWindowText();
			// A part's form sets its own size after this constructor (Mono keeps the anchored
			// panel at the first size): the panel fills the form above the buttons.
			pnlProperties.Size = new Size(ClientSize.Width - 16, ClientSize.Height - 50);
			pnlProperties.FitSections();
			foreach (PropSectionControl section in sections)
			{
				if (section.IsOpen)
					section.LoadProperties();
			}
		}

		/// <summary>Saves the changed values of every section; false when saving failed.</summary>
		bool SaveChanges()
		{
			try
			{
				foreach (PropSectionControl section in sections)
				{
					if (section.Section == null || !section.HasChanges)
						continue;
					section.CollectChangedValues();
					if (controller.SaveSection(section.Section) && Visible)
						section.Reload();
				}
				IsAnyProprtyChanged = false;
				return true;
			}
			catch (Exception ex)
			{
				logger.Error("SectionsDialog: saving failed", ex);
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		void btnOK_Click(object sender, EventArgs e)
		{
			if (!SaveChanges())
				return;
			DialogResult = DialogResult.OK;
			Close();
		}

		void btnApply_Click(object sender, EventArgs e)
		{
			SaveChanges();
		}

		/// <summary>Refresh: forgets the loaded values and loads the open sections again.</summary>
		protected void btnUpdate_Click(object sender, EventArgs e)
		{
			controller.ClearCache();
			foreach (PropSectionControl section in sections)
				section.Reload();
			IsAnyProprtyChanged = false;
		}

		/// <summary>Puts the shown buttons in a row at the bottom right, Refresh at the left.</summary>
		void LayoutButtons()
		{
			int x = ClientSize.Width - 8;
			int y = ClientSize.Height - 34;
			foreach (Button button in new Button[] { btnApply, btnCancel, btnOK })
			{
				if (button == btnApply && applyHidden)
					continue;
				x -= button.Width;
				button.Location = new Point(x, y);
				x -= 6;
			}
			btnUpdate.Location = new Point(8, y);
		}

		void InitializeComponent()
		{
			pnlProperties = new SectionsPanel();
			btnOK = new Button();
			btnCancel = new Button();
			btnApply = new Button();
			btnUpdate = new Button();
			SuspendLayout();

			ClientSize = new Size(460, 520);
			pnlProperties.Location = new Point(8, 8);
			pnlProperties.Size = new Size(444, 470);
			pnlProperties.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			pnlProperties.Name = "pnlProperties";

			foreach (Button button in new Button[] { btnOK, btnCancel, btnApply, btnUpdate })
			{
				button.Size = new Size(84, 26);
				button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			}
			btnUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnOK.Name = "btnOK";
			btnOK.Text = LocalizeManager.GetLocalized("OK");
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Name = "btnCancel";
			btnCancel.Text = LocalizeManager.GetLocalized("Cancel");
			btnCancel.DialogResult = DialogResult.Cancel;
			btnApply.Name = "btnApply";
			btnApply.Text = LocalizeManager.GetLocalized("Apply");
			btnApply.Click += new EventHandler(btnApply_Click);
			btnUpdate.Name = "btnUpdate";
			btnUpdate.Text = LocalizeManager.GetLocalized("Refresh");
			btnUpdate.Click += new EventHandler(btnUpdate_Click);

			Controls.Add(pnlProperties);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			Controls.Add(btnApply);
			Controls.Add(btnUpdate);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			LayoutButtons();
			ResumeLayout(false);
		}
	}

	/// <summary>The column of sections in a SectionsDialog.</summary>
	public class SectionsPanel : FlowLayoutPanel
	{
		public SectionsPanel()
		{
			FlowDirection = FlowDirection.TopDown;
			WrapContents = false;
			AutoScroll = true;
		}

		/// <summary>Whether the user changed a value in any section.</summary>
		public bool IsChanged()
		{
			foreach (Control control in Controls)
			{
				PropSectionControl section = control as PropSectionControl;
				if (section != null && section.HasChanges)
					return true;
			}
			return false;
		}

		/// <summary>Makes every section as wide as the panel.</summary>
		internal void FitSections()
		{
			int width = ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 2;
			foreach (Control control in Controls)
				control.Width = width - control.Margin.Horizontal;
		}

		protected override void OnResize(EventArgs eventargs)
		{
			base.OnResize(eventargs);
			FitSections();
		}
	}
}
