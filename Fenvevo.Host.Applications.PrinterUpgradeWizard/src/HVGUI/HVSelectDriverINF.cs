/*
 * Runs one wizard step in which the user attaches INF files to the printer drivers of each host in
 * parameters.HostPropertyList, and shows them in a tree of host, driver, bit-type label and path.
 * Load builds the tree with DisplayTree, and CheckDriverFiles then sets whether Next is enabled.
 * Have Disk lets the user pick a file and tests it against every driver through puc; paths it
 * accepts are written back into parameters and copied into the tree. Next starts a worker thread
 * that finds the first driver still missing a required path and posts AllowProceed to the parent
 * form's NextClickExecuted. lbMsg works as a busy flag: while it is visible, its VisibleChanged
 * handler disables Next and Have Disk.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Fenvevo.Host.HostController;
using Fenvevo.Core.Workbench;
using System.Resources;
using System.Threading;
using log4net;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.HVGUI
{
  internal partial class HVSelectDriverINF : PrinterUpgradeControl
  {

    /// <summary>
    /// Control collection of the parent form, looked up by name to reach "buttonNext". Load sets
    /// it, and so does the Have Disk handler, but only when ParentForm is not null.
    /// CheckDriverFiles reads it, so it must be set before that method runs.
    /// </summary>
    Control.ControlCollection ctrl;

    /// <summary>
    /// InitializeComponent has to run first so that the tree, button and label exist before any
    /// handler can use them. Next is handled asynchronously through buttonNext_Click, and Back goes
    /// to an empty handler.
    /// </summary>
    public HVSelectDriverINF()
    {
      InitializeComponent();
      // Hook up NextClick, BackClick event handlers
      NextClick += new EventHandler<NextClickEventArgs>(buttonNext_Click);
      BackClick += new EventHandler<EventArgs>(buttonBack_Click);

    }


    private void buttonBack_Click(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Runs on the UI thread after buttonNextExecute posts it with BeginInvoke. It casts ParentForm
    /// to the dialog type that matches parameters.SourceType and passes this control and the args,
    /// whose AllowProceed carries the result of the check. Any other SourceType is ignored.
    /// </summary>
    private void buttonNextClickExecuted(object sender, NextClickEventArgs e)
    {


      if (parameters.SourceType == SourceType.DeviceView)
      {
        ((FromDeviceView.BaseDeviceViewUpgrade)ParentForm).NextClickExecuted(this, e);
      }
      if (parameters.SourceType == SourceType.HostView)
      {
        ((BaseHostUpgradeDlg)ParentForm).NextClickExecuted(this, e);
      }
    }
    /// <summary>
    /// HideLabel and AddLabel wrap the label methods below so the Next worker thread can run them
    /// on the UI thread through Invoke.
    /// </summary>
    public delegate void HideLabel();
    public delegate void AddLabel();
    /// <summary>
    /// Used with BeginInvoke to queue buttonNextClickExecuted on the UI thread without making the
    /// worker wait for the parent form.
    /// </summary>
    private delegate void NextClickExecutedDelegate(object sender, NextClickEventArgs args);
    /// <summary>
    /// Hiding the label fires lbMsg_VisibleChanged, which enables Next and Have Disk again. It must
    /// run on the UI thread.
    /// </summary>
    public void HideLabelToUI()
    {
      lbMsg.Visible = false;
    }
    /// <summary>
    /// Showing the label fires lbMsg_VisibleChanged, which disables Next and Have Disk while the
    /// check runs.
    /// </summary>
    public void AddLabelToUI()
    {
      lbMsg.Visible = true;
      lbMsg.Show();
    }
     /// <summary>
     /// log4net logger that both catch blocks of buttonNextExecute, FindNode and the Have Disk
     /// handler write debug lines to.
     /// </summary>
     private ILog logger = LogManager.GetLogger("fenvevo.log");
    // hook into Next button
    private void buttonNextExecute()
    {

      // Runs on the worker thread started by buttonNext_Click, so every UI change goes through
      // Invoke or BeginInvoke. It scans hosts in list order and drivers within each host. A driver
      // that needs a 32-bit or 64-bit INF but has no path stops the scan and is reported with
      // AllowProceed false. If no path is missing, AllowProceed is true.
      try
      {
        // Invoke blocks the worker until the label is shown, so Next and Have Disk are disabled
        // before the scan starts.
        this.Invoke(new AddLabel(AddLabelToUI));
        for (int i = 0; i < parameters.HostPropertyList.Count; i++)
        {
          for (int j = 0; j < parameters.HostPropertyList[i].Printer_DriverParam.Count; j++)
          {
            if (parameters.HostPropertyList[i].Printer_DriverParam[j].Is32BitDriverPresent)
            {

              // A null path and an empty path both count as missing.
              if (parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath == null || parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath == "")
              {
                // The label is hidden before the message box so the buttons are usable again once
                // the user closes it.
                lbMsg.Invoke(new HideLabel(HideLabelToUI));
                if (parameters.SourceType == SourceType.DeviceView)
                {
                  Form parentForm = (FromDeviceView.BaseDeviceViewUpgrade)this.ParentForm;
                
                // Invoke runs the block on the UI thread and waits for it, so the captured i and j
                // still point at the missing driver. The parent form is disabled while the message
                // box is open and enabled again after it closes.
                this.Invoke((MethodInvoker)delegate
                {
                parentForm.Enabled = false;
                // The format string gets the driver name and the localized 32-bit label. For
                // example, host 0 with driver 1 missing its 32-bit path produces a message naming
                // Printer_DriverParam[1] of host 0.
                string st = string.Format(StringResource.StringResources.select_inffile_fo_all_drivers, parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName, StringResource.StringResources.inffile_32bit);
                // Right-to-left UI cultures get right-aligned, RTL-reading message boxes. The
                // worker copied the UI thread's culture at start, so this check follows the UI.
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
                {
                    MessageBox.Show(parentForm, st, WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(parentForm, st, WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                parentForm.Enabled = true;
                });

                  // The result is posted only when the parent form has a NextClickExecuted set.
                  // BeginInvoke does not wait, so the worker reaches the return right away.
                  if (((FromDeviceView.BaseDeviceViewUpgrade)ParentForm).NextClickExecuted != null)
                  {
                    NextClickEventArgs args = new NextClickEventArgs();
                    args.AllowProceed = false;
                    NextClickExecutedDelegate d = new NextClickExecutedDelegate(buttonNextClickExecuted);
                    this.BeginInvoke(d, this, args);

                  }

                }
                if (parameters.SourceType == SourceType.HostView)
                {
                  Form parentForm = (BaseHostUpgradeDlg)this.ParentForm;
                 
                  this.Invoke((MethodInvoker)delegate
                  {
                  parentForm.Enabled = false;
                string st = string.Format(StringResource.StringResources.select_inffile_fo_all_drivers, parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName, StringResource.StringResources.inffile_32bit);
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
                {
                    MessageBox.Show(parentForm, st, WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(parentForm, st, WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                parentForm.Enabled = true;
                });

                  if (((BaseHostUpgradeDlg)ParentForm).NextClickExecuted != null)
                  {
                    NextClickEventArgs args = new NextClickEventArgs();
                    args.AllowProceed = false;
                    NextClickExecutedDelegate d = new NextClickExecutedDelegate(buttonNextClickExecuted);
                    this.BeginInvoke(d, this, args);

                  }

                  // Gives focus back to the host-view dialog after its message box has closed.
                  this.Invoke((MethodInvoker)delegate { parentForm.Focus(); });
                }
                // Only the first missing driver is reported. Later drivers are not checked on this
                // click.
                return;
              }
            }
            // The same check for the 64-bit path. It runs even when the 32-bit path of the same
            // driver was present.
            if (parameters.HostPropertyList[i].Printer_DriverParam[j].Is64BitDriverPresent)
            {

              if (parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64 == null || parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64 == "")
              {
                lbMsg.Invoke(new HideLabel(HideLabelToUI));
                if (parameters.SourceType == SourceType.DeviceView)
                {
                  Form parentForm = (FromDeviceView.BaseDeviceViewUpgrade)this.ParentForm;
                
                  this.Invoke((MethodInvoker)delegate
                  {
                  parentForm.Enabled = false;
                                    // Same message as the 32-bit case, but it names the localized
                                    // 64-bit label.
                                    string st = string.Format(StringResource.StringResources.select_inffile_fo_all_drivers, parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName, StringResource.StringResources.inffile_64bit);
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
                {
                    MessageBox.Show(parentForm, st, WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(parentForm, st, WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                
                  parentForm.Enabled = true;
                  });
                  if (((FromDeviceView.BaseDeviceViewUpgrade)ParentForm).NextClickExecuted != null)
                  {
                    NextClickEventArgs args = new NextClickEventArgs();
                    args.AllowProceed = false;
                    NextClickExecutedDelegate d = new NextClickExecutedDelegate(buttonNextClickExecuted);
                    this.BeginInvoke(d, this, args);

                  }

                }

                if (parameters.SourceType == SourceType.HostView)
                {
                  Form parentForm = (BaseHostUpgradeDlg)this.ParentForm;
                
                this.Invoke((MethodInvoker)delegate
                {
                parentForm.Enabled = false;
                string st = string.Format(StringResource.StringResources.select_inffile_fo_all_drivers, parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName, StringResource.StringResources.inffile_64bit);
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
                {
                    MessageBox.Show(parentForm, st, WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(parentForm, st, WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                
                parentForm.Enabled = true;
                });
                  if (((BaseHostUpgradeDlg)ParentForm).NextClickExecuted != null)
                  {
                    NextClickEventArgs args = new NextClickEventArgs();
                    args.AllowProceed = false;
                    NextClickExecutedDelegate d = new NextClickExecutedDelegate(buttonNextClickExecuted);
                    this.BeginInvoke(d, this, args);

                  }


                }
                // The scan stops after the first missing 64-bit path.
                return;
              }
            }
          }
        }

        //when no inf files missing
        lbMsg.Invoke(new HideLabel(HideLabelToUI));
        // Reached only when every required 32-bit and 64-bit path is non-empty, so the parent form
        // is told it may proceed.
        if (parameters.SourceType == SourceType.DeviceView)
        {
          if (((FromDeviceView.BaseDeviceViewUpgrade)ParentForm).NextClickExecuted != null)
          {
            NextClickEventArgs args = new NextClickEventArgs();
            args.AllowProceed = true;
            NextClickExecutedDelegate d = new NextClickExecutedDelegate(buttonNextClickExecuted);
            this.BeginInvoke(d, this, args);
          }
        }
        if (parameters.SourceType == SourceType.HostView)
        {
          if (((BaseHostUpgradeDlg)ParentForm).NextClickExecuted != null)
          {
            NextClickEventArgs args = new NextClickEventArgs();
            args.AllowProceed = true;
            NextClickExecutedDelegate d = new NextClickExecutedDelegate(buttonNextClickExecuted);
            this.BeginInvoke(d, this, args);
          }
        }
      }
      catch (NullReferenceException ex)
      {
          // Exceptions here are logged at debug level and not rethrown, and the worker thread then
          // ends.
          logger.Debug("HM priterupgrade from host view inf file selection exception" + ex.Message);
      }
      catch (Exception e)
      {
          logger.Debug("HM priterupgrade from host view inf file selection exception2" + e.Message);
      }

    }
    private void buttonNext_Click(object sender, NextClickEventArgs e)
    {
      // The new thread copies the UI thread's culture and UI culture, so resource strings and the
      // right-to-left check on the worker match what the UI shows.
      new Thread(new System.Threading.ThreadStart(buttonNextExecute)) { CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture, CurrentCulture = Thread.CurrentThread.CurrentCulture }.Start();

    }

    /// <summary>
    /// Both step properties return fixed types. No state of this control changes which step is
    /// named next or previous.
    /// </summary>
    public override Type NextStepType
    {
      get
      {
        return typeof(UpgradeConfirmSetting);
      }
    }
    public override Type PrevStepType
    {
      get
      {
        return typeof(SelectRemotePrinterDriver);
      }
    }
    /// <summary>
    /// Used by Load to call DisplayTree through Invoke.
    /// </summary>
    public delegate void InvokeProgressDelegate();
    /// <summary>
    /// Tree shape: host name, then "DriverName[version]", then a 32-bit or 64-bit label, then the
    /// file path under it. Hosts with a null or empty driver list get no node. The Have Disk
    /// handler counts only hosts with drivers to find each host's tree node.
    /// </summary>
    public void DisplayTree()
    {

      for (int i = 0; i < parameters.HostPropertyList.Count; i++)
      {


        // Hosts with a null or empty driver list are skipped, so tree node positions can differ
        // from HostPropertyList positions.
        if (parameters.HostPropertyList[i].Printer_DriverParam == null || parameters.HostPropertyList[i].Printer_DriverParam.Count == 0)
        { }
        else
        {
          TreeNode hostnode = new TreeNode(parameters.HostPropertyList[i].HostName);
          treeView_driverlist.Nodes.Add(hostnode);
          for (int j = 0; j < parameters.HostPropertyList[i].Printer_DriverParam.Count; j++)
          {

            // The driver node text is the name followed by the version in brackets. FindNode
            // splits on "[" to get the name back, so for "Drv[2.1]" the match is against "Drv".
            TreeNode drivernode = new TreeNode(parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName + "[" + parameters.HostPropertyList[i].Printer_DriverParam[j].Driver_Version + "]");
            hostnode.Nodes.Add(drivernode);
            // Only a null path leaves out the bit-type node. An empty string still gets a bit-type
            // node with an empty path child under it.
            if (parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath != null)
            {
              TreeNode bit_type = new TreeNode(StringResource.StringResources.x_thirtytwo_bit);
              drivernode.Nodes.Add(bit_type);
              TreeNode path_node = new TreeNode(parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath);
              bit_type.Nodes.Add(path_node);
            }
            if (parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64 != null)
            {
              TreeNode bit_type = new TreeNode(StringResource.StringResources.x_sixtyfour_bit);
              drivernode.Nodes.Add(bit_type);
              TreeNode path_node = new TreeNode(parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64);
              bit_type.Nodes.Add(path_node);
            }
          }
        }
      }
    }
    /// <summary>
    /// Builds the tree, then sets the state of Next and moves focus. The order matters because
    /// hiding lbMsg enables Next through its VisibleChanged handler.
    /// </summary>
    private void SelectDriverINF_Load(object sender, EventArgs e)
    {
      try
      {
        // Visible true disables the buttons while the tree is built. Setting it false again, here
        // or in the catch, enables them again.
        lbMsg.Visible = true;
        // Load runs on the UI thread, so this Invoke calls DisplayTree at once and waits for it.
        this.Invoke(new InvokeProgressDelegate(DisplayTree));
        treeView_driverlist.ExpandAll();
      }
      catch (Exception)
      {
        lbMsg.Visible = false;
      }
      lbMsg.Visible = false;

      // Without a parent form, ctrl is never set and neither CheckDriverFiles nor the focus change
      // runs.
      if (this.ParentForm != null)
      {          
        ctrl = this.ParentForm.Controls;
        // This runs after lbMsg is hidden so it can disable Next again if any required path is
        // still missing.
        CheckDriverFiles();
        // Focus goes to Next when it is usable and to Have Disk otherwise.
        if(ctrl["buttonNext"].Enabled)
           ctrl["buttonNext"].Select();  
       else
          button_havedisk.Select();  
      }

    }

    /// <summary>
    /// Updates the tree for host x and driver y of HostPropertyList. It writes path under the child
    /// labelled bittype, adding that label and the path node when they are missing. Host and driver
    /// are matched by node text rather than by position.
    /// </summary>
    public void FindNode(string path, string bittype, int x, int y)
     {
     logger.Debug("PrinterUpgrade HV INF file selecteion findnode  " + path + " " + bittype +"  "+x.ToString()+"  "+y.ToString());
      for (int i = 0; i < treeView_driverlist.Nodes.Count; i++)
      {
        if (treeView_driverlist.Nodes[i].Text == parameters.HostPropertyList[x].HostName)
        {
          for (int j = 0; j < treeView_driverlist.Nodes[i].Nodes.Count; j++)
          {
            // Takes the text before "[" as the driver name, matching the "Name[version]" format
            // that DisplayTree builds.
            string[] Array = treeView_driverlist.Nodes[i].Nodes[j].Text.Split(new string[] { "[" }, StringSplitOptions.None);
            Array[0] = Array[0].Trim();
            if (Array[0] == parameters.HostPropertyList[x].Printer_DriverParam[y].DriverName)
            {
              // A driver node with no children gets the bittype label first, so the loop below
              // finds it and adds the path under it.
              if (treeView_driverlist.Nodes[i].Nodes[j].Nodes.Count == 0)
              {
                treeView_driverlist.Nodes[i].Nodes[j].Nodes.Add(bittype);
              }

              for (int k = 0; k < treeView_driverlist.Nodes[i].Nodes[j].Nodes.Count; k++)
              {
                // When the label already has a path child, only the first child's text is
                // replaced, so the node keeps one path.
                if (treeView_driverlist.Nodes[i].Nodes[j].Nodes[k].Text == bittype)
                {
                  if (treeView_driverlist.Nodes[i].Nodes[j].Nodes[k].Nodes.Count != 0)
                  {
                    treeView_driverlist.Nodes[i].Nodes[j].Nodes[k].Nodes[0].Text = path;
                  }
                  else
                  {
                    treeView_driverlist.Nodes[i].Nodes[j].Nodes[k].Nodes.Add(path);
                  }
                }
                else
                {
                  // Worked case: the driver node holds only a 32-bit label and bittype is 64-bit.
                  // At k=0 a 64-bit label and path are added as Nodes[1], and Count becomes 2. At
                  // k=1 that label matches, and its existing child's text is set to path again.
                  if (treeView_driverlist.Nodes[i].Nodes[j].Nodes.Count == 1)
                  {
                    treeView_driverlist.Nodes[i].Nodes[j].Nodes.Add(bittype);
                    treeView_driverlist.Nodes[i].Nodes[j].Nodes[1].Nodes.Add(path);

                  }
                }
              }
            }
          }
        }
      }

    }
    /// <summary>
    /// Lets the user pick a file with HaveDiskDlg, then tests it against every driver of every
    /// host. Where puc.checkForDriver returns true, it stores the path as that driver's 32-bit or
    /// 64-bit INF and copies it into the tree. If no driver accepts the file, it shows a warning.
    /// </summary>
    private void button_havedisk_Click(object sender, EventArgs e)
    {
      // Disables Next and Have Disk through lbMsg_VisibleChanged while the dialog and the checks
      // run.
      lbMsg.Visible = true;
      bool IsInfSelected = false;
         try
      {
        HaveDiskDlg Haved = new HaveDiskDlg();
        if (Haved.ShowDialog() == DialogResult.OK)
        {
          bool bit32_selected = false, bit64_selected = false;
          bool selected32bit = false;
          bool check_version = false;
          bool check_driverpresent32 = false;
          bool check_driverpresent64 = false;
          HostController.HostController.EEnvironment print_env;
          // Hosts with no drivers have no tree node, so the tree index is counted separately.
          int treeIndex = -1;
          // A host counts toward treeIndex only when it has drivers, as in DisplayTree, so
          // Nodes[treeIndex] is that host's node.
          for (int i = 0; i < parameters.HostPropertyList.Count; i++)
          {
            if (parameters.HostPropertyList[i].Printer_DriverParam.Count > 0)
              treeIndex++;
            for (int j = 0; j < parameters.HostPropertyList[i].Printer_DriverParam.Count; j++)
            {
              string str32 = "", str64= "";
              bool lower_version32 = false, lower_version64 = false;
              // The flags set here add up over all drivers and hosts and are used after the loop
              // to pick a warning.
              if (parameters.HostPropertyList[i].Printer_DriverParam[j].Is32BitDriverPresent == true)
              {
                  check_driverpresent32 = true;
                // The file's environment is detected separately for each driver that needs a
                // 32-bit INF, and bit32_selected or bit64_selected is set when its text equals a
                // localized bit label.
                print_env = puc.checkDriverType(Haved.FilePath);
              if (print_env.ToString() == StringResource.StringResources.x_sixtyfour_bit)
              {
                  bit64_selected = true;
              }
              if (print_env.ToString() == StringResource.StringResources.x_thirtytwo_bit)
              {
                  bit32_selected = true;
              }
              // The version string from puc.checkVersion is turned into an int array by
              // parseAndconvert, then passed to checkForDriver along with the host index,
              // environment, driver name, parameters and file path.
              str32 = puc.checkVersion(Haved.FilePath, parameters.HostPropertyList[i].HostName);
              // For the eOTHER category, Driver_Bit_Type is "none"; for others it takes
              // the architecture. When a driver needs both, the 64-bit block runs second and its
              // value is kept.
              if(parameters.HostPropertyList[i].Printer_DriverParam[j].DriverCategory==HostController.HostController.EDriverCategory.eOTHER)
              {
                  parameters.HostPropertyList[i].Printer_DriverParam[j].Driver_Bit_Type = "none";
              }
              else
              {
                  parameters.HostPropertyList[i].Printer_DriverParam[j].Driver_Bit_Type = StringResource.StringResources.x_thirtytwo_bit;
              }
             int[] arr32 = puc.parseAndconvert(str32);
             lower_version32 = puc.checkForDriver(i, print_env,  parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName, arr32, parameters,Haved.FilePath);
             logger.Debug("HM priterupgrade from host view inf file selection ---- 32 check driver called "+i.ToString()+j.ToString());
              }
              // The same steps for a driver that needs a 64-bit INF. For a driver that needs both,
              // the file is tested once per architecture.
              if (parameters.HostPropertyList[i].Printer_DriverParam[j].Is64BitDriverPresent == true)
              {
                  check_driverpresent64 = true;
                print_env = puc.checkDriverType(Haved.FilePath);
              if (print_env.ToString() == StringResource.StringResources.x_thirtytwo_bit)
              {
                  bit32_selected = true;
              }
              if (print_env.ToString() == StringResource.StringResources.x_sixtyfour_bit)
              {
                  bit64_selected = true;
              }
              str64 = puc.checkVersion(Haved.FilePath, parameters.HostPropertyList[i].HostName);
              if (parameters.HostPropertyList[i].Printer_DriverParam[j].DriverCategory == HostController.HostController.EDriverCategory.eOTHER)
              {
                  parameters.HostPropertyList[i].Printer_DriverParam[j].Driver_Bit_Type = "none" ;
              }
              else
              {
                  parameters.HostPropertyList[i].Printer_DriverParam[j].Driver_Bit_Type = StringResource.StringResources.x_sixtyfour_bit;
              }
              int[] arr64 = puc.parseAndconvert(str64);
              lower_version64 = puc.checkForDriver(i, print_env, parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName, arr64, parameters, Haved.FilePath);
                  logger.Debug("HM priterupgrade from host view inf file selection---- 64 check driver called " + i.ToString() + j.ToString());
              }
              // A true result from checkForDriver is the only thing that stores the chosen file as
              // the driver's path.
              if (lower_version32 == true)
              {
                parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath = Haved.FilePath;
              }
              if (lower_version64 == true)
              {
                parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64 = Haved.FilePath;
              }

              selected32bit = false;

              if (parameters.HostPropertyList[i].Printer_DriverParam[j].Is32BitDriverPresent == true)
              {
                if (parameters.HostPropertyList[i].Printer_DriverParam[j].Is64BitDriverPresent == true)
                {
                  if (lower_version32 == false && lower_version64 == false)
                  {
                    selected32bit = false;
                  }
                }
                else
                {
                  if (lower_version32 == false)
                  {
                    selected32bit = false;
                  }
                }
              }
              else
              {
                if (lower_version64 == false)
                {
                  selected32bit = false;
                }
              }



              // The tree branches below follow which architectures the driver needs. Each stored
              // path is copied into the tree, and IsInfSelected is set when any driver accepted
              // the file.
              if (parameters.HostPropertyList[i].Printer_DriverParam[j].Is32BitDriverPresent == true)
              {
                if (parameters.HostPropertyList[i].Printer_DriverParam[j].Is64BitDriverPresent == true)
                {
                  {
                      logger.Debug("PrinterUpgrade HV INF file selecteion place 1 both are prsent");
                    if (lower_version32 == true)
                    {


                        // Tree nodes are reached as Nodes[treeIndex].Nodes[j], so the tree must keep the
                        // host and driver order of HostPropertyList. A driver node with no
                        // children gets both labels here, 32-bit first, so the path lands under
                        // index 0.
                        if (treeView_driverlist.Nodes[treeIndex].Nodes[j].Nodes.Count == 0)
                      {
                          logger.Debug("PrinterUpgrade HV INF file selecteion place 4 32 present=--count 0");
                        treeView_driverlist.Nodes[treeIndex].Nodes[j].Nodes.Add(StringResource.StringResources.x_thirtytwo_bit);
                        treeView_driverlist.Nodes[treeIndex].Nodes[j].Nodes.Add(StringResource.StringResources.x_sixtyfour_bit);
                        treeView_driverlist.Nodes[treeIndex].Nodes[j].Nodes[0].Nodes.Add(parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath);


                      }
                      else
                      {
                          logger.Debug("PrinterUpgrade HV INF file selecteion place 3 32 present");
                        FindNode(parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath, StringResource.StringResources.x_thirtytwo_bit, i, j);
                      }
                      treeView_driverlist.ExpandAll();


                      selected32bit = true;
                      IsInfSelected = true;


                    }
                    // When 32-bit was accepted just before, the node already has children, so
                    // FindNode is used. Worked case: both labels exist with the path under 32-bit.
                    // FindNode with the 64-bit label skips k=0 because Count is 2, then adds the
                    // path under the 64-bit label at k=1.
                    if (lower_version64 == true)
                    {

                      if (treeView_driverlist.Nodes[treeIndex].Nodes[j].Nodes.Count == 0)
                      {
                          logger.Debug("PrinterUpgrade HV INF file selecteion place 2 64 present--c0unt 0");
                        treeView_driverlist.Nodes[treeIndex].Nodes[j].Nodes.Add(StringResource.StringResources.x_sixtyfour_bit);
                        treeView_driverlist.Nodes[treeIndex].Nodes[j].Nodes.Add(StringResource.StringResources.x_thirtytwo_bit);
                        treeView_driverlist.Nodes[treeIndex].Nodes[j].Nodes[0].Nodes.Add(parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64);


                      }
                      else
                      {
                          logger.Debug("PrinterUpgrade HV INF file selecteion place 5 64 present");
                        FindNode(parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64, StringResource.StringResources.x_sixtyfour_bit, i, j);
                      }
                      treeView_driverlist.ExpandAll();


                      selected32bit = true;
                      IsInfSelected = true;


                    }
                  }
                }
                else
                {
                  // The driver needs only a 32-bit INF, so at most one label is added.
                  if (lower_version32 == true)
                  {

                    if (treeView_driverlist.Nodes[treeIndex].Nodes[j].Nodes.Count == 0)
                    {
                      treeView_driverlist.Nodes[treeIndex].Nodes[j].Nodes.Add(StringResource.StringResources.x_thirtytwo_bit);
                      treeView_driverlist.Nodes[treeIndex].Nodes[j].Nodes[0].Nodes.Add(parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath);


                    }
                    else
                    {
                      FindNode(parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath, StringResource.StringResources.x_thirtytwo_bit, i, j);
                    }
                    treeView_driverlist.ExpandAll();


                    selected32bit = true;
                    IsInfSelected = true;


                  }
                }
              }
              else
              {
                // The driver needs only a 64-bit INF, and the label goes at index 0 of an empty
                // driver node.
                if (lower_version64 == true)
                {

                  if (treeView_driverlist.Nodes[treeIndex].Nodes[j].Nodes.Count == 0)
                  {

                    treeView_driverlist.Nodes[treeIndex].Nodes[j].Nodes.Add(StringResource.StringResources.x_sixtyfour_bit);
                    treeView_driverlist.Nodes[treeIndex].Nodes[j].Nodes[0].Nodes.Add(parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64);


                  }
                  else
                  {

                    FindNode(parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64, StringResource.StringResources.x_sixtyfour_bit, i, j);
                  }
                  treeView_driverlist.ExpandAll();


                  selected32bit = true;
                  IsInfSelected = true;

                }

              }
              if (selected32bit == false && treeView_driverlist.Nodes[treeIndex].Nodes[j].Text.Contains(StringResource.StringResources.inf_selected))
                  {
                      bool dummy = parameters.HostPropertyList[i].Printer_DriverParam[j].IsDriverSupported;
 
                  }
            }
          }
          // Runs only when no driver accepted the file. If only 64-bit drivers were checked and
          // the file was never detected as 64-bit, the 64-bit warning shows. The same rule with
          // 32-bit picks the 32-bit warning. Any other case, such as a mix of 32-bit and 64-bit
          // drivers, gets the stop message.
          if (IsInfSelected == false)
          {
            if (check_driverpresent64 == true && bit64_selected != true && check_driverpresent32 != true)
                {
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
                {
                    MessageBox.Show(StringResource.StringResources.warning_msg1 + StringResource.StringResources.sixtyfour, StringResource.StringResources.driver_upgrade_msg_title, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(StringResource.StringResources.warning_msg1 + StringResource.StringResources.sixtyfour, StringResource.StringResources.driver_upgrade_msg_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                }
            else if (check_driverpresent32 == true && bit32_selected != true && check_driverpresent64 != true)
            {
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
                {
                    MessageBox.Show(StringResource.StringResources.warning_msg1 + StringResource.StringResources.thirtytwo, StringResource.StringResources.driver_upgrade_msg_title, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(StringResource.StringResources.warning_msg1 + StringResource.StringResources.thirtytwo, StringResource.StringResources.driver_upgrade_msg_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // Also covers the case where the file matched the needed architecture but
                // checkForDriver returned false for every driver.
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
                {
                    MessageBox.Show(StringResource.StringResources.inf_lowerversion_compared_prev_file, StringResource.StringResources.driver_upgrade_msg_title, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(StringResource.StringResources.inf_lowerversion_compared_prev_file, StringResource.StringResources.driver_upgrade_msg_title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
         
          }
          


        }
        else
        {
          // Cancelling the dialog hides the label, which enables both buttons again, and skips the
          // checks.
          lbMsg.Visible = false;
          return;
        }
      }
      catch (Exception)
      { }
     // Hiding the label enables Next and Have Disk, so CheckDriverFiles has to run afterwards to
     // disable Next again if paths are still missing.
     lbMsg.Visible = false;

     // This call uses ctrl as it was last set. The block below sets ctrl again from the current
     // parent form and runs the check again before moving focus.
     CheckDriverFiles();


     
      if (this.ParentForm != null)
      {
          ctrl = this.ParentForm.Controls;
          CheckDriverFiles();
          if (ctrl["buttonNext"].Enabled)
          {
              ctrl["buttonNext"].Select();
          }
          else
          {
              button_havedisk.Select();
          }
      }
    }

    /// <summary>
    /// Ties both buttons to the label: visible disables Next and Have Disk, and hidden enables
    /// both. Any code that hides the label therefore enables Next, and callers rely on
    /// CheckDriverFiles afterwards. ParentForm has to be set when the visibility changes.
    /// </summary>
    private void lbMsg_VisibleChanged(object sender, EventArgs e)
    {
      Control.ControlCollection ctrl = this.ParentForm.Controls;
      if (lbMsg.Visible == true)
      {
        ctrl["buttonNext"].Enabled = false;
        button_havedisk.Enabled = false;
      }
      else
      {
        ctrl["buttonNext"].Enabled = true;
        button_havedisk.Enabled = true;
      }

    }

    /// <summary>
    /// Uses the same scan as buttonNextExecute, but without a worker thread or messages. The first
    /// driver missing a required 32-bit or 64-bit path disables Next and stops the scan. If none is
    /// missing, Next is enabled. For example, a driver with Is64BitDriverPresent and Inf_Filepath64
    /// set to "" disables Next. It needs ctrl to be set first.
    /// </summary>
    private void CheckDriverFiles()
    {
      for (int i = 0; i < parameters.HostPropertyList.Count; i++)
      {
        for (int j = 0; j < parameters.HostPropertyList[i].Printer_DriverParam.Count; j++)
        {
          if (parameters.HostPropertyList[i].Printer_DriverParam[j].Is32BitDriverPresent)
          {
            if (parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath == null || parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath == "")
            {
              // Next is disabled only when the parent form's NextClickExecuted is set, for the
              // dialog type that matches SourceType.
              if (parameters.SourceType == SourceType.DeviceView && ((FromDeviceView.BaseDeviceViewUpgrade)ParentForm).NextClickExecuted != null)
                ctrl["buttonNext"].Enabled = false;
              if (parameters.SourceType == SourceType.HostView && ((BaseHostUpgradeDlg)ParentForm).NextClickExecuted != null)
                ctrl["buttonNext"].Enabled = false;

              return;
            }
          }
          if (parameters.HostPropertyList[i].Printer_DriverParam[j].Is64BitDriverPresent)
          {
            if (parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64 == null || parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64 == "")
            {
              if (parameters.SourceType == SourceType.DeviceView && ((FromDeviceView.BaseDeviceViewUpgrade)ParentForm).NextClickExecuted != null)
                ctrl["buttonNext"].Enabled = false;
              if (parameters.SourceType == SourceType.HostView && ((BaseHostUpgradeDlg)ParentForm).NextClickExecuted != null)
                ctrl["buttonNext"].Enabled = false;
              return;
            }
          }
        }
      }
      // Every required path is non-empty, so Next is enabled without checking NextClickExecuted.
      ctrl["buttonNext"].Enabled = true;

    }
  }
}
