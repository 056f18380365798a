using System;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Services.DeviceSettings;
using log4net;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>
	/// One section of a SectionsDialog. A part's section names its properties in InitSectionEntity
	/// and tags the panel that shows each one with the property id. The base loads the values
	/// through the dialog's controller on a worker thread when the section is first open, shows
	/// them in the editors of the tagged panels (radio buttons by their Tag, check box, combo box,
	/// number box, track bar, text box), marks a property changed when the user edits it, and
	/// reads the edited values back.
	/// </summary>
	public abstract class PropSectionControl : UserControl
	{
		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

		IPropertyController controller;
		SectionEntity section;
		bool loading;
		bool loaded;
		bool rendering;

		public abstract string SectionId { get; set; }

		/// <summary>The panel that holds the whole section, usually an AutoSizeCollapsible.</summary>
		public abstract Panel SectionPanel { get; }

		/// <summary>The panel that holds the property panels.</summary>
		protected abstract Panel FlowPanel { get; }

		protected abstract SectionEntity InitSectionEntity();

		/// <summary>The device whose settings are shown; null when several are edited at once.</summary>
		public string DeviceId { get; private set; }

		/// <summary>True when the values are edited for several devices at once.</summary>
		public bool MultiSetStyle { get; private set; }

		/// <summary>The dialog that shows the section.</summary>
		public Form Owner { get; private set; }

		/// <summary>Called by the dialog once the section is built.</summary>
		internal void Attach(Form owner, IPropertyController propertyController, string deviceId, bool multiSet)
		{
			Owner = owner;
			controller = propertyController;
			DeviceId = deviceId;
			MultiSetStyle = multiSet;
			section = InitSectionEntity();
			foreach (PropertyEntity property in section.Properties)
			{
				Control panel = GetPropertyPanelDescription(property.PropertyID);
				if (panel == null)
					continue;
				foreach (Control editor in panel.Controls)
					HookEditor(editor);
			}
			// The section's height follows its panel, so the panel may not fill the section.
			if (SectionPanel.Dock == DockStyle.Fill)
				SectionPanel.Dock = DockStyle.Top;
			SectionPanel.SizeChanged += delegate { NormalizeSize(); };
			NormalizeSize();
		}

		internal bool IsOpen
		{
			get
			{
				CollapsiblePanel panel = SectionPanel as CollapsiblePanel;
				return panel == null || !panel.Collapsed;
			}
		}

		internal SectionEntity Section
		{
			get { return section; }
		}

		/// <summary>Whether the user changed a value since the last load or save.</summary>
		internal bool HasChanges
		{
			get
			{
				if (section == null)
					return false;
				foreach (PropertyEntity property in section.Properties)
				{
					if (property.Available && property.IsChanged)
						return true;
				}
				return false;
			}
		}

		public PropertyEntity GetPropertyById(int id)
		{
			if (section == null)
				return null;
			foreach (PropertyEntity property in section.Properties)
			{
				if (property.PropertyID == id)
					return property;
			}
			return null;
		}

		/// <summary>The panel tagged with the property id, or null when the property has none.</summary>
		public Control GetPropertyPanelDescription(int id)
		{
			return FindTagged(FlowPanel, id);
		}

		static Control FindTagged(Control parent, int id)
		{
			foreach (Control child in parent.Controls)
			{
				if (child.Tag is int && (int)child.Tag == id)
					return child;
				Control found = FindTagged(child, id);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>Whether the user may edit the property.</summary>
		public bool IsPropertyEnabled(PropertyEntity property)
		{
			return property != null && property.Available && property.Access == PropertyEntity.PropertyAccess.ReadWrite;
		}

		public void SetPropertyEnabled(int id, bool enabled)
		{
			Control panel = GetPropertyPanelDescription(id);
			if (panel != null)
				panel.Enabled = enabled;
		}

		/// <summary>Makes the section as high as its panel.</summary>
		public void NormalizeSize()
		{
			Panel panel = SectionPanel;
			if (panel != null)
				Height = panel.Top + panel.Height + Padding.Bottom;
		}

		/// <summary>Loads the section when its panel opens for the first time.</summary>
		protected void cpnlSection_OnPanelExpanding(object sender, EventArgs e)
		{
			if (!loaded)
				LoadProperties();
		}

		#region Loading

		/// <summary>Loads the values on a worker thread, then shows them.</summary>
		internal void LoadProperties()
		{
			if (loading || controller == null)
				return;
			loading = true;
			Thread worker = new Thread(LoadWorker);
			worker.IsBackground = true;
			worker.Start();
		}

		void LoadWorker()
		{
			try
			{
				section = controller.LoadSection(section);
			}
			catch (Exception ex)
			{
				logger.Error("PropSectionControl: section " + SectionId + " could not be loaded", ex);
			}
			Control target = Owner != null && Owner.IsHandleCreated ? (Control)Owner : this;
			try
			{
				target.Invoke(new MethodInvoker(RenderAll));
			}
			catch (ObjectDisposedException)
			{
				return;
			}
			catch (InvalidOperationException)
			{
				return;
			}
			FinishLoading();
		}

		void RenderAll()
		{
			if (IsDisposed)
				return;
			if (!section.IsSectionAvailable)
			{
				Visible = false;
				return;
			}
			rendering = true;
			try
			{
				foreach (PropertyEntity property in section.Properties)
				{
					Control panel = GetPropertyPanelDescription(property.PropertyID);
					if (panel != null)
					{
						panel.Visible = property.Available;
						// The editors, not the panel: a section may enable its panels by its own
						// state (as the job accounting switches do) without freeing a read-only one.
						foreach (Control editor in panel.Controls)
							editor.Enabled = IsPropertyEnabled(property);
					}
					if (!property.Available)
						continue;
					try
					{
						RenderPropertyValue(property);
					}
					catch (Exception ex)
					{
						logger.Error("PropSectionControl: property " + property.PropertyID + " could not be shown", ex);
					}
				}
			}
			finally
			{
				rendering = false;
			}
			// Showing the values is no edit.
			foreach (PropertyEntity property in section.Properties)
				property.IsChanged = false;
		}

		/// <summary>Called on the loading thread once the values are shown.</summary>
		public virtual void FinishLoading()
		{
			if (InvokeRequired)
			{
				try
				{
					BeginInvoke(new MethodInvoker(FinishLoading));
				}
				catch (InvalidOperationException)
				{
				}
				return;
			}
			loading = false;
			loaded = true;
			NormalizeSize();
		}

		/// <summary>Forgets the loaded values and loads them again if the section is open.</summary>
		internal void Reload()
		{
			loaded = false;
			if (IsOpen)
				LoadProperties();
		}

		#endregion

		#region Showing and reading values

		/// <summary>Shows the property's value in the editors of its panel.</summary>
		protected virtual void RenderPropertyValue(PropertyEntity property)
		{
			Control panel = GetPropertyPanelDescription(property.PropertyID);
			if (panel == null)
				return;
			bool wasRendering = rendering;
			rendering = true;
			try
			{
				object value = property.Value;
				foreach (Control editor in panel.Controls)
				{
					if (editor is RadioButton)
						((RadioButton)editor).Checked = value != null && TagMatches(editor.Tag, value);
					else if (editor is CheckBox)
						((CheckBox)editor).Checked = IsOn(value);
					else if (editor is ComboBox)
						RenderCombo((ComboBox)editor, property as ListPropertyEntity, value);
					else if (editor is NumericUpDown)
						RenderNumber((NumericUpDown)editor, property as TrackBarPropertyEntity, value);
					else if (editor is TrackBar)
						RenderTrackBar((TrackBar)editor, property as TrackBarPropertyEntity, value);
					else if (editor is TextBoxBase)
						editor.Text = value == null ? string.Empty : Convert.ToString(value);
				}
			}
			finally
			{
				rendering = wasRendering;
			}
			property.IsPropertyRendered = true;
		}

		/// <summary>
		/// The value the user set in the property's panel: the Tag of the checked radio button
		/// (null when none is), the check state, the chosen list value, the number or the text.
		/// A property without a panel keeps its value.
		/// </summary>
		protected virtual object GetPropertyValue(PropertyEntity property)
		{
			Control panel = GetPropertyPanelDescription(property.PropertyID);
			if (panel == null)
				return property.Value;
			bool radios = false;
			foreach (Control editor in panel.Controls)
			{
				if (editor is RadioButton)
				{
					radios = true;
					if (((RadioButton)editor).Checked)
						return editor.Tag;
				}
				else if (editor is CheckBox)
					return ((CheckBox)editor).Checked;
				else if (editor is ComboBox)
				{
					ComboBox combo = (ComboBox)editor;
					if (combo.DataSource != null)
						return combo.SelectedValue;
					if (property.Value is int)
						return combo.SelectedIndex;
					return combo.SelectedItem == null ? null : combo.SelectedItem.ToString();
				}
				else if (editor is NumericUpDown)
					return (int)((NumericUpDown)editor).Value;
				else if (editor is TrackBar)
					return ((TrackBar)editor).Value;
				else if (editor is TextBoxBase)
					return editor.Text;
			}
			return radios ? null : property.Value;
		}

		/// <summary>Puts the edited values of the changed properties into them, for saving.</summary>
		internal void CollectChangedValues()
		{
			foreach (PropertyEntity property in section.Properties)
			{
				if (property.Available && property.IsChanged)
					property.Value = GetPropertyValue(property);
			}
		}

		static bool TagMatches(object tag, object value)
		{
			if (tag == null)
				return false;
			string text = tag.ToString();
			if (text == value.ToString())
				return true;
			return value is Enum && text == Convert.ToInt64(value).ToString();
		}

		static bool IsOn(object value)
		{
			if (value is bool)
				return (bool)value;
			string text = Convert.ToString(value);
			return text == "1" || string.Equals(text, "ON", StringComparison.OrdinalIgnoreCase)
				|| string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
		}

		static void RenderCombo(ComboBox combo, ListPropertyEntity list, object value)
		{
			if (list != null && list.Values != null)
			{
				combo.DataSource = LocalizeManager.Instance.getLocalizedObjectsList(list.Values);
				combo.ValueMember = "Original";
				combo.DisplayMember = "Localized";
				if (value == null)
					combo.SelectedIndex = -1;
				else
					combo.SelectedValue = Convert.ToString(value);
			}
			else if (value is int)
				combo.SelectedIndex = (int)value < combo.Items.Count ? (int)value : -1;
			else
				combo.SelectedIndex = value == null ? -1 : combo.FindStringExact(value.ToString());
		}

		static void RenderNumber(NumericUpDown number, TrackBarPropertyEntity range, object value)
		{
			if (range != null && range.MaxValue > range.MinValue)
			{
				number.Minimum = range.MinValue;
				number.Maximum = range.MaxValue;
			}
			decimal parsed;
			if (value != null && decimal.TryParse(Convert.ToString(value), out parsed))
				number.Value = Math.Max(number.Minimum, Math.Min(number.Maximum, parsed));
		}

		static void RenderTrackBar(TrackBar bar, TrackBarPropertyEntity range, object value)
		{
			if (range != null && range.MaxValue > range.MinValue)
			{
				bar.Minimum = range.MinValue;
				bar.Maximum = range.MaxValue;
			}
			int parsed;
			if (value != null && int.TryParse(Convert.ToString(value), out parsed))
				bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, parsed));
		}

		#endregion

		#region Edits

		void HookEditor(Control editor)
		{
			EventHandler changed = new EventHandler(editor_Changed);
			if (editor is RadioButton)
				((RadioButton)editor).CheckedChanged += changed;
			else if (editor is CheckBox)
				((CheckBox)editor).CheckedChanged += changed;
			else if (editor is ComboBox)
				((ComboBox)editor).SelectedIndexChanged += changed;
			else if (editor is NumericUpDown)
				((NumericUpDown)editor).ValueChanged += changed;
			else if (editor is TrackBar)
				((TrackBar)editor).ValueChanged += changed;
			else if (editor is TextBoxBase)
				editor.TextChanged += changed;
		}

		void editor_Changed(object sender, EventArgs e)
		{
			if (rendering)
				return;
			Control panel = ((Control)sender).Parent;
			PropertyEntity property = panel != null && panel.Tag is int ? GetPropertyById((int)panel.Tag) : null;
			if (property == null)
				return;
			property.IsChanged = true;
			SectionsDialog dialog = Owner as SectionsDialog;
			if (dialog != null)
				dialog.NotifyAboutPropertyChanged(property);
		}

		#endregion
	}
}
