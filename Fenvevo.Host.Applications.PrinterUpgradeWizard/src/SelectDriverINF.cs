/*
 * Shows a wizard page that collects, for each selected printer driver on each selected host, the
 * INF file to upgrade it with, and checks that selection before the wizard moves on. On load it
 * builds the shared parameters.HostPropertyList from the drivers chosen in HostInfoManager and
 * runs an authorization check in a modal LoadingWindow. A worker thread then reads each host's
 * 32-bit and 64-bit driver lists and draws a driver, host, architecture and INF path tree. Have
 * Disk tests one INF file against every host and driver pair and records the accepted paths in the
 * parameters and in the tree. Next starts a worker that checks RPC support and that every present
 * architecture has an INF path, then reports the outcome through the parent dialog's
 * NextClickExecuted. While lbMsg is visible, Next and Have Disk are disabled.
 */
using Fenvevo.Api.Applications.Framework;
using Fenvevo.Core.Config;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;
using Fenvevo.Host.Applications.HostInfo.ControlViews;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.ConnectionHelper;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.Manager;
using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Host.HostController;
using log4net;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard
{
    using HostController = Fenvevo.Host.HostController.HostController;

    /// <summary>
    /// Works on the inherited parameters object and puc helper. Worker threads read and change
    /// parameters, and they reach controls through Invoke or BeginInvoke, so every control change
    /// runs on the UI thread.
    /// </summary>
    internal class SelectDriverINF : PrinterUpgradeControl
    {
        /// <summary>
        /// InitializeComponent never assigns this, so Dispose finds it null and skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Top-level nodes read "Name(version)" followed by a left-to-right mark, one per distinct
        /// driver and version. Host nodes sit below them, architecture nodes labelled
        /// x_thirtytwo_bit or x_sixtyfour_bit sit below the hosts, and each architecture node holds
        /// one INF path leaf.
        /// </summary>
        private System.Windows.Forms.TreeView treeView_dv_upgrade;
        private System.Windows.Forms.ListView temp_drvlst = new System.Windows.Forms.ListView();
        /// <summary>
        /// Opens HaveDiskDlg. lbMsg_VisibleChanged keeps it disabled while lbMsg is shown.
        /// </summary>
        private System.Windows.Forms.Button button_havedisk;
        /// <summary>
        /// Busy message. Its visibility, not its text, gates the Next and Have Disk buttons through
        /// lbMsg_VisibleChanged.
        /// </summary>
        private System.Windows.Forms.Label lbMsg;
        /// <summary>
        /// Names of the hosts that HostAuthorizationProcess found unauthorized. Their count is
        /// compared with the host count to pick a result code.
        /// </summary>
        private List<string> authcount = new List<string>();
        ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// NextClick and BackClick are base-class events. Next is handled asynchronously, and its
        /// result arrives later through the parent's NextClickExecuted.
        /// </summary>
        public SelectDriverINF()
        {
            InitializeComponent();

            this.NextClick += new EventHandler<NextClickEventArgs>(buttonNext_Click);
            this.BackClick += new EventHandler<EventArgs>(buttonBack_Click);
        }
        /// <summary>
        /// Takes no action. Back is also reported disabled through BackButtonEnable, and
        /// PrevStepType is null.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Parameterless signature that lets HideLabelToUI and AddLabelToUI be passed to Invoke
        /// from a worker thread.
        /// </summary>
        public delegate void AddLabel();

        /// <summary>
        /// Must run on the UI thread. Hiding the label re-enables Next and Have Disk through
        /// lbMsg_VisibleChanged.
        /// </summary>
        public void HideLabelToUI()
        {
            lbMsg.Visible = false;
        }
        /// <summary>
        /// Showing the label disables Next and Have Disk until something hides it again.
        /// </summary>
        public void AddLabelToUI()
        {
            lbMsg.Visible=true;
            lbMsg.Show();
        }


        /// <summary>
        /// Matches buttonNextClickExecuted, so BeginInvoke can pass the sender and the args through
        /// to it.
        /// </summary>
        private delegate void NextClickExecutedDelegate(object sender, NextClickEventArgs args);

        

        /// <summary>
        /// Runs on the thread that buttonNext_Click starts. It walks hosts in list order and, for
        /// each host, its drivers, and stops at the first failure. A host without RPC support shows
        /// an error and closes the wizard. A present architecture with no INF path shows a message
        /// and keeps the page open so the user can pick a file. For example, with hosts A and B
        /// where A fails RPC, B is never checked and AllowProceed false is reported.
        /// </summary>
        private void buttonNextExecute()
        {
            try
            {
                // Invoke blocks until the label is shown, so Next and Have Disk are disabled
                // before any check runs.
                this.Invoke(new AddLabel(this.AddLabelToUI));
                for (int i = 0; i < parameters.HostPropertyList.Count; i++)
                {
                    // One remote query per host. Any exception it throws is handled by the catch
                    // below.
                    if (!puc.IsRPCsupported(parameters.HostPropertyList[i].HostName))
                    {
                        // Captured so that the delegates posted below still reach the same dialog
                        // when they run later.
                        BaseDVUpgradeDlg parentForm = (BaseDVUpgradeDlg)ParentForm;
                        // Invoke is synchronous, so the error has been acknowledged and the parent
                        // disabled before anything is posted.
                        this.Invoke((MethodInvoker)delegate { ShowErrorMessage(); parentForm.Enabled = false; });

                        // The parent's handler is called only when one is attached.
                        // buttonNextClickExecuted itself invokes it without this check.
                        if (((BaseDVUpgradeDlg)ParentForm).NextClickExecuted != null)
                        {
                            NextClickEventArgs args = new NextClickEventArgs();
                            args.AllowProceed = false;
                            NextClickExecutedDelegate method = this.buttonNextClickExecuted;
                            // Messages posted with BeginInvoke run in posting order, so the
                            // handler sees AllowProceed false before the close queued next.
                            this.BeginInvoke(method, this, args);
                        }

                        // Re-enables the parent before closing it, so the dialog is not left
                        // disabled as it goes away.
                        this.BeginInvoke((MethodInvoker)delegate { parentForm.Enabled = true; parentForm.Close(); });
                        return;
                    }

                    // The drivers on this host are checked in their Printer_DriverParam order.
                    for (int j = 0; j < parameters.HostPropertyList[i].Printer_DriverParam.Count; j++)
                    {

                        // BackgroundThread sets these presence flags. A path is demanded only for
                        // an architecture that is present.
                        if (parameters.HostPropertyList[i].Printer_DriverParam[j].Is32BitDriverPresent)
                        {
                            // Inf_Filepath is set only when Have Disk accepts a file for this
                            // pair, so null or empty means no accepted 32-bit INF.
                            if ((parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath == null) ||
                                (parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath == ""))
                            {
                                Form parentForm = (BaseDVUpgradeDlg)ParentForm;
                                // Invoke blocks the worker until the user dismisses the message
                                // box, so the result below is posted only afterwards.
                                this.Invoke((MethodInvoker)delegate
                                {
                                parentForm.Enabled = false;

                                // Fills select_inffile_fo_all_drivers with this driver's name and
                                // the 32-bit wording.
                                string message = string.Format(
                                    StringResources.select_inffile_fo_all_drivers,
                                     parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName,
                                     StringResources.inffile_32bit);

                                // The delegate runs on the UI thread, so this tests the UI
                                // culture. Right-to-left cultures get right-aligned, RTL-reading
                                // message boxes.
                                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                {
                                    System.Windows.Forms.MessageBox.Show(parentForm, message, WorkbenchForm.Instance.ApplicationName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show(parentForm, message, WorkbenchForm.Instance.ApplicationName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }

                                // Unlike the RPC failure, the parent is re-enabled but not closed,
                                // leaving the user on this page.
                                parentForm.Enabled = true;
                                });

                                if (((BaseDVUpgradeDlg)ParentForm).NextClickExecuted != null)
                                {
                                    NextClickEventArgs args = new NextClickEventArgs();
                                    args.AllowProceed = false;
                                    NextClickExecutedDelegate method = this.buttonNextClickExecuted;
                                    this.BeginInvoke(method, this, args);
                                }
                                // Hiding the label re-enables Have Disk so the missing file can be
                                // supplied.
                                this.lbMsg.Invoke(new AddLabel(this.HideLabelToUI));
                                return;

                            }
                        }

                        // Same rule as the 32-bit block, applied to Inf_Filepath64.
                        if (parameters.HostPropertyList[i].Printer_DriverParam[j].Is64BitDriverPresent)
                        {
                            if ((parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64 == null) ||
                                (parameters.HostPropertyList[i].Printer_DriverParam[j].Inf_Filepath64 == ""))
                            {
                                Form parentForm = (BaseDVUpgradeDlg)ParentForm;
                                this.Invoke((MethodInvoker)delegate
                                {
                                parentForm.Enabled = false;

                                string message = string.Format(
                                    StringResources.select_inffile_fo_all_drivers,
                                     parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName,
                                     StringResources.inffile_64bit);

                                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                {
                                    System.Windows.Forms.MessageBox.Show(parentForm, message, WorkbenchForm.Instance.ApplicationName,
                                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1,
                                       MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show(parentForm, message, WorkbenchForm.Instance.ApplicationName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }

                                parentForm.Enabled = true;
                                });

                                if (((BaseDVUpgradeDlg)ParentForm).NextClickExecuted != null)
                                {
                                    NextClickEventArgs args = new NextClickEventArgs();
                                    args.AllowProceed = false;
                                    NextClickExecutedDelegate method = this.buttonNextClickExecuted;
                                    this.BeginInvoke(method, this, args);
                                }
                                this.lbMsg.Invoke(new AddLabel(this.HideLabelToUI));
                                return;
                            }
                        }

                    }
                }
                // Every host and every present architecture passed. The label is hidden before the
                // positive result is reported.
                this.lbMsg.Invoke(new AddLabel(this.HideLabelToUI));
                if (((BaseDVUpgradeDlg)ParentForm).NextClickExecuted != null)
                {
                    NextClickEventArgs args = new NextClickEventArgs();
                    args.AllowProceed =true;
                    NextClickExecutedDelegate method = this.buttonNextClickExecuted;
                    this.BeginInvoke(method, this, args);
                } 
            }
            catch (System.Exception x)
            {
                // Logs the exception message, then ends the wizard as the RPC failure does.
                logger.Debug("HM printerupgrade from host view inf file selection exception"+x.Message);
                // A check that throws ends the wizard as a host without RPC support does, unless
                // the user has cancelled it meanwhile (its window is gone).
                if (!this.IsHandleCreated)
                {
                    return;
                }
                BaseDVUpgradeDlg parentForm = (BaseDVUpgradeDlg)ParentForm;
                this.Invoke((MethodInvoker)delegate { ShowErrorMessage(); parentForm.Enabled = false; });
                NextClickEventArgs args = new NextClickEventArgs();
                args.AllowProceed = false;
                this.BeginInvoke(new NextClickExecutedDelegate(this.buttonNextClickExecuted), this, args);
                this.BeginInvoke((MethodInvoker)delegate { parentForm.Enabled = true; parentForm.Close(); });
            }
        }

        /// <summary>
        /// Runs on the UI thread because callers post it with BeginInvoke. It passes this page as
        /// the sender to the parent's handler.
        /// </summary>
        private void buttonNextClickExecuted(object sender, NextClickEventArgs e)
        {
            ((BaseDVUpgradeDlg)ParentForm).NextClickExecuted.Invoke(this, e);
        }
        /// <summary>
        /// Returns at once so the UI stays responsive while remote checks run. The incoming args
        /// are not consulted, and the outcome is reported later with new NextClickEventArgs.
        /// </summary>
        private void  buttonNext_Click(object sender, NextClickEventArgs e)
        {
            Thread tdNext = new Thread(buttonNextExecute);
            // A new thread does not take the creating thread's cultures, so both are copied to
            // keep culture-dependent work on the worker consistent with the UI thread.
            tdNext.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            tdNext.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            tdNext.Start();
        }
            
        /// <summary>
        /// Always false, so the wizard cannot step back from this page.
        /// </summary>
        public override bool BackButtonEnable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// After a positive NextClickExecuted, the wizard goes to the DVUpgradeConfirmSetting page.
        /// </summary>
        public override System.Type NextStepType
        {
            get
            {
                return typeof(DVUpgradeConfirmSetting);
            }
        }

        /// <summary>
        /// null: no previous step type is given, matching the disabled Back button.
        /// </summary>
        public override System.Type PrevStepType
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Rebuilds a node label from the name and version and compares it with each top-level node
        /// whose trailing left-to-right marks are trimmed. For example, DriverName "D" and version
        /// "2" give "D(2)", which matches a node reading "D(2)" plus the mark that DisplayTree
        /// appends. Returns the first match, or -1 when none matches or when anything throws.
        /// </summary>
        private int GetDriverNodeIndex(string DriverName, string version)
        {
            try
            {
                for (int DriverNodeIndex = 0; DriverNodeIndex < treeView_dv_upgrade.Nodes.Count; DriverNodeIndex++)
                {
                    // CompareTo is culture-sensitive, and only an exact zero counts as equal.
                    if ((DriverName+'('+version+')').CompareTo(treeView_dv_upgrade.Nodes[DriverNodeIndex].Text.TrimEnd('\u200E')) == 0)
                    {
                        return DriverNodeIndex;
                    }
                }
            }
            catch (Exception e)
            { }
            return -1;
        }

        /// <summary>
        /// Searches the host nodes under the driver node at index and returns the first match, or
        /// -1. An index out of range throws inside the try and also gives -1.
        /// </summary>
        private int GetHostNodeIndex(string HostName,int index)
        {
            try
            {
                for (int HostNodeIndex = 0; HostNodeIndex < treeView_dv_upgrade.Nodes[index].Nodes.Count; HostNodeIndex++)
                {
                    string nodename = HostName;
                    // A host node whose text contains the inf_selected marker is compared as
                    // "HostName marker", so host "H" still matches a node reading "H" plus a space
                    // and the marker.
                    if (treeView_dv_upgrade.Nodes[index].Nodes[HostNodeIndex].Text.Contains(StringResources.inf_selected))
                    {
                        nodename += " " + StringResources.inf_selected;
                    }
                    if (nodename.CompareTo(treeView_dv_upgrade.Nodes[index].Nodes[HostNodeIndex].Text)==0)
                    {
                        return HostNodeIndex;
                    }
                }
            }
            catch (Exception e)
            {
            }
            return -1;
        }

        /// <summary>
        /// Linear search for the first host entry with this exact name, returning -1 when absent. A
        /// null HostName throws, and the exception is left to the caller.
        /// </summary>
        private int FindHostPropertyIndex(string HostName)
        {
            for (int hostPropertyIndex = 0; hostPropertyIndex < parameters.hostPropertyList.Count; hostPropertyIndex++)
            {
                if (HostName.CompareTo(parameters.hostPropertyList[hostPropertyIndex].HostName) == 0)
                {
                    return hostPropertyIndex;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the position of the first Printer_DriverParam entry on host index whose
        /// DriverName equals DriverName, or -1. An invalid index throws to the caller.
        /// </summary>
        private int FindHostProperties(string DriverName, int index)
        {
            for (int driverpropertyindex = 0; driverpropertyindex < parameters.hostPropertyList[index].Printer_DriverParam.Count; driverpropertyindex++)
            {
                if (DriverName.CompareTo(parameters.hostPropertyList[index].Printer_DriverParam[driverpropertyindex].DriverName) == 0)
                {
                    return driverpropertyindex;
                }
            }
            return -1;
        }

        /// <summary>
        /// Runs as the LoadingWindow's ProcessDelegate and closes the progress window itself. It
        /// sets Result to 0 when every host is authorized, 2 when only some are not, 3 when none
        /// are, and 1 on a NullReferenceException. For example, three hosts with one refusal give
        /// 2, and three refusals give 3. An empty host list gives 0.
        /// </summary>
        public void HostAuthorizationProcess(IProgressSender progress)
        {
            for (int ControllerIndex = 0; ControllerIndex < parameters.HostPropertyList.Count; ControllerIndex++)
            {
                try
                {
                    // A host fails this check when puc.IsHostAuthorized returns false for its
                    // name.
                    if (!puc.IsHostAuthorized(parameters.HostPropertyList[ControllerIndex].HostName))
                    {
                        authcount.Add(parameters.HostPropertyList[ControllerIndex].HostName);
                    }
                }
                catch (System.NullReferenceException e)
                {
                    // A null reference on any host abandons the whole check. SelectDriverINF_Load
                    // answers Result 1 by closing the wizard without a message.
                    progress.Result = 1;
                    progress.CloseProgress();
                    return;
                }
            }
            if(authcount.Count!=0)
            {
                string hlist = "";
                for(int i=0; i<authcount.Count;i++)
                {
                    hlist += " "+authcount[i];
                }
                // Equality with the host count means that every host was refused.
                if(authcount.Count == parameters.HostPropertyList.Count)
                {
                    progress.Result = 3;
                    progress.CloseProgress();
                }
                else
                {
                    progress.Result = 2;
                    progress.CloseProgress();
                }
             }
            else
            {
                // No host was refused, so the wizard continues to the driver scan.
                progress.Result = 0;
                progress.CloseProgress();
            }
            return;
        }
        /// <summary>
        /// The real work is posted with BeginInvoke, so the statement after it runs first and the
        /// loading work follows once Load has returned. Any exception while posting is swallowed.
        /// </summary>
        private void SelectDriverINF_Load(object sender, EventArgs e)
        {
            try
            {

                // The lambda runs later on the UI thread, so the modal dialogs it opens do not run
                // inside the Load event.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    List<Fenvevo.Host.Data.HostInfoData.DriverValue> driverlist = new List<Fenvevo.Host.Data.HostInfoData.DriverValue>();
                    // Each entry pairs a HostName with a DriverName, Category and DriverVersion.
                    // The entries are grouped by host below.
                    driverlist = HostInfoManager.Instance.GetSelectedDrivers();
                    // The list is built only when it is empty. When the page is shown with hosts
                    // already in place, the rebuild and the authorization check are skipped and
                    // the scan starts at once.
                    if (parameters.HostPropertyList.Count == 0)
                    {
                        try
                        {
                            for (int index = 0; index < driverlist.Count; index++)
                            {

                                // Entries for one host are gathered under a single HostProperties
                                // entry. A new host is appended, and its index is the list count
                                // before the Add.
                                int HostPropertyIndex = FindHostPropertyIndex(driverlist[index].HostName);
                                if (HostPropertyIndex < 0)
                                {
                                    HostPropertyIndex = parameters.hostPropertyList.Count;
                                    parameters.HostPropertyList.Add(new HostProperties(driverlist[index].HostName));
                                }
                                // A driver name already listed for this host is skipped, so the
                                // first entry's category and version win.
                                if (FindHostProperties(driverlist[index].DriverName, HostPropertyIndex) == -1)
                                {
                                    PrinterDriverParam driverinfo = new PrinterDriverParam();
                                    driverinfo.DriverName = driverlist[index].DriverName;
                                    // The stored integer category is cast straight to
                                    // HostController.EDriverCategory.
                                    driverinfo.DriverCategory = (HostController.EDriverCategory)driverlist[index].Category;
                                    driverinfo.Driver_Version = driverlist[index].DriverVersion;

                                    logger.Debug("HM printerupgrade from host view orinter driver values" + driverinfo.DriverName + " " + driverinfo.DriverCategory.ToString() + driverinfo.Driver_Version);
                                    parameters.HostPropertyList[HostPropertyIndex].Printer_DriverParam.Add(driverinfo);
                                    // A driver of category eOTHER stops the wizard with the
                                    // not-supported message before the authorization check.
                                    if (driverlist[index].Category == (int)HostController.EDriverCategory.eOTHER)
                                    {
                                        lbMsg.Visible = false;
                                        ShowNotSupportedErrorMessage();
                                        ((BaseDVUpgradeDlg)ParentForm).Close();
                                        return;
                                    }
                                }
                            }


                            // Shown modally. HostAuthorizationProcess runs through it and leaves
                            // its code in Result.
                            LoadingWindow authorizationprogress = new LoadingWindow();
                            try
                            {
                                authorizationprogress.SetWindowCaption(LocalizeManager.GetLocalized("authorization"));

                                authorizationprogress.SetHeaderText(StringResources.wait_while_host_authorizing);
                                // With Cancel disabled, the result codes come from
                                // HostAuthorizationProcess; a null Result still closes the wizard.
                                authorizationprogress.EnanleCancel = false;
                                authorizationprogress.ProcessDelegate = new ProgressRoutineDelegate(this.HostAuthorizationProcess);
                                authorizationprogress.SetProgressType(ProgressBarStyle.Marquee);
                                string propValue = "MsProgressColumns";
                                // The literal contains no ';', so Split yields a one-element
                                // array.
                                authorizationprogress.SetColumns(propValue.Split(';'));

                                // The parent is disabled for the duration of the modal progress
                                // window and enabled again when it returns.
                                BaseDVUpgradeDlg parent = (BaseDVUpgradeDlg)ParentForm;
                                parent.Enabled = false;
                                authorizationprogress.ShowDialog();
                                parent.Enabled = true;

                                // A null Result cannot be unboxed, so it is tested first and
                                // closes the wizard.
                                if (authorizationprogress.Result == null)
                                {
                                    ((BaseDVUpgradeDlg)ParentForm).Close();
                                    return;
                                }
                                else if (authorizationprogress.Result != null && (int)authorizationprogress.Result == 2)
                                {
                                    parent.Enabled = false;
                                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                    {
                                        MessageBox.Show(LocalizeManager.GetLocalized("acess_denied"), WorkbenchForm.Instance.ApplicationName,
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                    }
                                    else
                                    {
                                        MessageBox.Show(LocalizeManager.GetLocalized("acess_denied"), WorkbenchForm.Instance.ApplicationName,
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    parent.Enabled = true;
                                    ((BaseDVUpgradeDlg)ParentForm).Close();
                                    return;
                                }
                                else if (authorizationprogress.Result != null && (int)authorizationprogress.Result == 3)
                                {
                                    ((BaseDVUpgradeDlg)ParentForm).Close();
                                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                    {
                                        MessageBox.Show(StringResources.access_denied_to_all, WorkbenchForm.Instance.ApplicationName,
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                    }
                                    else
                                    {
                                        MessageBox.Show(StringResources.access_denied_to_all, WorkbenchForm.Instance.ApplicationName,
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    return;
                                }
                                else if (authorizationprogress.Result != null && (int)authorizationprogress.Result == 1)
                                {
                                    ((BaseDVUpgradeDlg)ParentForm).Close();
                                    return;
                                }
                                else if (authorizationprogress.Result != null && (int)authorizationprogress.Result == 0)
                                {
                                    authorizationprogress.CloseProgress();
                                }
                            }
                            catch (System.NullReferenceException ex)
                            {
                                ((BaseDVUpgradeDlg)ParentForm).Close();
                                return;
                            }
                        }
                        catch (NullReferenceException ex)
                        {
                            // A null reference while building the host list is logged, and the
                            // scan still starts below.
                            logger.Debug("HM printerupgrade from host view inf file selection exception" + ex.Message);
                        }

                    }
                    // Showing the label disables Next and Have Disk until DisplayTree hides it.
                    lbMsg.Visible = true;
                    try
                    {
                        // The driver scan runs on its own thread and reaches the UI only through
                        // Invoke. A failure to start it is swallowed.
                        Thread backgroundThread = new Thread(this.BackgroundThread);
                        backgroundThread.Start();
                    }
                    catch (Exception ex) { }
                }));
                // This runs before the posted lambda, so the label is briefly hidden before the
                // lambda shows it.
                lbMsg.Visible = false;


            }
            catch (Exception ex)
            { }

        }
        /// <summary>
        /// For each host this reads both driver lists and records whether the host is 32-bit. It
        /// drops hosts that have no drivers of their own architecture and marks which architectures
        /// each selected driver is present in. It then requires every driver to exist in its host's
        /// architecture. Any failure shows the error and closes the wizard. Otherwise it draws the
        /// tree and moves focus.
        /// </summary>
        public void BackgroundThread()
        {
            try
            {
                // Set when any host is dropped. One drop is enough to end the wizard after the
                // loop.
                bool hostRemoved = false;
                for (int index = 0; index < parameters.HostPropertyList.Count; index++)
                {
                    // Both lists are fetched for every host because the driver matching below
                    // reads both, whatever the host's architecture.
                    DriverList driverlist32 = puc.DriverList(parameters.HostPropertyList[index].HostName, StringResources.x_thirtytwo_bit);
                    DriverList driverlist64 = puc.DriverList(parameters.HostPropertyList[index].HostName, StringResources.x_sixtyfour_bit);

                    // Bit_Type true means Ishost32bit reported a 32-bit host. Later checks and the
                    // tree branch on this value.
                    parameters.HostPropertyList[index].Bit_Type = puc.Ishost32bit(parameters.hostPropertyList[index].HostName);
                    if (parameters.hostPropertyList[index].Bit_Type)
                    {
                        // A host with no drivers of its own architecture is removed. index is
                        // decremented so the loop re-examines the same slot. For example, with
                        // hosts A, B and C, removing B at index 1 moves C into slot 1, and the
                        // loop visits it next.
                        if (driverlist32.Count == 0)
                        {
                            hostRemoved = true;
                            parameters.hostPropertyList.Remove(parameters.hostPropertyList[index]);
                            index--;
                            continue;
                        }
                    }
                    else
                    {
                        if (driverlist64.Count == 0)
                        {
                            hostRemoved = true;
                            parameters.hostPropertyList.Remove(parameters.hostPropertyList[index]);
                            index--;
                            continue;
                        }
                    }
                    // Each selected driver is looked up by exact, case-sensitive name in both
                    // lists. The first match in each list decides.
                    for (int index1 = 0; index1 < parameters.HostPropertyList[index].Printer_DriverParam.Count; index1++)
                    {
                        for (int index2 = 0; index2 < driverlist32.Count; index2++)
                        {
                            if (driverlist32[index2].DriverName == parameters.HostPropertyList[index].Printer_DriverParam[index1].DriverName)
                            {
                                // On a host whose Bit_Type is false, a 32-bit copy of a driver in
                                // the eOTHER category is never marked present.
                                // It therefore needs no INF file of its own.
                                if (!parameters.hostPropertyList[index].Bit_Type)
                                {
                                    if (parameters.HostPropertyList[index].Printer_DriverParam[index1].DriverCategory == HostController.EDriverCategory.eOTHER)
                                    {
                                        parameters.HostPropertyList[index].Printer_DriverParam[index1].Is32BitDriverPresent = false;
                                        break;
                                    }
                                }
                                // Marks the 32-bit copy present and records its version from the
                                // 32-bit list.
                                parameters.HostPropertyList[index].Printer_DriverParam[index1].Is32BitDriverPresent = true;
                                parameters.HostPropertyList[index].Printer_DriverParam[index1].INF_Driver_Version32bit = driverlist32[index2].Version;
                                break;
                            }
                        }
                        // The same lookup against the 64-bit list.
                        for (int index3 = 0; index3 < driverlist64.Count; index3++)
                        {
                            if (driverlist64[index3].DriverName == parameters.HostPropertyList[index].Printer_DriverParam[index1].DriverName)
                            {
                                // The same eOTHER rule as the 32-bit search, applied to a 64-bit
                                // copy on a 32-bit host.
                                if (parameters.hostPropertyList[index].Bit_Type)
                                {
                                    if (parameters.HostPropertyList[index].Printer_DriverParam[index1].DriverCategory == HostController.EDriverCategory.eOTHER)
                                    {
                                        parameters.HostPropertyList[index].Printer_DriverParam[index1].Is64BitDriverPresent = false;
                                        break;
                                    }
                                }
                                parameters.HostPropertyList[index].Printer_DriverParam[index1].Is64BitDriverPresent = true;
                                parameters.HostPropertyList[index].Printer_DriverParam[index1].INF_Driver_Version32bit = driverlist64[index3].Version;
                                break;
                            }
                        }
                        // The presence flags are written only on a name match, so a driver missing
                        // from both lists keeps its earlier flags. The driver must be present in
                        // its host's own architecture, or the scan stops.
                        if (parameters.hostPropertyList[index].Bit_Type)
                        {
                            if (parameters.HostPropertyList[index].Printer_DriverParam[index1].Is32BitDriverPresent == false)
                            {
                                Form parent = (BaseDVUpgradeDlg)ParentForm;
                                // Invoke runs the error display and the close synchronously. The
                                // return then ends the scan without drawing the tree.
                                this.Invoke((MethodInvoker)delegate { parent.Enabled = false; ShowErrorMessage(); parent.Enabled = true; parent.Close(); });
                                return;
                            }
                        }
                        else
                        {
                            if (parameters.HostPropertyList[index].Printer_DriverParam[index1].Is64BitDriverPresent == false)
                            {
                                Form parent = (BaseDVUpgradeDlg)ParentForm;
                                this.Invoke((MethodInvoker)delegate { parent.Enabled = false; ShowErrorMessage(); parent.Enabled = true; parent.Close(); });
                                return;
                            }
                        }

                    }
                }
                // Every host was dropped, so nothing is left to upgrade.
                if (parameters.hostPropertyList.Count == 0)
                {
                    Form parent = (BaseDVUpgradeDlg)ParentForm;
                    this.Invoke((MethodInvoker)delegate { parent.Enabled = false; ShowErrorMessage(); parent.Enabled = true; parent.Close(); });
                    return;
                }
                // Even when some hosts remain, any dropped host ends the wizard.
                if (hostRemoved)
                {
                    Form parent = (BaseDVUpgradeDlg)ParentForm;
                    this.Invoke((MethodInvoker)delegate { parent.Enabled = false; ShowErrorMessage(); parent.Enabled = true; parent.Close(); });
                    return;
                }
                // DisplayTree changes controls, so it runs on the UI thread. Invoke waits for it,
                // so the focus step below sees the finished tree.
                this.Invoke(new InvokeProgressDelegate(DisplayTree));

            }
            catch (Exception ex)
            {
                // Logs the exception message before the handle check below.
                logger.Debug("HM printerupgrade from host view inf file selection exception" + ex.Message);
                // A scan that throws ends the wizard as a host without its driver does, unless the
                // user has cancelled it meanwhile (its window is gone).
                if (this.IsHandleCreated)
                {
                    Form parent = (BaseDVUpgradeDlg)ParentForm;
                    this.Invoke((MethodInvoker)delegate { parent.Enabled = false; ShowErrorMessage(); parent.Enabled = true; parent.Close(); });
                }
                return;
            }
            // This runs once the tree is built, on the UI thread, so focus goes to Next when it is
            // enabled and to Have Disk otherwise.
            this.Invoke((MethodInvoker)delegate
            {
                // Next belongs to the parent dialog and is looked up there by the name
                // "buttonNext".
                System.Windows.Forms.Control.ControlCollection controls = this.ParentForm.Controls;

                if (controls["buttonNext"].Enabled)
                {
                    controls["buttonNext"].Select();
                }
                else
                {
                    button_havedisk.Select();
                }
            });
        }
        /// <summary>
        /// Parameterless signature used to Invoke DisplayTree from BackgroundThread.
        /// </summary>
        public delegate void InvokeProgressDelegate();
        /// <summary>
        /// Sets the INF path shown under the architecture node labelled bittype, below the given
        /// driver and host nodes. For example, with bittype x_sixtyfour_bit, an existing path leaf
        /// has its text replaced, and an architecture node without a leaf gets one added. If no
        /// child carries that label, the tree is unchanged. Invalid indices throw to the caller.
        /// </summary>
        public void FindNode(string path,string bittype,int driverindex, int hostindex)
        {
            logger.Debug("HM printerupgrade from host view inf file find node" +path+bittype.ToString()+driverindex.ToString()+hostindex.ToString());
            // Every architecture node whose text equals bittype is updated, not just the first.
            for (int BitTypeIndex = 0; BitTypeIndex < treeView_dv_upgrade.Nodes[driverindex].Nodes[hostindex].Nodes.Count; BitTypeIndex++)
            {
                if (treeView_dv_upgrade.Nodes[driverindex].Nodes[hostindex].Nodes[BitTypeIndex].Text == bittype)
                {
                    if (treeView_dv_upgrade.Nodes[driverindex].Nodes[hostindex].Nodes[BitTypeIndex].Nodes.Count != 0)
                        treeView_dv_upgrade.Nodes[driverindex].Nodes[hostindex].Nodes[BitTypeIndex].Nodes[0].Text = path;
                    else
                        treeView_dv_upgrade.Nodes[driverindex].Nodes[hostindex].Nodes[BitTypeIndex].Nodes.Add(path);
                }
            }

        }
        /// <summary>
        /// Runs on the UI thread through BackgroundThread's Invoke. It merges host entries into
        /// shared driver nodes. For example, hosts A and B that both have driver D version 2
        /// produce one "D(2)" node with A and B below it. Paths are shown only for architectures
        /// whose Inf_Filepath or Inf_Filepath64 is non-null.
        /// </summary>
        public void DisplayTree()
        {
            for (int index = 0; index < parameters.HostPropertyList.Count; index++)
            {
                for (int index1 = 0; index1 < parameters.HostPropertyList[index].Printer_DriverParam.Count; index1++)
                {
                    // A driver node is reused when its name and version already label a top-level
                    // node.
                    int drivernodeindex = GetDriverNodeIndex(parameters.HostPropertyList[index].Printer_DriverParam[index1].DriverName, parameters.HostPropertyList[index].Printer_DriverParam[index1].Driver_Version);

                    if (drivernodeindex == -1)
                    {
                        // The left-to-right mark keeps the closing parenthesis in place under
                        // right-to-left layout. GetDriverNodeIndex trims it before comparing.
                        TreeNode driver_node = new TreeNode(parameters.HostPropertyList[index].Printer_DriverParam[index1].DriverName + "(" + parameters.HostPropertyList[index].Printer_DriverParam[index1].Driver_Version + ")" + "\u200E");
                        treeView_dv_upgrade.Nodes.Add(driver_node);

                        TreeNode hostnode = new TreeNode(parameters.HostPropertyList[index].HostName);
                        driver_node.Nodes.Add(hostnode);
                        // A null path adds no architecture node, so the host node can stay
                        // childless. Have Disk then adds the architecture nodes itself.
                        if ( parameters.HostPropertyList[index].Printer_DriverParam[index1].Inf_Filepath != null)
                        {
                            TreeNode bittypenode_32 = new TreeNode(StringResources.x_thirtytwo_bit);
                            hostnode.Nodes.Add(bittypenode_32);

                            TreeNode infpathnode_32 = new TreeNode(parameters.HostPropertyList[index].Printer_DriverParam[index1].Inf_Filepath);
                            bittypenode_32.Nodes.Add(infpathnode_32);
                        }
                        if (parameters.HostPropertyList[index].Printer_DriverParam[index1].Inf_Filepath64 != null)
                        {
                            TreeNode bittypenode_64 = new TreeNode(StringResources.x_sixtyfour_bit);
                            hostnode.Nodes.Add(bittypenode_64);
                            TreeNode infpathnode_64 = new TreeNode(parameters.HostPropertyList[index].Printer_DriverParam[index1].Inf_Filepath64);
                            bittypenode_64.Nodes.Add(infpathnode_64);
                        }

                    }
                    else
                    {
                        // The driver node already exists from another host, so only this host's
                        // node may be missing.
                        int hostnodeindex = GetHostNodeIndex(parameters.HostPropertyList[index].HostName, drivernodeindex);

                        // A host added under an existing driver node gets only its own
                        // architecture's node, chosen by Bit_Type. An existing host node is left
                        // unchanged.
                        if (hostnodeindex == -1)
                        {
                            TreeNode hostnode = new TreeNode(parameters.HostPropertyList[index].HostName);
                            treeView_dv_upgrade.Nodes[drivernodeindex].Nodes.Add(hostnode);

                                if (parameters.HostPropertyList[index].Bit_Type)
                                {
                                    if (parameters.HostPropertyList[index].Printer_DriverParam[index1].Inf_Filepath != null)
                                    {
                                        TreeNode bittypenode_32 = new TreeNode(StringResources.x_thirtytwo_bit);
                                        hostnode.Nodes.Add(bittypenode_32);

                                        TreeNode infpathnode_32 = new TreeNode(parameters.HostPropertyList[index].Printer_DriverParam[index1].Inf_Filepath);
                                        bittypenode_32.Nodes.Add(infpathnode_32);
                                    }
                                }
                                else
                                {
                                    if (parameters.HostPropertyList[index].Printer_DriverParam[index1].Inf_Filepath64 != null)
                                    {
                                        TreeNode bittypenode_64 = new TreeNode(StringResources.x_sixtyfour_bit);
                                        hostnode.Nodes.Add(bittypenode_64);
                                        TreeNode infpathnode_64 = new TreeNode(parameters.HostPropertyList[index].Printer_DriverParam[index1].Inf_Filepath64);
                                        bittypenode_64.Nodes.Add(infpathnode_64);
                                    }
                                }
                        }
                    }


                }
            }
            // Hiding lbMsg re-enables Next and Have Disk through lbMsg_VisibleChanged.
            treeView_dv_upgrade.ExpandAll();
            lbMsg.Visible = false;
        }

        /// <summary>
        /// Offers one INF file to every host and driver pair. For each present architecture,
        /// puc.checkForDriver decides acceptance. An accepted file is stored as that pair's path
        /// and shown in the tree. Any exception is swallowed.
        /// </summary>
        private void button_havedisk_Click(object sender, EventArgs e)
        {
            try
            {
                HaveDiskDlg browse_havedisk = new HaveDiskDlg();
                bool fileAccepted = false;
                // A cancelled dialog changes nothing.
                if (browse_havedisk.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // One file can satisfy many host and driver pairs at once. fileAccepted records
                // whether any pair accepted it.
                for (int hostcount = 0; hostcount < parameters.HostPropertyList.Count; hostcount++)
                {
                    for (int drivercount = 0; drivercount < parameters.HostPropertyList[hostcount].Printer_DriverParam.Count; drivercount++)
                    {
                        bool check1 = false, check2 = false;
                        // The same file path is tested for every pair.
                        string filePath = browse_havedisk.FilePath;
                        string hostname = parameters.HostPropertyList[hostcount].HostName;
                        string version32 = "", version64 = "";
                        if (parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Is32BitDriverPresent)
                        {
                            // The file's driver type and its version for this host come from puc.
                            // They feed checkForDriver together with this pair's driver name.
                            HostController.EEnvironment EnviromentType1 = puc.checkDriverType(filePath);
                            version32 = puc.checkVersion(filePath, hostname);
                            // The eOTHER category gets Driver_Bit_Type "none". When both
                            // architectures are present, the 64-bit block below overwrites the
                            // value set here.
                            if(parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].DriverCategory == HostController.EDriverCategory.eOTHER)
                            {
                                parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Driver_Bit_Type = "none";
                            }
                            else
                            {
                                parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Driver_Bit_Type = StringResources.x_thirtytwo_bit;
                            }

                            // The version string is turned into an int array for checkForDriver.
                            // The log line below allows for a null result.
                            int[] newVer32 = puc.parseAndconvert(version32);
                            // checkForDriver receives the host index and the whole parameters
                            // object along with the file details.
                            check1 = puc.checkForDriver(hostcount, EnviromentType1, parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].DriverName, newVer32, parameters, filePath);
                            logger.Debug("HM printerupgrade from host view inf file selection  ---- 32 check driver called "+hostcount.ToString()+drivercount.ToString()+"  "
                                    + EnviromentType1.ToString()+"  "+parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].DriverName+"  "+ (newVer32==null?null:newVer32.ToString())  + "  "+ parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].DriverCategory.ToString() +"  "+browse_havedisk.FilePath);

                        }
                        // The same test for the 64-bit copy. It also sets Driver_Bit_Type, so its
                        // value wins when both copies are present.
                        if (parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Is64BitDriverPresent)
                        {
                            HostController.EEnvironment EnviromentType2 = puc.checkDriverType(filePath);
                            version64 = puc.checkVersion(filePath, hostname);
                            if (parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].DriverCategory == HostController.EDriverCategory.eOTHER)
                            {
                                parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Driver_Bit_Type = "none";
                            }
                            else
                            {
                                parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Driver_Bit_Type = StringResources.x_sixtyfour_bit;
                            }

                            int[] newVer64 = puc.parseAndconvert(version64);
                            check2 = puc.checkForDriver(hostcount, EnviromentType2, parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].DriverName, newVer64, parameters, filePath);
                            logger.Debug("HM printerupgrade from host view inf file selection   ---- 64 check driver called " + hostcount.ToString() + drivercount.ToString() + "  "
                                  + EnviromentType2.ToString()+"  "+ parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].DriverName + "  " + (newVer64==null?null:newVer64.ToString())  + "  " + parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].DriverCategory.ToString() +"  "+ browse_havedisk.FilePath);

                        }

                        // Only acceptance writes a path. A rejected file leaves any previously
                        // accepted path in place.
                        if (check1)
                        {
                            parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Inf_Filepath = browse_havedisk.FilePath;
                        }
                        if (check2)
                        {
                            parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Inf_Filepath64 = browse_havedisk.FilePath;

                        }

                        // The tree update depends on which architectures are present: both, 32-bit
                        // only, or 64-bit only.
                        if (parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Is32BitDriverPresent)
                        {
                            if (parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Is64BitDriverPresent)
                            {
                                if (check1 == true)
                                {
                                    fileAccepted = true;
                                    int Driver_Nodeindex = GetDriverNodeIndex(parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].DriverName, parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Driver_Version);
                                    if (Driver_Nodeindex != -1)
                                    {
                                        int host_nodeindex = GetHostNodeIndex(parameters.HostPropertyList[hostcount].HostName, Driver_Nodeindex);
                                        if (host_nodeindex != -1)
                                        {
                                            // A host node with no children gets both architecture
                                            // nodes, 32-bit first, and the path goes under
                                            // Nodes[0], the 32-bit node. If check2 also holds, the
                                            // host now has children, so FindNode fills the 64-bit
                                            // node.
                                            if (treeView_dv_upgrade.Nodes[Driver_Nodeindex].Nodes[host_nodeindex].Nodes.Count == 0)
                                            {
                                                treeView_dv_upgrade.Nodes[Driver_Nodeindex].Nodes[host_nodeindex].Nodes.Add(StringResources.x_thirtytwo_bit);
                                                treeView_dv_upgrade.Nodes[Driver_Nodeindex].Nodes[host_nodeindex].Nodes.Add(StringResources.x_sixtyfour_bit);
                                                treeView_dv_upgrade.Nodes[Driver_Nodeindex].Nodes[host_nodeindex].Nodes[0].Nodes.Add(parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Inf_Filepath);
                                            }
                                            else
                                            {
                                                FindNode(parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Inf_Filepath, StringResources.x_thirtytwo_bit, Driver_Nodeindex, host_nodeindex);
                                            }
                                            treeView_dv_upgrade.ExpandAll();
                                        }
                                    }
                                }
                                if (check2 == true)
                                {
                                    if (check2 == true)
                                    {
                                        fileAccepted = true;
                                        int Driver_Nodeindex = GetDriverNodeIndex(parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].DriverName, parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Driver_Version);
                                        if (Driver_Nodeindex != -1)
                                        {
                                            int host_nodeindex = GetHostNodeIndex(parameters.HostPropertyList[hostcount].HostName, Driver_Nodeindex);
                                            if (host_nodeindex != -1)
                                            {
                                                // Reached with a childless host node only when
                                                // check1 failed. The 64-bit node is added first
                                                // here, so Nodes[0] is the 64-bit node.
                                                if (treeView_dv_upgrade.Nodes[Driver_Nodeindex].Nodes[host_nodeindex].Nodes.Count == 0)
                                                {
                                                    treeView_dv_upgrade.Nodes[Driver_Nodeindex].Nodes[host_nodeindex].Nodes.Add(StringResources.x_sixtyfour_bit);
                                                    treeView_dv_upgrade.Nodes[Driver_Nodeindex].Nodes[host_nodeindex].Nodes.Add(StringResources.x_thirtytwo_bit);
                                                    treeView_dv_upgrade.Nodes[Driver_Nodeindex].Nodes[host_nodeindex].Nodes[0].Nodes.Add(parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Inf_Filepath64);
                                                }
                                                else
                                                {
                                                    FindNode(parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Inf_Filepath64, StringResources.x_sixtyfour_bit, Driver_Nodeindex, host_nodeindex);
                                                }
                                                treeView_dv_upgrade.ExpandAll();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Only the 32-bit copy is present, so only a 32-bit node and path
                                // are shown.
                                if (check1 == true)
                                {
                                    fileAccepted = true;
                                    int Driver_Nodeindex = GetDriverNodeIndex(parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].DriverName, parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Driver_Version);
                                    if (Driver_Nodeindex != -1)
                                    {
                                        int host_nodeindex = GetHostNodeIndex(parameters.HostPropertyList[hostcount].HostName, Driver_Nodeindex);
                                        if (host_nodeindex != -1)
                                        {
                                            if (treeView_dv_upgrade.Nodes[Driver_Nodeindex].Nodes[host_nodeindex].Nodes.Count == 0)
                                            {
                                                treeView_dv_upgrade.Nodes[Driver_Nodeindex].Nodes[host_nodeindex].Nodes.Add(StringResources.x_thirtytwo_bit);
                                                treeView_dv_upgrade.Nodes[Driver_Nodeindex].Nodes[host_nodeindex].Nodes[0].Nodes.Add(parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Inf_Filepath);
                                            }
                                            else
                                            {
                                                FindNode(parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Inf_Filepath, StringResources.x_thirtytwo_bit, Driver_Nodeindex, host_nodeindex);
                                            }
                                            treeView_dv_upgrade.ExpandAll();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Covers a 64-bit-only driver. When neither copy is present, check2
                            // stays false and nothing happens.
                            if (check2 == true)
                            {
                                fileAccepted = true;
                                int Driver_Nodeindex = GetDriverNodeIndex(parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].DriverName, parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Driver_Version);
                                if (Driver_Nodeindex != -1)
                                {
                                    int host_nodeindex = GetHostNodeIndex(parameters.HostPropertyList[hostcount].HostName, Driver_Nodeindex);
                                    if (host_nodeindex != -1)
                                    {
                                        if (treeView_dv_upgrade.Nodes[Driver_Nodeindex].Nodes[host_nodeindex].Nodes.Count == 0)
                                        {
                                            treeView_dv_upgrade.Nodes[Driver_Nodeindex].Nodes[host_nodeindex].Nodes.Add(StringResources.x_sixtyfour_bit);
                                            treeView_dv_upgrade.Nodes[Driver_Nodeindex].Nodes[host_nodeindex].Nodes[0].Nodes.Add(parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Inf_Filepath64);
                                        }
                                        else
                                        {
                                            FindNode(parameters.HostPropertyList[hostcount].Printer_DriverParam[drivercount].Inf_Filepath64, StringResources.x_sixtyfour_bit, Driver_Nodeindex, host_nodeindex);
                                        }
                                        treeView_dv_upgrade.ExpandAll();
                                    }
                                }
                            }
                        }

                    }
                }
                // No pair accepted the file, including when there were no pairs at all, so the
                // lower-version message is shown.
                if (fileAccepted == false)
                {

                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        MessageBox.Show(StringResources.inf_lowerversion_compared_prev_file, StringResources.driver_upgrade_msg_title,
                            MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(StringResources.inf_lowerversion_compared_prev_file, StringResources.driver_upgrade_msg_title,
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                }
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Next, found by name on the parent form, and Have Disk are enabled exactly while lbMsg is
        /// hidden. Every visibility change of lbMsg therefore toggles both buttons.
        /// </summary>
        private void lbMsg_VisibleChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Control.ControlCollection controls = this.ParentForm.Controls;
            if (lbMsg.Visible)
            {
                controls["buttonNext"].Enabled = false;
                button_havedisk.Enabled = false;
            }
            else
            {
                controls["buttonNext"].Enabled = true;
                button_havedisk.Enabled = true;
            }
        }

        #region Auto generated by VS.NET Designer, do not modify this code
        /// <summary>
        /// Standard designer disposal. components is disposed only when not null, and the base
        /// class disposes the controls.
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

        /// <summary>
        /// Designer layout. Each SetChildIndex call with 0 brings a control to the front, so lbMsg,
        /// set last, sits in front of the tree. Load, the Have Disk click and lbMsg's
        /// VisibleChanged are wired to their handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectDriverINF));
            this.treeView_dv_upgrade = new System.Windows.Forms.TreeView();
            this.button_havedisk = new System.Windows.Forms.Button();
            this.lbMsg = new System.Windows.Forms.Label();
            this.panelBaseTop.SuspendLayout();
            this.panelBaseCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelBaseTopDescription
            // 
            resources.ApplyResources(this.labelBaseTopDescription, "labelBaseTopDescription");
            // 
            // labelBaseTopCaption
            // 
            resources.ApplyResources(this.labelBaseTopCaption, "labelBaseTopCaption");
            // 
            // panelBaseCenter
            // 
            this.panelBaseCenter.Controls.Add(this.lbMsg);
            this.panelBaseCenter.Controls.Add(this.button_havedisk);
            this.panelBaseCenter.Controls.Add(this.treeView_dv_upgrade);
            this.panelBaseCenter.Controls.SetChildIndex(this.treeView_dv_upgrade, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.labelBasePanelDescription, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.button_havedisk, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.lbMsg, 0);
            // 
            // labelBasePanelDescription
            // 
            resources.ApplyResources(this.labelBasePanelDescription, "labelBasePanelDescription");
            // 
            // treeView_dv_upgrade
            // 
            resources.ApplyResources(this.treeView_dv_upgrade, "treeView_dv_upgrade");
            this.treeView_dv_upgrade.Name = "treeView_dv_upgrade";
            // 
            // button_havedisk
            // 
            resources.ApplyResources(this.button_havedisk, "button_havedisk");
            this.button_havedisk.Name = "button_havedisk";
            this.button_havedisk.UseVisualStyleBackColor = true;
            this.button_havedisk.Click += new System.EventHandler(this.button_havedisk_Click);
            // 
            // lbMsg
            // 
            resources.ApplyResources(this.lbMsg, "lbMsg");
            this.lbMsg.BackColor = System.Drawing.SystemColors.Control;
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.VisibleChanged += new System.EventHandler(this.lbMsg_VisibleChanged);
            // 
            // SelectDriverINF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SelectDriverINF";
            this.Load += new System.EventHandler(this.SelectDriverINF_Load);
            this.panelBaseTop.ResumeLayout(false);
            this.panelBaseCenter.ResumeLayout(false);
            this.panelBaseCenter.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
