using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.AccountProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;


namespace Fenvevo.Account.Applications.DeviceAccountingSettings.Gui
{
    public class MediaTypeSection : PropSectionControl
	{
		public const string SECTION_ID = "MediaType";

		private const int MEDIA_TYPE_ID = 1025;
		private const int MEDIA_SIZE_ID = 1026;

		#region constructor
		public MediaTypeSection()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			this.sectionId = SECTION_ID;
			InitializeComponent();

			//TT26137: [CRR0012745] PC Application 'Change Device Job Accounting Settings' displays 
			//  a restricted amount of items for one feature (should display 8)
			MediaTypePanel newPanel = null;
			// One panel per media counter, numbered from 1. BringToFront makes docked-top panels
			// stack in creation order, since the last added control docks first.
			for (int i = 1; i <= AccountPropertyController.MEDIA_COUNTERS.Count; i++)
			{
				newPanel = new MediaTypePanel(i);
				newPanel.Parent = pnlMediaType;
				newPanel.Dock = DockStyle.Top;
				this.pnlMediaType.Controls.Add(newPanel);

				//TT25214: Layout problem in the Media Type section in the 'Tracking for total volume and single copy' dialog
				// set 'BringToFront' because the controls inside panel are added in a reversed order
				newPanel.BringToFront();
			}

			//TT25214: Layout problem in the Media Type section in the 'Tracking for total volume and single copy' dialog
			//Increase the panel's height to agree with the controls inside it, otherwise they are not completely shown.
			this.pnlMediaType.Height = newPanel.Bottom;
			this.cpnlSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);


			//initialize the size property of the controls
			this.NormalizeSize();

		}
		#endregion

		#region prop
		private string sectionId;
		public override string SectionId
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return this.sectionId; }
			[System.Diagnostics.DebuggerStepThrough()]
			set { this.sectionId = value; }
		}

		public override Panel SectionPanel
		{
			get { return this.cpnlSection; }
		}




		protected override Panel FlowPanel
		{
			get { return this.flowPanel; }
		}

		#endregion

		#region Lifecycle
		//get from server
		private List<string> listMediaTypes;
		private List<string> listMediaSizes;

		/// <summary>
		///       Init and creates entity for the Section
		/// </summary>
		/// <returns></returns>
		protected override SectionEntity InitSectionEntity()
		{
			SectionEntity sectionEntity = new SectionEntity();

			// create property entities
			ListPropertyEntity ppMediaTypes = new ListPropertyEntity(MEDIA_TYPE_ID);
			ListPropertyEntity ppMediaSizes = new ListPropertyEntity(MEDIA_SIZE_ID);

			// set owner controls optionally
			pnlMediaType.Tag = MEDIA_TYPE_ID;

			// add defined entity to section entity
			sectionEntity.AddProperties(ppMediaTypes, ppMediaSizes);

			//TT24604: [CRR0012629] PC app 'Tracking for total volume and single copy' does not work for V93x equip
			//  including HD2 counters 
			if (!String.IsNullOrEmpty(this.DeviceId))
			{
				int counterSupported = this.GetSupportedMediaCounters(this.DeviceId);
				this.HideUnsupportedMediaCounters(counterSupported);
			}
			return sectionEntity;
		}



		/// <summary>
		/// Returns the current value of the given property
		/// </summary>
		/// <param name="property"></param>
		/// <returns></returns>
		protected override object GetPropertyValue(PropertyEntity property)
		{
			if (property.PropertyID == MEDIA_TYPE_ID)
			{
				return this.listMediaTypes;
			}

			if (property.PropertyID == MEDIA_SIZE_ID)
			{
				return this.listMediaSizes;
			}

			return base.GetPropertyValue(property);
		}



		/// <summary>
		/// Renders values of entities to ownered controls
		/// </summary>
		/// <param name="property"></param>
		protected override void RenderPropertyValue(PropertyEntity property)
		{

			logger.Debug("DeviceAccountSettings.MediaTypeSection.RenderPropertyValue");
			ListPropertyEntity SelectedProperty = property as ListPropertyEntity;
			if (null != SelectedProperty)
			{
				//TT27119: [CRR0012745] PC Application 'Change Device Job Accounting Settings' displays a restricted
				//  amount of items for one feature (should display 8)

				List<string> tempList = SelectedProperty.Value as List<string>;
				List<string> newList = null;
				if (tempList != null)
				{
					// A copy is stored so that edits made through the combos do not change the
					// entity's own value list.
					newList = new List<string>(tempList);

				}
				//save the value for the later change
				if (property.PropertyID == MEDIA_TYPE_ID)
				{
					listMediaTypes = newList;
				}
				else if (property.PropertyID == MEDIA_SIZE_ID)
				{
					listMediaSizes = newList;
				}

				IList<LocalizedString> locList;
				//TT26578: displayed the event number for the media list items.
				try
				{
					// The value logging is wrapped in try/catch so a logging failure never stops
					// the rendering.
					int i = 0;
					foreach (string v in SelectedProperty.Values)
					{
						logger.DebugFormat("DeviceAccountSettings.MediaTypeSection.RenderPropertyValue: listEntry.Values[{0}]: {1}", i++, v);
					}
				}
				catch {/*do nothing*/}
				locList = LocalizeManager.Instance.getLocalizedObjectsList(SelectedProperty.Values);
				try
				{
					int i = 0;
					foreach (LocalizedString d in locList)
					{
						logger.DebugFormat("DeviceAccountSettings.MediaTypeSection.RenderPropertyValue: locList.Values[{0}]: {1} => {2}",
							i++, d.Original, d.Localized);
					}
				}
				catch {/*do nothing*/}



				foreach (Control ctr in this.pnlMediaType.Controls)
				{
					//make a copy if the value list
					//TT27119: [CRR0012745] PC Application 'Change Device Job Accounting Settings' displays a restricted
					//  amount of items for one feature (should display 8)
					LocalizedString[] locLocList = new LocalizedString[locList.Count];
					locList.CopyTo(locLocList, 0);
					List<LocalizedString> newLocList = new List<LocalizedString>(locLocList);

					if (ctr is MediaTypePanel)   //TT26137
					{
						MediaTypePanel mediaPanel = ctr as MediaTypePanel;

						Control[] findCtr = null;
						if (mediaPanel != null)
						{
							if (property.PropertyID == MEDIA_TYPE_ID)
							{
								findCtr = mediaPanel.Controls.Find(MediaTypePanel.MediaTypeControlName, true);
							}
							else if (property.PropertyID == MEDIA_SIZE_ID)
							{
								findCtr = mediaPanel.Controls.Find(MediaTypePanel.PaperSizeControlName, true);
							}
						}

						if (findCtr != null && findCtr.Length != 0)
						{
							//TT25031: [CRR0012629] V928 Configuration Tool - Media Types display issue
							//TT25175: [CRR0012628] Customized media type names are not displayed in PC Application  
							//  'Change Device Job Accounting Settings'
							if (SelectedProperty.Value is List<string>)
							{
								//for a single device the last 8 items of the list are the custom media names
								if (this.MultiSetStyle == false && property.PropertyID == MEDIA_TYPE_ID)
								{
									// With a single device and media-type property, the last 8
									// entries of the list are replaced by CUSTOM1..CUSTOM8 items
									// whose display text comes from the device values. With fewer
									// than 8 entries the start index goes negative and the indexer
									// throws.
									for (int i = newLocList.Count - 8, j = 1; i < newLocList.Count; i++, j++)
									{
										LocalizedString newItem = new LocalizedString("CUSTOM" + j);  
										newItem.Localized = SelectedProperty.Values[i];

										//debug only
										try
										{
											logger.DebugFormat("DeviceAccountSettings.MediaTypeSection.RenderPropertyValue:[{2}] original: {0} => {1}",
												newLocList[i].Original, newItem.Original, i);
											logger.DebugFormat("DeviceAccountSettings.MediaTypeSection.RenderPropertyValue:[{2}] localized: {0} => {1}",
												newLocList[i].Localized, newItem.Localized, i);
										}
										catch {/*do nothing*/}

										newLocList[i] = newItem;
									}

								}
								// ConterIndex is 1-based, so counter 3 reads element 2 of the
								// value list. The list needs at least as many entries as there are
								// panels.
								string selectedValue = (SelectedProperty.Value as List<string>)[mediaPanel.ConterIndex - 1];
								this.setComboBoxValues((ComboBox)findCtr[0], newLocList, selectedValue);
							}
							else
							{
								setComboBoxValues((ComboBox)findCtr[0], newLocList, null);
							}

						}
					}
					// The base call marks the property as changed, so the flag is reset right
					// after. Otherwise simply showing values would count as an edit to save.
					base.RenderPropertyValue(property);  //TT26289, this call sets the IsChanged to true

					//TT20105: [CRR0011814] Application 'Change Device job Accounting Settings'
					//  values changes during refresh or on dialog closing
					property.IsChanged = false;
					property.IsPropertyRendered = true;
				}
			}

			// Handlers are added on every render without removing earlier ones. Rendering again
			// makes one selection fire SetChanged several times.
			foreach (Control ctr in this.pnlMediaType.Controls)
			{
				if (ctr is MediaTypePanel)  //TT26137
				{
					MediaTypePanel mediaPanel = ctr as MediaTypePanel;

					if (mediaPanel != null)
					{
						if (property.PropertyID == MEDIA_TYPE_ID)
						{
							mediaPanel.MediaTypeChanged += new MediaTypePanel.MediaTypeChangedEventHandler(newPanel_MediaTypeChanged);
						}
						else if (property.PropertyID == MEDIA_SIZE_ID){
							mediaPanel.PaperSizeChanged += new MediaTypePanel.PaperSizeChangedEventHandler(newPanel_PaperSizeChanged);
						}
					}
				}
			}

		}

		void newPanel_MediaTypeChanged(int id, object sender, EventArgs e)
		{
			if (listMediaTypes != null)
			{
				// The panel id is 1-based like ConterIndex. The copied list is updated in place so
				// GetPropertyValue returns the user's choices. With no loaded list, only the
				// changed flag is set.
				listMediaTypes[id - 1] = GetSelectedItemAsString((ComboBox)sender);
			}
			SetChanged(MEDIA_TYPE_ID);
		}

		void newPanel_PaperSizeChanged(int id, object sender, EventArgs e)
		{
			if (listMediaSizes != null)
			{
				listMediaSizes[id - 1] = GetSelectedItemAsString((ComboBox)sender);
			}
			SetChanged(MEDIA_SIZE_ID);
		}

		public static string GetSelectedItemAsString(ComboBox cb)
		{
			if (cb != null)
			{
				// Returns null when nothing is selected or the value is not a string. The list
				// entry then becomes null.
				if (cb.SelectedValue != null && cb.SelectedValue is string)
				{
					return (string)cb.SelectedValue;
				}
			}

			return null;
		}

		private void SetChanged(int propertyKey)
		{
			PropertyEntity ppty = this.GetPropertyById(propertyKey);
			if (ppty != null)
			{
				ppty.IsChanged = true;
			}

			// The owning dialog is notified only when it is a SectionsDialog. ppty may be null
			// here.
			if ((this.Owner as SectionsDialog) != null)
			{
				//TT26566: [CRR0012745] Not all local MediaType counters show the same amount of lines 
				//  in the custom MediaType list
				((SectionsDialog)this.Owner).NotifyAboutPropertyChanged(ppty);
			}
		}

		public void setComboBoxValues(ComboBox box, IEnumerable locList, object selectedValue)
		{
			try
			{
				box.DataSource = locList;
				box.ValueMember = "Original";
				box.DisplayMember = "Localized";

				if (selectedValue != null)
				{
					//switch to the media's preference for option
					if (selectedValue is int)
					{
						//the list is 1-based, but the combos's SelectedIndex must be 0-based
						box.SelectedIndex = (int)selectedValue - 1;
					}
					else
					{
						box.SelectedValue = selectedValue.ToString();

					}
				}
				else
				{
					// With no value given, the combo shows no selection.
					box.SelectedIndex = -1;
				}
			}
			catch (Exception ex)
			{
				logger.Debug("DeviceAccountingSettings.setComboBoxValues", ex);
			}

		}
		#endregion

		//TT26097: [CRR0012745] PC app 'Change Device Job Accounting Settings' displays additional configuration lines for
		//   V928i equipment
		//TT24604: PC app 'Tracking for total volume and single copy' does not work for V93x equip
		//  including HD2 counters 
		//Hide all media after mediaTypeCounters
		public void HideUnsupportedMediaCounters(int mediaTypeCounters)
		{
			foreach (Control oneCtrl in this.pnlMediaType.Controls)
			{
				MediaTypePanel mediaPanel = oneCtrl as MediaTypePanel;
				// The cast is unchecked, so every child of pnlMediaType must be a MediaTypePanel.
				// Each hidden panel's bottom becomes the height, which cuts off the trailing
				// counters.
				if (mediaPanel.ConterIndex > mediaTypeCounters)
				{
					mediaPanel.Visible = false;
					this.pnlMediaType.Height = mediaPanel.Bottom;
				}

			}

		}

		//TT24604: [CRR0012629] PC app 'Tracking for total volume and single copy' does not work for V93x equip
		//  including HD2 counters 
		public int GetSupportedMediaCounters(string deviceId) {
			//TT26188: [CRR0012745] PC app 'Tracking for total volume and single copy' does not work for V93x equip
			//  including HD2 counters 
			return AccountPropertyController.GetSupportedMediaCounters(deviceId).Count;
		}
			
		#region Windows.Forms Designer stuff

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private IContainer components;
		private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
		private System.Windows.Forms.FlowLayoutPanel flowPanel;
		private System.Windows.Forms.Panel pnlHadling;
		private System.Windows.Forms.Label lbType;
		private System.Windows.Forms.Label lbSize;
		private System.Windows.Forms.Label lblCounter;
		private System.Windows.Forms.Panel pnlMediaType;


		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaTypeSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlHadling = new System.Windows.Forms.Panel();
            this.lbType = new System.Windows.Forms.Label();
            this.lbSize = new System.Windows.Forms.Label();
            this.lblCounter = new System.Windows.Forms.Label();
            this.pnlMediaType = new System.Windows.Forms.Panel();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlHadling.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlHadling);
            this.flowPanel.Controls.Add(this.pnlMediaType);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlHadling
            // 
            this.pnlHadling.Controls.Add(this.lbType);
            this.pnlHadling.Controls.Add(this.lbSize);
            this.pnlHadling.Controls.Add(this.lblCounter);
            resources.ApplyResources(this.pnlHadling, "pnlHadling");
            this.pnlHadling.Name = "pnlHadling";
            // 
            // lbType
            // 
            resources.ApplyResources(this.lbType, "lbType");
            this.lbType.Name = "lbType";
            // 
            // lbSize
            // 
            resources.ApplyResources(this.lbSize, "lbSize");
            this.lbSize.Name = "lbSize";
            // 
            // lblCounter
            // 
            resources.ApplyResources(this.lblCounter, "lblCounter");
            this.lblCounter.Name = "lblCounter";
            // 
            // pnlMediaType
            // 
            resources.ApplyResources(this.pnlMediaType, "pnlMediaType");
            this.pnlMediaType.Name = "pnlMediaType";
            // 
            // MediaTypeSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "MediaTypeSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlHadling.ResumeLayout(false);
            this.pnlHadling.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		#region Logging Utilities
		//create only one instance of logger
		private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

		#endregion

	}
}
