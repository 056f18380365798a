/*
 * Shows a confirmation step of the uninstall wizard: a tree of the hosts, drivers and printers
 * chosen earlier, which are checked again when Next is pressed. The Load handler builds the tree
 * from parameters.HostPropertyList. buttonNext_Click walks the same list and asks huc whether each
 * host supports RPC and whether each driver is still installed. The first failed check shows an
 * error, blocks the step and closes the owning dialog, whose type depends on
 * parameters.SourceType. The step names no next step type and goes back to SelectRemotePrinter.
 */
using Fenvevo.Host.Applications.PrinterUnInstallationWizard.HVGUI.FromDeviceView;
using Fenvevo.Host.Applications.PrinterUnInstallationWizard.Resources;
using Fenvevo.Host.HostController;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Fenvevo.Host.Applications.PrinterUnInstallationWizard
{
    internal class UnInstallConfirmSettings : BaseHostUnInstallControl
    {
        private IContainer components;
        private TreeView treeViewPD;

        /// <summary>
        /// NextClick and BackClick are events of the base control; only the Next handler does any
        /// work.
        /// </summary>
        public UnInstallConfirmSettings() : base()
        {
            InitializeComponent();
            this.NextClick += new EventHandler<NextClickEventArgs>(this.buttonNext_Click);
            this.BackClick += new EventHandler<EventArgs>(this.buttonBack_Click);
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
        }

        private void buttonNext_Click(object sender, NextClickEventArgs e)
        {
            // Hosts are checked in list order, and the handler returns at the first failure, so
            // later hosts are not queried once one fails.
            for (int i = 0; i < this.parameters.HostPropertyList.Count; i++)
            {
                // A host without RPC support fails the step before any of its drivers are queried.
                if (!this.huc.IsRPCsupported(this.parameters.HostPropertyList[i].HostName))
                {
                    this.ShowErrorMessage();
                    // Setting AllowProceed to false keeps the wizard from moving on; the owning
                    // dialog is then closed directly.
                    e.AllowProceed = false;

                    if (this.parameters.SourceType == SourceType.DeviceView)
                    {
                        // The cast matches the dialog that hosts the wizard for this source view;
                        // a SourceType other than these two leaves the dialog open.
                        BaseDeviceUnInstallDlg owner = (BaseDeviceUnInstallDlg)this.ParentForm;
                        owner.Close();
                    }

                    if (this.parameters.SourceType == SourceType.HostView)
                    {
                        BaseHostUnInstallDlg owner = (BaseHostUnInstallDlg)this.ParentForm;
                        owner.Close();
                    }

                    return;
                }

                for (int j = 0; j < this.parameters.HostPropertyList[i].PrinterDriverProperties.Count; j++)
                {
                    // A null DriverObject from the query counts as the driver no longer being
                    // installed, and the same error path as the RPC check follows.
                    if (this.CheckDriverPackedStillInstalled(i, j) == null)
                    {
                        this.ShowErrorMessage();
                        e.AllowProceed = false;

                        if (this.parameters.SourceType == SourceType.DeviceView)
                        {
                            BaseDeviceUnInstallDlg owner = (BaseDeviceUnInstallDlg)this.ParentForm;
                            owner.Close();
                        }

                        if (this.parameters.SourceType == SourceType.HostView)
                        {
                            BaseHostUnInstallDlg owner = (BaseHostUnInstallDlg)this.ParentForm;
                            owner.Close();
                        }

                        return;
                    }
                }
            }
        }
        
        /// <summary>
        /// Queries huc for driver j of host i and passes Bit_Type as the last argument; the
        /// DriverObject created first is replaced by whatever the call returns, including null.
        /// </summary>
        private DriverObject CheckDriverPackedStillInstalled(int i, int j)
        {
            DriverObject installedDriver = new DriverObject();

            if (this.parameters.HostPropertyList[i].Bit_Type)
            {
                installedDriver = this.huc.IsDriverInstalled(this.parameters.HostPropertyList[i].HostName, this.parameters.HostPropertyList[i].PrinterDriverProperties[j].DriverName, true);
            }
            else
            {
                installedDriver = this.huc.IsDriverInstalled(this.parameters.HostPropertyList[i].HostName, this.parameters.HostPropertyList[i].PrinterDriverProperties[j].DriverName, false);
            }

            return installedDriver;
        }

        /// <summary>
        /// Returns true only when every name in PrinterNames of driver j on host i appears in the
        /// host's current printer list, compared with case-sensitive ordinal Equals. The outer loop
        /// stops at the first missing name. With an empty PrinterNames list the flag keeps its
        /// initial false, so the result is false. Example: names {A, B} against list {A, C} finds
        /// A, misses B and returns false.
        /// </summary>
        private bool CheckPrinterStillExists(int i, int j)
        {
            PrinterList pl = this.huc.PrinterDriverList(this.parameters.HostPropertyList[i].HostName);
            bool printerFound = false;
            foreach (string PrinterName in this.parameters.HostPropertyList[i].PrinterDriverProperties[j].PrinterNames)
            {
                printerFound = false;
                for (int k = 0; k < pl.Count; k++)
                {
                    if (PrinterName.Equals(pl[k].PrinterName))
                    {
                        printerFound = true;
                        break;
                    }
                }

                if (!printerFound)
                {
                    break;
                }
            }

            return printerFound;
        }        

        /// <summary>
        /// Returns null, so this step names no following step type.
        /// </summary>
        public override Type NextStepType
        {
            get
            {
                return null;
            }
        }

        public override Type PrevStepType
        {
            get
            {
                return typeof(SelectRemotePrinter);
            }
        }

        /// <summary>
        /// Builds one root node per distinct host name and reuses a root whose text already equals
        /// the name, so duplicate hosts merge. Each host gets a node per driver, with that driver's
        /// printer names as children. Only when AdditionalDriverNames is non-empty does it also get
        /// a group node, captioned by the addl_driver resource, that lists those names.
        /// </summary>
        private void UnInstallConfirmSettings_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < this.parameters.HostPropertyList.Count; i++)
            {
                TreeNode hostNode = null;
                for (int j = 0; j < this.treeViewPD.Nodes.Count; j++)
                {
                    if (this.treeViewPD.Nodes[j].Text == this.parameters.HostPropertyList[i].HostName)
                    {
                        hostNode = this.treeViewPD.Nodes[j];
                        break;
                    }
                }

                if (hostNode == null)
                {
                    hostNode = new TreeNode(this.parameters.HostPropertyList[i].HostName);
                    this.treeViewPD.Nodes.Add(hostNode);
                }

                for (int j = 0; j < this.parameters.HostPropertyList[i].PrinterDriverProperties.Count; j++)
                {
                    TreeNode driverNode = new TreeNode(this.parameters.HostPropertyList[i].PrinterDriverProperties[j].DriverName);
                    for (int k = 0; k < this.parameters.HostPropertyList[i].PrinterDriverProperties[j].PrinterNames.Count; k++)
                    {
                        TreeNode printerNode = new TreeNode(this.parameters.HostPropertyList[i].PrinterDriverProperties[j].PrinterNames[k]);
                        driverNode.Nodes.Add(printerNode);
                    }

                    hostNode.Nodes.Add(driverNode);
                }

                if (this.parameters.HostPropertyList[i].AdditionalDriverNames.Count > 0)
                {
                    TreeNode addl_driverNode = new TreeNode(StringResources.addl_driver);
                    for (int j = 0; j < this.parameters.HostPropertyList[i].AdditionalDriverNames.Count; j++)
                    {
                        TreeNode driverNode = new TreeNode(this.parameters.HostPropertyList[i].AdditionalDriverNames[j]);
                        addl_driverNode.Nodes.Add(driverNode);
                    }

                    hostNode.Nodes.Add(addl_driverNode);
                }
            }

            this.treeViewPD.ExpandAll();
            // Nodes[0] presumes at least one host; an empty list would leave no root node to
            // index.
            this.treeViewPD.Nodes[0].EnsureVisible();
        }

        private void treeViewPD_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies localized resources to the base labels and the tree view, and wires the Load
        /// handler that fills the tree. SetChildIndex leaves the tree view at index 0 and the
        /// description label at index 1 of panelBaseCenter's controls.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UnInstallConfirmSettings));
            this.treeViewPD = new TreeView();
            this.panelBaseTop.SuspendLayout();
            this.panelBaseCenter.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.labelBaseTopDescription, "labelBaseTopDescription");
            resources.ApplyResources(this.labelBaseTopCaption, "labelBaseTopCaption");
            this.panelBaseCenter.Controls.Add(this.treeViewPD);
            this.panelBaseCenter.Controls.SetChildIndex(this.labelBasePanelDescription, 0);
            this.panelBaseCenter.Controls.SetChildIndex(this.treeViewPD, 0);
            resources.ApplyResources(this.labelBasePanelDescription, "labelBasePanelDescription");
            resources.ApplyResources(this.treeViewPD, "treeViewPD");
            this.treeViewPD.Name = "treeViewPD";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "UnInstallConfirmSettings";
            this.Load += new EventHandler(this.UnInstallConfirmSettings_Load);
            this.panelBaseTop.ResumeLayout(false);
            this.panelBaseCenter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
