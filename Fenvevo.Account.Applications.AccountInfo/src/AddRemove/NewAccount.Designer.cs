namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
	using System.Windows.Forms;
	using System.Resources;
	using Fenvevo.Device.Applications.CommonDeviceProperties;
	using Generic = System.Collections.Generic;

	/// <summary>
	/// Summary description for NewAccount.
	/// </summary>
	public class NewAccount : Form
	{
		private readonly Generic.Dictionary<string, Account.Controllers.AccountController.ModelHandling.AccountModel> devices;
		private AccountContent accCont;
		private bool isMultiSet;
		private System.ComponentModel.IContainer components;
		private Label lblAccID;
		private Label lblAccName;
		private Label lblAccSubName;
		private TextBox tbAccID;
		private TextBox tbAccName;
		private TextBox tbAccSubName;
		private Button btOK;
		private Button btCancel;
		private Label lblHeader;
		private ListView listViewDevices;
		private ColumnHeader columnHeaderDisplayName;
		private ColumnHeader columnHeaderIpAddress;
		private ColumnHeader columnHeaderHostName;
		private CheckBox cbRefresh;
		
		private readonly  Generic.List<Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueChecker> valCheckers =
			new Generic.List<Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueChecker>();

		public NewAccount(Generic.Dictionary<string,
		            Account.Controllers.AccountController.ModelHandling.AccountModel>
		            devices)
		{
			InitializeComponent();
			this.devices = devices;

			Generic.List<string> ids = new Generic.List<string>();
			foreach (string id in devices.Keys)
			{
				ids.Add(id);
			}

			bool createNameComp = false;
			bool createKanjiComp = false;
			
			for (int i = ids.Count - 1; i >= 0; i--)
			{
				if (devices.ContainsKey(ids[i]) &&
				    devices[ids[i]].DeviceGeneration == Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
				{
					createNameComp = true;
					break;
				}
				if (devices.ContainsKey(ids[i]) &&
				    devices[ids[i]].DeviceGeneration == Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.GENERATION_IAFAXC ||
				    (devices.ContainsKey(ids[i]) && devices[ids[i]].DeviceGeneration == Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.GENERATION_IMAGERUN) ||
				    (devices.ContainsKey(ids[i]) && devices[ids[i]].DeviceGeneration == Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.GENERATION_IWAVE) ||
				    (devices.ContainsKey(ids[i]) && devices[ids[i]].DeviceGeneration ==Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.GENERATION_PANGOLIN))
				{
					createKanjiComp = true;
					break;
				}
			}

			CheckSubnameEnable(createNameComp, ids);
			
			Account.Applications.AccountInfo.AccountInfo.RefreshFromDevice = true;


			string deviceNames = "";
			foreach (string devId in devices.Keys)
			{
				string deviceName = AccountInfo.Instance.GetPropertyById(devId, "MODEL_NAME");
				string ipAdr = AccountInfo.Instance.GetPropertyById(devId, "IP_ADDRESS");
				string baseModelName = AccountInfo.Instance.GetPropertyById(devId, "BASE_MODEL_NAME");
				deviceNames += deviceName + " (" + ipAdr + ")";
				Device.Controllers.DeviceController.RequestResult regState =
					(Device.Controllers.DeviceController.RequestResult)
					Device.Controllers.DeviceController.DeviceController.GetController(devId)
					      .GetProperty(2105152);

				if ((null != regState) && (!regState.isError()) && (null != regState.VectorValue) &&
				    regState.VectorValue[0].ToString().Contains("WC"))
				{
					createKanjiComp = true;
				}
			}

			accCont = new AccountContent();


			if (devices.Count == 1)
			{
				lblHeader.Text = string.Format(LocalizeManager.GetLocalized("lblHeader_text_single"), deviceNames) + "\u200E";
			}
			else
			{
				lblHeader.Text = string.Format(LocalizeManager.GetLocalized("lblHeader_text_multi"), string.Empty);
			}

			Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueChecker valChecker =
				new AccountIdTextBoxValueChecker(ids);
			valChecker.RegisterTextBox(tbAccID);
			valCheckers.Add(valChecker);

			valChecker = new Fenvevo.Device.Applications.CommonDeviceProperties.EmptyStringEditBoxChecker();
			valChecker.RegisterTextBox(tbAccName);
			valCheckers.Add(valChecker);
			if (createKanjiComp)
			{
				Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCharSetChecker charSetChecker;
				if (Fenvevo.Device.Applications.CommonDeviceProperties.LocaleChecker.IsJapanChineseKorean)
				{
					charSetChecker =
						new Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCharSetChecker(Fenvevo.Device.Applications.CommonDeviceProperties.CharSets.CharPatterns.ANSI_ASCII);
				}
				else
				{
					charSetChecker =
						new Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCharSetChecker(Fenvevo.Device.Applications.CommonDeviceProperties.CharSets.CharPatterns.ANSI_ASCII_KANJI);
				}
				charSetChecker.RegisterTextBox(tbAccName);
				valCheckers.Add(charSetChecker);
			}
			if (createNameComp)
			{
				Fenvevo.Device.Applications.CommonDeviceProperties.B1Cheker b1Checker =
					new Fenvevo.Device.Applications.CommonDeviceProperties.B1Cheker(32, true);
				b1Checker.RegisterTextBox(tbAccName);
				valCheckers.Add(b1Checker);

				Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueChecker nameValCheckerSG =
					new AccountNameTextBoxValueChecker(ids);
				nameValCheckerSG.RegisterTextBox(tbAccName);
				valCheckers.Add(nameValCheckerSG);
			}

			// for multiple devices show ListView
			if (ids.Count == 1)
			{
				listViewDevices.Visible = false;
				Height -= listViewDevices.Height;
				ShrinkHeight(listViewDevices.Height);
			}
			else
			{
				// dinamically resize colums for ListView
				columnHeaderDisplayName.Width = listViewDevices.Width / 3 - 2;
				columnHeaderIpAddress.Width = listViewDevices.Width / 3 - 2;
				columnHeaderHostName.Width = listViewDevices.Width / 3 - 1;

				foreach (string id in ids)
				{
					string deviceName = Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetPropertyByColumnName(id, "DISPLAY_NAME") as string;
					string ipAdd = Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetPropertyByColumnName(id, "IP_ADDRESS") as string;
					string hostName = Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetPropertyByColumnName(id, "HOST_NAME") as string;
				
					ListViewItem item = new ListViewItem(new string[] { deviceName, ipAdd, hostName });
					listViewDevices.Items.Add(item);
				}
			}
		}

		public NewAccount(bool isAccNameSupported, Generic.Dictionary<string,
		            Account.Controllers.AccountController.ModelHandling.AccountModel>
		            devices)
		{
			InitializeComponent();
			this.devices = devices;

			Generic.List<string> ids = new Generic.List<string>();
			foreach (string id in devices.Keys)
			{
				ids.Add(id);
			}

			bool createNameComp = false;
			bool createKanjiComp = false;
			for (int i = ids.Count - 1; i >= 0; i--)
			{
				if (devices.ContainsKey(ids[i]) &&
				    devices[ids[i]].DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
				{
					createNameComp = true;
					break;
				}
				
				
				   	if (devices.ContainsKey(ids[i]) &&
				    devices[ids[i]].DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.GENERATION_IAFAXC ||
				    (devices.ContainsKey(ids[i]) && devices[ids[i]].DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.GENERATION_IMAGERUN) ||
				    (devices.ContainsKey(ids[i]) && devices[ids[i]].DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.GENERATION_IWAVE) || 
				    (devices.ContainsKey(ids[i]) && devices[ids[i]].DeviceGeneration ==Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.GENERATION_PANGOLIN))
				{
					createKanjiComp = true;
					break;
				}
			}

			Fenvevo.Account.Applications.AccountInfo.AccountInfo.RefreshFromDevice = true;


			string deviceNames = "";
			foreach (string devId in devices.Keys)
			{
				string deviceName = Account.Applications.AccountInfo.AccountInfo.Instance.GetPropertyById(devId, "MODEL_NAME");
				string ipAdr = Account.Applications.AccountInfo.AccountInfo.Instance.GetPropertyById(devId, "IP_ADDRESS");
				string baseModelName = Account.Applications.AccountInfo.AccountInfo.Instance.GetPropertyById(devId, "BASE_MODEL_NAME");
				deviceNames += deviceName + " (" + ipAdr + ")";
				Device.Controllers.DeviceController.RequestResult regState =
					(Device.Controllers.DeviceController.RequestResult)
					Device.Controllers.DeviceController.DeviceController.GetController(devId)
					      .GetProperty(2105152);

				if ((null != regState) && (!regState.isError()) && (null != regState.VectorValue) &&
				    regState.VectorValue[0].ToString().Contains("WC"))
				{
					createKanjiComp = true;
				}
			}

			accCont = new AccountContent();


			if (devices.Count == 1)
			{
				lblHeader.Text = string.Format(Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("lblHeader_text_single"), deviceNames) + "\u200E";
			}
			else
			{
				lblHeader.Text = string.Format(Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("lblHeader_text_multi"), string.Empty);
			}

			Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueChecker valChecker =
				new AccountIdTextBoxValueChecker(ids);
			valChecker.RegisterTextBox(tbAccID);
			valCheckers.Add(valChecker);
			if (false == isAccNameSupported)
			{
				lblAccName.Enabled =
					tbAccName.Enabled = false;
				lblAccSubName.Enabled =
					tbAccSubName.Enabled = false;
			}
			else
			{
				valChecker = new Fenvevo.Device.Applications.CommonDeviceProperties.EmptyStringEditBoxChecker();
				valChecker.RegisterTextBox(tbAccName);
				valCheckers.Add(valChecker);
				if (createKanjiComp)
				{
					Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCharSetChecker charSetChecker;
					if (Fenvevo.Device.Applications.CommonDeviceProperties.LocaleChecker.IsJapanChineseKorean)
					{
						charSetChecker =
							new Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCharSetChecker(Fenvevo.Device.Applications.CommonDeviceProperties.CharSets.CharPatterns.ANSI_ASCII);
					}
					else
					{
						charSetChecker =
							new Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCharSetChecker(Fenvevo.Device.Applications.CommonDeviceProperties.CharSets.CharPatterns.ANSI_ASCII_KANJI);
					}
					charSetChecker.RegisterTextBox(tbAccName);
					valCheckers.Add(charSetChecker);
				}
				if (createNameComp)
				{
					Fenvevo.Device.Applications.CommonDeviceProperties.B1Cheker b1Checker =
						new Fenvevo.Device.Applications.CommonDeviceProperties.B1Cheker(32, true);
					b1Checker.RegisterTextBox(tbAccName);
					valCheckers.Add(b1Checker);

					Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueChecker nameValCheckerSG =
						new AccountNameTextBoxValueChecker(ids);
					nameValCheckerSG.RegisterTextBox(tbAccName);
					valCheckers.Add(nameValCheckerSG);
				}

				CheckSubnameEnable(createNameComp, ids);
			}

			// for multiple devices show ListView
			if (ids.Count == 1)
			{
				listViewDevices.Visible = false;
				Height -= listViewDevices.Height;
				ShrinkHeight(listViewDevices.Height);
			}
			else
			{
				// dinamically resize colums for ListView
				columnHeaderDisplayName.Width = listViewDevices.Width / 3 - 2;
				columnHeaderIpAddress.Width = listViewDevices.Width / 3 - 2;
				columnHeaderHostName.Width = listViewDevices.Width / 3 - 1;

				foreach (string id in ids)
				{
					string deviceName = Fenvevo.Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetPropertyByColumnName(id, "DISPLAY_NAME") as string;
					string ipAdd = Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetPropertyByColumnName(id, "IP_ADDRESS") as string;
					string hostName = Fenvevo.Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetPropertyByColumnName(id, "HOST_NAME") as string;
				
					ListViewItem item = new ListViewItem(new string[] { deviceName, ipAdd, hostName });
					listViewDevices.Items.Add(item);
				}
			}
		}

		private void ShrinkHeight(int difference)
		{
			lblAccID.Top -= difference;
			lblAccName.Top -= difference;
			lblAccSubName.Top -= difference;
			tbAccID.Top -= difference;
			tbAccName.Top -= difference;
			tbAccSubName.Top -= difference;
		}

		public NewAccount(
			Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel model,
			System.Data.DataTable accountsTable,
			bool isMultiSet = false)
		{
			InitializeComponent();
			this.isMultiSet = isMultiSet;

			lblHeader.Text = Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("add_new_account");

			Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueChecker valChecker =
				new AccountIdTextBoxValueChecker(accountsTable);
			valChecker.RegisterTextBox(tbAccID);
			valCheckers.Add(valChecker);

			if (false == model.Caption)
			{
				lblAccName.Enabled = tbAccName.Enabled = false;
				lblAccName.Visible = tbAccName.Visible = false;
				this.Height -= tbAccName.Bottom - tbAccID.Bottom;
				lblAccSubName.Enabled = tbAccSubName.Enabled = false;
				lblAccSubName.Visible = tbAccSubName.Visible = false;
				this.Height -= tbAccSubName.Bottom -  tbAccName.Bottom;
			}
			else
			{
				valChecker = new Fenvevo.Device.Applications.CommonDeviceProperties.EmptyStringEditBoxChecker();
				valChecker.RegisterTextBox(tbAccName);
				valCheckers.Add(valChecker);

				if (model.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF)
				{
					Fenvevo.Device.Applications.CommonDeviceProperties.B1Cheker b1Checker =
						new Fenvevo.Device.Applications.CommonDeviceProperties.B1Cheker(32, true);
					b1Checker.RegisterTextBox(tbAccName);
					valCheckers.Add(b1Checker);

					Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueChecker nameValCheckerSG =
						new AccountNameTextBoxValueChecker(accountsTable);
					nameValCheckerSG.RegisterTextBox(tbAccName);
					valCheckers.Add(nameValCheckerSG);
				}

				CheckSubnameEnable(model.DeviceGeneration == Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel.DeviceGenerations.SF, accountsTable);
			}

			// for single device set hide ListView
			listViewDevices.Visible = false;
			Height -= listViewDevices.Height;
			ShrinkHeight(listViewDevices.Height);

			accCont = new AccountContent();
		}

		/// <summary>
		/// Determines whether specified Sub name field is available for device of the specified generation.
		/// </summary>
		/// <param name="isSF"><c>True</c> if specified device is WC4/5/6/7, <c>false</c> otherwise.</param>
		/// <param name="value"><cref>Datatable</cref> or <cref>List&lt;string&gt;</cref> containing device IDs/IP addresses.</param>
		protected void CheckSubnameEnable(bool isSF, object value)
		{
			if (!Fenvevo.Device.Applications.CommonDeviceProperties.LocaleChecker.IsSubnameAvailable)
			{
				lblAccSubName.Enabled = tbAccSubName.Enabled = false;
				lblAccSubName.Visible = tbAccSubName.Visible = false;
				this.Height -= tbAccSubName.Bottom - tbAccName.Bottom;
			}
			else
			{
				Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueChecker valChecker =
					new Fenvevo.Device.Applications.CommonDeviceProperties.EmptyStringEditBoxChecker();
				valChecker.RegisterTextBox(tbAccSubName);
				valCheckers.Add(valChecker);

				if (isSF)
				{
					System.Data.DataTable dataTable = value as System.Data.DataTable;
					Generic.List<string> listOfStr = value as Generic.List<string>;

					AccountSubNameTextBoxValueChecker nameValChecker;
					if (null != dataTable)
						nameValChecker = new AccountSubNameTextBoxValueChecker(dataTable);
					else
						nameValChecker = new AccountSubNameTextBoxValueChecker(listOfStr);
					
					nameValChecker.RegisterTextBox(tbAccSubName);
					valCheckers.Add(nameValChecker);
				}
				{
					Fenvevo.Device.Applications.CommonDeviceProperties.SubnameChecker subnameChecker =
						new Fenvevo.Device.Applications.CommonDeviceProperties.SubnameChecker();
					subnameChecker.RegisterTextBox(tbAccSubName);
					valCheckers.Add(subnameChecker);
				}
			}
		}

		/// <summary>
		/// Gets dictionary containing devices.
		/// </summary>
		public Generic.Dictionary<string, Fenvevo.Account.Controllers.AccountController.ModelHandling.AccountModel> Devices
		{
			get { return devices; }
		}

		/// <summary>
		/// Gets and sets device account.
		/// </summary>
		public
			Fenvevo.Account.Applications.AccountInfo.AddRemove.AccountContent
			AccountContent
		{
			get
			{
				return accCont;
			}
			set { accCont = value; }
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			tbAccID.Text = tbAccID.Text.Trim();
			tbAccName.Text = tbAccName.Text.Trim();
			tbAccSubName.Text = tbAccSubName.Text.Trim();

			bool valChOk = true;
			foreach (Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueChecker valChecker in valCheckers)
			{
				if (!valChecker.CheckAllAndAlarm(false))
					valChOk = false;
			}

			if (!valChOk || !ValidateAccount())
				return;

			// remove devices (from internal list) where account ID is already be exists
			if (devices != null)
			{
				System.Collections.Generic.List<string> accExistingIds = new System.Collections.Generic.List<string>();
				foreach (System.Collections.Generic.KeyValuePair<string, Account.Controllers.AccountController.ModelHandling.AccountModel> pair in devices)
				{
					if (Account.Data.AccountInfoData.AccountInfoMemoryDB.IsAccountExistOnDevice(pair.Key, tbAccID.Text.Trim()))
					{
						accExistingIds.Add(pair.Key);
					}
				}
				foreach (string id in accExistingIds)
				{
					if (devices.ContainsKey(id))
					{
						devices.Remove(id);
					}
				}
			}

			accCont.IsChanged = accCont.IsChecked = accCont.IsVisisble = true;
			accCont.AccountId = tbAccID.Text.Trim();
			accCont.AccountName = tbAccName.Text.Trim();
			accCont.AccountSubName = tbAccSubName.Text.Trim();

			DialogResult = DialogResult.OK;
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private bool ValidateAccount()
		{
			// no validation for multiset
			if (isMultiSet)
				return true;

			bool isAccIdChanged = false;
			bool isAccNameChanged = false;
			bool isAccSubNameChanged = false;

			// first identify what is changed
			
			// (1) account id - check if it is exist
			string newAcoId = tbAccID.Text.Trim();
			string newAccName = tbAccName.Text.Trim();
			string newAccSudName = tbAccSubName.Text.Trim();

			foreach (System.Data.DataRow dr in Fenvevo.Account.Data.AccountInfoData.AccountInfoMemoryDB.GetAccounts().Rows)
			{
				object accId = dr["ACCOUNT_ID"];
				if (accId != null && accId.ToString().Trim().Equals(newAcoId))
				{
					isAccIdChanged = true;
					break;
				}
			}
			
			try
			{
				// if id exist - check if counters are changed
				if (isAccIdChanged)
				{
					string oldAccName = null;
					string oldAccSudName = null;

					// get counters corresponding for new account id
					foreach (System.Data.DataRow dr in Fenvevo.Account.Data.AccountInfoData.AccountInfoMemoryDB.GetCountersByAccountID(newAcoId).Rows)
					{
						if (dr["ACCOUNT_ID"] as string != null &&
							(dr["ACCOUNT_ID"] as string).Equals(newAcoId))
						{
							string tempAccName = dr["ACCOUNT_NAME"] as string;
							if (!string.IsNullOrEmpty(tempAccName))
							{
								if (!tempAccName.Trim().Equals(newAccName))
								{
									isAccNameChanged = true;
									oldAccName = tempAccName.Trim();
								}
							}
							tempAccName = dr["ACCOUNT_SUBNAME"] as string;
							if (!string.IsNullOrEmpty(tempAccName) &&
								!string.IsNullOrEmpty(newAccSudName))
							{
								if (!tempAccName.Trim().Equals(newAccSudName))
								{
									isAccSubNameChanged = true;
									oldAccSudName = tempAccName.Trim();
								}
							}
							if (isAccNameChanged && isAccSubNameChanged)
								break;
						}
					}

					// if changed - output information
					if (isAccNameChanged || isAccSubNameChanged)
					{
						string whatIsChanged = "";

						if (isAccNameChanged)
						{
							whatIsChanged += "    " + lblAccName.Text + " " + newAccName +
								" (" + Fenvevo.Account.Applications.AccountInfo.Resources.StringResource.existing_value_is +
								"\"" + oldAccName + "\")" + System.Environment.NewLine;
						}
						if (isAccSubNameChanged)
						{
							whatIsChanged += "    " + lblAccSubName.Text + " " + newAccSudName +
								" (" + Fenvevo.Account.Applications.AccountInfo.Resources.StringResource.existing_value_is +
								"\"" + oldAccSudName + "\")" + System.Environment.NewLine;
						}
						whatIsChanged = string.Format(Fenvevo.Account.Applications.AccountInfo.Resources.StringResource.information_not_unique, whatIsChanged);

						return (System.Windows.Forms.MessageBox.Show(whatIsChanged, this.Text,
							MessageBoxButtons.YesNo, MessageBoxIcon.Error,
							MessageBoxDefaultButton.Button1) == DialogResult.Yes);
					}
				}
			}
			catch
			{
				return false;
			}

			return true;
		}

		private void NewAccount_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			if (Core.Workbench.WorkbenchForm.Instance.IsHelpFileENorJA)
			{
				Help.ShowHelp(new Form(), Core.Workbench.WorkbenchForm.Instance.HelpFilePath,
				              HelpNavigator.Topic, Core.Workbench.HelpTopicTitles.GetNewTopicTitle(GetType().Name));
			}
			else
			{
				Help.ShowHelp(new Form(), Core.Workbench.WorkbenchForm.Instance.HelpFilePath,
				              HelpNavigator.Topic, Core.Workbench.HelpTopicTitles.GetOldTopicTitle(GetType().Name));
			}
		}

		private void cbRefresh_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!Account.Applications.AccountInfo.AccountInfo.WasNotifiedAboutRefresh && !cbRefresh.Checked)
			{
				Account.Applications.AccountInfo.AccountInfo.WasNotifiedAboutRefresh = true;
				Account.Applications.AccountInfo.AccountInfo.RefreshFromDevice = !(System.Windows.Forms.MessageBox.Show(
					LocalizeManager.GetLocalized("dont_refresh_counters_confirmation"), this.Text,
					MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK);
				cbRefresh.Checked = Account.Applications.AccountInfo.AccountInfo.RefreshFromDevice;
			}
			else
				Account.Applications.AccountInfo.AccountInfo.RefreshFromDevice = cbRefresh.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewAccount));
			this.lblAccID = new System.Windows.Forms.Label();
			this.lblAccName = new System.Windows.Forms.Label();
			this.lblAccSubName = new System.Windows.Forms.Label();
			this.tbAccID = new System.Windows.Forms.TextBox();
			this.tbAccName = new System.Windows.Forms.TextBox();
			this.tbAccSubName = new System.Windows.Forms.TextBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.lblHeader = new System.Windows.Forms.Label();
			this.listViewDevices = new System.Windows.Forms.ListView();
			this.columnHeaderDisplayName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderIpAddress = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderHostName = new System.Windows.Forms.ColumnHeader();
			this.cbRefresh = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lblAccID
			// 
			resources.ApplyResources(this.lblAccID, "lblAccID");
			this.lblAccID.Name = "lblAccID";
			// 
			// lblAccName
			// 
			resources.ApplyResources(this.lblAccName, "lblAccName");
			this.lblAccName.Name = "lblAccName";
			// 
			// lblAccSubName
			// 
			resources.ApplyResources(this.lblAccSubName, "lblAccSubName");
			this.lblAccSubName.Name = "lblAccSubName";
			// 
			// tbAccID
			// 
			resources.ApplyResources(this.tbAccID, "tbAccID");
			this.tbAccID.Name = "tbAccID";
			// 
			// tbAccName
			// 
			resources.ApplyResources(this.tbAccName, "tbAccName");
			this.tbAccName.Name = "tbAccName";
			// 
			// tbAccSubName
			// 
			resources.ApplyResources(this.tbAccSubName, "tbAccSubName");
			this.tbAccSubName.Name = "tbAccSubName";
			// 
			// btOK
			// 
			resources.ApplyResources(this.btOK, "btOK");
			this.btOK.Name = "btOK";
			this.btOK.UseVisualStyleBackColor = true;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btCancel
			// 
			resources.ApplyResources(this.btCancel, "btCancel");
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Name = "btCancel";
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// lblHeader
			// 
			resources.ApplyResources(this.lblHeader, "lblHeader");
			this.lblHeader.Name = "lblHeader";
			// 
			// listViewDevices
			// 
			resources.ApplyResources(this.listViewDevices, "listViewDevices");
			this.listViewDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderDisplayName,
				this.columnHeaderIpAddress,
				this.columnHeaderHostName});
			this.listViewDevices.FullRowSelect = true;
			this.listViewDevices.Name = "listViewDevices";
			this.listViewDevices.UseCompatibleStateImageBehavior = false;
			this.listViewDevices.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderDisplayName
			// 
			resources.ApplyResources(this.columnHeaderDisplayName, "columnHeaderDisplayName");
			// 
			// columnHeaderIpAddress
			// 
			resources.ApplyResources(this.columnHeaderIpAddress, "columnHeaderIpAddress");
			// 
			// columnHeaderHostName
			// 
			resources.ApplyResources(this.columnHeaderHostName, "columnHeaderHostName");
			// 
			// cbRefresh
			// 
			resources.ApplyResources(this.cbRefresh, "cbRefresh");
			this.cbRefresh.Checked = true;
			this.cbRefresh.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbRefresh.Name = "cbRefresh";
			this.cbRefresh.UseVisualStyleBackColor = true;
			this.cbRefresh.CheckedChanged += new System.EventHandler(this.cbRefresh_CheckedChanged);
			// 
			// NewAccount
			// 
			this.AcceptButton = this.btOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.btCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.cbRefresh);
			this.Controls.Add(this.listViewDevices);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.tbAccSubName);
			this.Controls.Add(this.tbAccName);
			this.Controls.Add(this.tbAccID);
			this.Controls.Add(this.lblAccSubName);
			this.Controls.Add(this.lblAccName);
			this.Controls.Add(this.lblAccID);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewAccount";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.NewAccount_HelpRequested);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
