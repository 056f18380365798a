/*
 * Dialog that runs a printer upgrade for each host on a thread pool and shows the targets as a
 * tree of queue, then driver (version), then host. On Load it builds the merged tree and queues
 * one QVUpgradeThreadClass per host. Each work item shares the tree nodes, the progress bar and a
 * log writer on a temp file. Each item's CheckThread event is counted. When the count reaches the
 * host count, the progress bar fills, button2 turns into OK, export is enabled and each host is
 * refreshed in HostInfoManager. Closing by the user is blocked until button2 is pressed. The log
 * is closed on FormClosed and the pool is shut down on application exit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Amib.Threading;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using log4net;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;
using Fenvevo.Host.Services.PrinterUpgradeProcessing;
using Fenvevo.Host.Applications.HostInfo;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.QVGUI
{
    internal class QVUpgradeProcess : Form
    {
	    /// <summary>
	    /// These locks are static, so they are shared by every open instance of this form.
	    /// </summary>
	    private static object threadCount_Lock = new object();
	    private static object buttonLock = new object();
	    private static object progressLock = new object();
	    
        private string savefilepath;

    	private delegate void SetButtonText();

    	private delegate void SetProgressBarControl();

        private bool thread_state = true;

        private PrinterUpgradeParam parameters = new PrinterUpgradeParam();
		
		/// <summary>
		/// The arguments are the idle timeout in milliseconds, the maximum and the minimum worker
		/// threads, so at most 15 host upgrades run at once.
		/// </summary>
		private SmartThreadPool smartThreadPool = new SmartThreadPool(10000, 15, 1);
		
		/// <summary>
		/// Opened in Load before any work is queued and written by every worker. It is flushed
		/// before export and closed in FormClosed.
		/// </summary>
		private System.IO.StreamWriter file;
		/// <summary>
		/// Number of host work items that have raised CheckThread so far.
		/// </summary>
		private int threadcount = 0;

		/// <summary>
		/// Set only by button2, so IFormClosing lets that close through.
		/// </summary>
		private bool close = false;

		private IContainer components;

		private Button button1;

		private GroupBox groupBox1;

		private Button button2;

		private Label label1;

		private ProgressBar qvupgrade_progressBar;

		private ImageList imageList1;

		private Commonctrl.ProcessTreeview treeView_qv_upgrade;

        public QVUpgradeProcess(PrinterUpgradeParam param)
        {
            InitializeComponent();
            parameters = param;
            // GetTempFileName creates an empty temp file whose path receives the upgrade log.
            savefilepath = Path.GetTempFileName();
            smartThreadPool.Start();
            WindowManager.SetFormIcon(this);
        }

        private void SetButtonValue()
        {
            lock (buttonLock)
            {
                button2.Text = StringResources.ok;
                label1.Text = StringResources.upgraded;
                button1.Enabled = true;
                button2.Enabled = true;
                treeView_qv_upgrade.ExpandAll();
            }
        }

        private void SetProgressBarValue()
        {
            lock (progressLock)
            {
                qvupgrade_progressBar.MarqueeAnimationSpeed = 0;
                qvupgrade_progressBar.Style = ProgressBarStyle.Continuous;
                qvupgrade_progressBar.Minimum = 0;
                qvupgrade_progressBar.Maximum = 100;
                qvupgrade_progressBar.Value = qvupgrade_progressBar.Maximum;
            }
        }
		
		/// <summary>
		/// Raised once per host work item through CheckThread. For example, with three hosts the
		/// third call fills the progress bar, switches the buttons and refreshes all three hosts.
		/// The UI updates run only on the InvokeRequired branches, marshalled through Invoke.
		/// </summary>
		public void myPrivateEvHandler(object sender, EventArgs e)
		{
			lock (threadCount_Lock)
			{
				threadcount++;
			}
			if (threadcount == parameters.HostPropertyList.Count)
			{
                if (qvupgrade_progressBar.InvokeRequired)
				{
					SetProgressBarControl program = new SetProgressBarControl(SetProgressBarValue);
					qvupgrade_progressBar.Invoke(program);
				}
				if (button2.InvokeRequired)
				{
					SetButtonText setButtonOk = new SetButtonText(SetButtonValue);
					button2.Invoke(setButtonOk);
				}
				for (int i = 0; i < parameters.HostPropertyList.Count; i++)
				{
                    HostInfoManager.Instance.RefreshHost(parameters.HostPropertyList[i].HostName);
				}
			}
		}
		/// <summary>
		/// Returns the index of the top-level queue node whose text compares equal to QueueName, or
		/// -1 when there is none.
		/// </summary>
		private int GetQueueNode(string QueueName)
		{
			for (int i = 0; i < treeView_qv_upgrade.Nodes.Count; i++)
			{
				if (treeView_qv_upgrade.Nodes[i].Text.CompareTo(QueueName) == 0)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Matches the "Name (version)" label format built in Load. Any exception, such as an index
		/// that is out of range, yields -1 like a miss.
		/// </summary>
		private int GetDriverNode(string DriverName, int index, string version)
		{
			try
			{
				for (int i = 0; i < treeView_qv_upgrade.Nodes[index].Nodes.Count; i++)
				{
					if ((DriverName + " (" + version + ")").CompareTo(treeView_qv_upgrade.Nodes[index].Nodes[i].Text) == 0)
					{
						return i;
					}
				}
			}
			catch (Exception)
			{
			}
			return -1;
		}
		
		private void QVUpgradeProcess_Load(object sender, EventArgs e)
		{
			Application.ApplicationExit += new EventHandler(OnApplicationExit);
		    file = new StreamWriter(savefilepath);
            button1.Enabled = false;
            // Posted so that the tree building and work queuing run after Load returns.
            BeginInvoke(new MethodInvoker(() =>
            {
			    FormClosing += new FormClosingEventHandler(IFormClosing);
			    
                IntPtr hMenu = PrinterUpgradeControl.GetSystemMenu(Handle, false);
                int menuItemCount = PrinterUpgradeControl.GetMenuItemCount(hMenu);
                // 1024 is the Win32 MF_BYPOSITION flag, so the last entry of the window's system
                // menu is removed by position.
                PrinterUpgradeControl.RemoveMenu(hMenu, menuItemCount - 1, 1024);
                for (int i = 0; i < parameters.HostPropertyList.Count; i++)
                {
                    for (int j = 0; j < parameters.HostPropertyList[i].Printer_DriverParam.Count; j++)
                    {
                        for (int k = 0; k < parameters.HostPropertyList[i].Printer_DriverParam[j].QueueList.Count; k++)
                        {
                            // Nodes are merged. For example, hosts H1 and H2 that both have queue
                            // Q with driver D version 1 produce the single branch Q, D (1), with
                            // leaves H1 and H2.
                            int queueNode = GetQueueNode(parameters.hostPropertyList[i].Printer_DriverParam[j].QueueList[k]);
                            if (queueNode == -1)
                            {
                                TreeNode treeNode = new TreeNode(parameters.HostPropertyList[i].Printer_DriverParam[j].QueueList[k], 2, 2);
                                treeView_qv_upgrade.Nodes.Add(treeNode);
                                TreeNode treeNode2 = new TreeNode(parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName + " (" + parameters.HostPropertyList[i].Printer_DriverParam[j].Driver_Version + ")", 2, 2);
                                treeNode.Nodes.Add(treeNode2);
                                TreeNode treeNode3 = new TreeNode(parameters.hostPropertyList[i].HostName, 2, 2);
                                treeNode2.Nodes.Add(treeNode3);
                            }
                            else
                            {
                                int driverNode = GetDriverNode(parameters.hostPropertyList[i].Printer_DriverParam[j].DriverName, queueNode, parameters.HostPropertyList[i].Printer_DriverParam[j].Driver_Version);
                                if (driverNode == -1)
                                {
                                    TreeNode treeNode4 = new TreeNode(parameters.HostPropertyList[i].Printer_DriverParam[j].DriverName + " (" + parameters.HostPropertyList[i].Printer_DriverParam[j].Driver_Version + ")", 2, 2);
                                    treeView_qv_upgrade.Nodes[queueNode].Nodes.Add(treeNode4);
                                    TreeNode treeNode5 = new TreeNode(parameters.hostPropertyList[i].HostName, 2, 2);
                                    treeNode4.Nodes.Add(treeNode5);
                                }
                                else
                                {
                                    TreeNode treeNode6 = new TreeNode(parameters.hostPropertyList[i].HostName, 2, 2);
                                    treeView_qv_upgrade.Nodes[queueNode].Nodes[driverNode].Nodes.Add(treeNode6);
                                }
                            }
                        }
                        treeView_qv_upgrade.ExpandAll();
                    }
                    // Exactly one work item per host, identified by index i. The tree's node
                    // collection, the progress bar and the log writer are passed to every item.
                    QVUpgradeThreadClass program = new QVUpgradeThreadClass(i, parameters, treeView_qv_upgrade.Nodes, qvupgrade_progressBar, file);
                    program.CheckThread += new EventHandler(myPrivateEvHandler);
                    smartThreadPool.QueueWorkItem(program.PrinterUpgrade);
                }
            }));
		}
		
		public void OnApplicationExit(object sender, EventArgs e)
		{
			try
			{
				// Any exception from shutting down the pool is ignored.
				smartThreadPool.Shutdown();
			}
			catch (Exception)
			{
			}
		}

		private void button2_Click(object sender, EventArgs e)
		{
			close = true;
			Close();
		}

		private void IFormClosing(object sender, FormClosingEventArgs e)
		{
			// Only user-initiated closes without the flag are cancelled. Other close reasons, such
			// as application exit, pass.
			if (e.CloseReason == CloseReason.UserClosing && !close)
			{
				e.Cancel = true;
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// Export works only after SetButtonValue has switched button2 to the OK text, that is,
			// after every host finished.
			if (button2.Text == StringResources.ok)
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Title = StringResources.Save_the_export;
				saveFileDialog.CheckFileExists = false;
				saveFileDialog.DefaultExt = ".txt";
				saveFileDialog.Filter = StringResources.txt_dialog_filter;
				saveFileDialog.FilterIndex = 1;
				saveFileDialog.RestoreDirectory = true;
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					// Flushing first pushes buffered lines into the temp file, which CopyTo then
					// writes over any existing target.
					file.Flush();
					FileInfo fileInfo = new FileInfo(savefilepath);
					fileInfo.CopyTo(saveFileDialog.FileName, true);
				}
			}
		}

		private void QVUpgradeProcess_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Releases the log writer. Export is no longer possible after this.
			file.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The progress bar starts as a marquee until SetProgressBarValue switches it to a full
		/// continuous bar. The tree receives imageList1, and button2 is the AcceptButton.
		/// </summary>
		private void InitializeComponent()
		{
		    this.components = new System.ComponentModel.Container();
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QVUpgradeProcess));
		    this.button1 = new System.Windows.Forms.Button();
		    this.groupBox1 = new System.Windows.Forms.GroupBox();
		    this.button2 = new System.Windows.Forms.Button();
		    this.label1 = new System.Windows.Forms.Label();
		    this.imageList1 = new System.Windows.Forms.ImageList(this.components);
		    this.qvupgrade_progressBar = new System.Windows.Forms.ProgressBar();
		    this.treeView_qv_upgrade = new Fenvevo.Host.Applications.Commonctrl.ProcessTreeview(this.imageList1);
		    this.SuspendLayout();
		    // 
		    // button1
		    // 
		    resources.ApplyResources(this.button1, "button1");
		    this.button1.Name = "button1";
		    this.button1.UseVisualStyleBackColor = true;
		    this.button1.Click += new System.EventHandler(this.button1_Click);
		    // 
		    // groupBox1
		    // 
		    resources.ApplyResources(this.groupBox1, "groupBox1");
		    this.groupBox1.Name = "groupBox1";
		    this.groupBox1.TabStop = false;
		    // 
		    // button2
		    // 
		    resources.ApplyResources(this.button2, "button2");
		    this.button2.Name = "button2";
		    this.button2.UseVisualStyleBackColor = true;
		    this.button2.Click += new System.EventHandler(this.button2_Click);
		    // 
		    // label1
		    // 
		    resources.ApplyResources(this.label1, "label1");
		    this.label1.Name = "label1";
		    // 
		    // imageList1
		    // 
		    this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
		    this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		    this.imageList1.Images.SetKeyName(0, "StatusReadyOKSmall16x16.png");
		    this.imageList1.Images.SetKeyName(1, "StatusCriticalSmall16x16.png");
		    // 
		    // qvupgrade_progressBar
		    // 
		    resources.ApplyResources(this.qvupgrade_progressBar, "qvupgrade_progressBar");
		    this.qvupgrade_progressBar.Name = "qvupgrade_progressBar";
		    this.qvupgrade_progressBar.Step = 0;
		    this.qvupgrade_progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
		    // 
		    // treeView_qv_upgrade
		    // 
		    this.treeView_qv_upgrade.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
		    resources.ApplyResources(this.treeView_qv_upgrade, "treeView_qv_upgrade");
		    this.treeView_qv_upgrade.ImageList = this.imageList1;
		    this.treeView_qv_upgrade.LineColor = System.Drawing.Color.Silver;
		    this.treeView_qv_upgrade.Name = "treeView_qv_upgrade";
		    // 
		    // QVUpgradeProcess
		    // 
		    this.AcceptButton = this.button2;
		    resources.ApplyResources(this, "$this");
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.Controls.Add(this.treeView_qv_upgrade);
		    this.Controls.Add(this.qvupgrade_progressBar);
		    this.Controls.Add(this.button1);
		    this.Controls.Add(this.groupBox1);
		    this.Controls.Add(this.button2);
		    this.Controls.Add(this.label1);
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		    this.MaximizeBox = false;
		    this.MinimizeBox = false;
		    this.Name = "QVUpgradeProcess";
		    this.ShowIcon = false;
		    this.ShowInTaskbar = false;
		    this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.QVUpgradeProcess_FormClosed);
		    this.Load += new System.EventHandler(this.QVUpgradeProcess_Load);
		    this.ResumeLayout(false);
		    this.PerformLayout();

        }
    }
}
