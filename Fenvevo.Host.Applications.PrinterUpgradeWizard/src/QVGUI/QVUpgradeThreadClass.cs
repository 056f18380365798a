/*
 * Runs printer driver upgrades for one host entry of the upgrade parameters. It reports each
 * outcome in two ways: as a node in a three-level tree (queue, then driver with version, then
 * host) and as a text summary written to a caller-supplied log writer. The constructor fixes which
 * host entry is used and creates the controller that performs that host's installs. PrinterUpgrade
 * matches every driver entry of the host against every queue through the node lookup helpers, then
 * passes result nodes to the tree's thread through the AddToTreeNode delegate and AddSubChildNode.
 * When a run finishes or fails, CheckThread is raised once if it has subscribers.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;

namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.QVGUI
{
	class QVUpgradeThreadClass
	{
		 /// <summary>
		 /// Index into parameters.HostPropertyList; every lookup, install and summary entry in this
		 /// class uses this one host entry.
		 /// </summary>
		 int hostpropertyindex ;
		 PrinterUpgradeParam parameters;
		 ProgressBar upgradeprogressbar;
		 /// <summary>
		 /// Top-level queue nodes. Their children are "driver (version)" nodes, whose children are
		 /// host-name nodes, and results are added beneath those host nodes.
		 /// </summary>
		 TreeNodeCollection rootnode;
		 PrinterUpgradeController puc;
		 /// <summary>
		 /// Caller-supplied log writer; this class writes to it and flushes, but never closes it.
		 /// </summary>
		 StreamWriter file;

		 #region Events

		 /// <summary>
		 /// Raised by PrinterUpgrade on the thread that runs it, so handlers that touch controls
		 /// must marshal themselves.
		 /// </summary>
		 public event EventHandler CheckThread;	
		 public event EventHandler DisableBackBtn;	
		 #endregion

		 #region Constructors

		public QVUpgradeThreadClass(int _hostpropertyindex, PrinterUpgradeParam param, TreeNodeCollection _rootnode, ProgressBar qv_upgradeProgressbar, StreamWriter _file)
		{

            
            this.hostpropertyindex = _hostpropertyindex;
			this.parameters = param;            
            this.rootnode = _rootnode;
            this.upgradeprogressbar = qv_upgradeProgressbar;
            // The controller is bound to the host name here, so an out-of-range host index throws
            // at construction rather than during the upgrade.
            this.puc = new PrinterUpgradeController(this.parameters.HostPropertyList[this.hostpropertyindex].HostName);
			this.file=_file;
		}

		#endregion

		#region Method

		
		/// <summary>
		/// Linear scan returning the index of the first queue node whose text equals the name with
		/// a case-sensitive, culture-aware comparison, or -1 when none does.
		/// </summary>
		private int GetQueueNode(string QueueName)
		{
			for(int i=0;i < rootnode.Count;i++)
			{
				if(string.Compare(rootnode[i].Text,QueueName)==0){return i;}
			}
			return -1;
		}

		private int GetDriverNode(string DriverName , int index ,string version)
		{
			// Any exception, such as an out-of-range queue index, is swallowed and reported as -1,
			// the same result as not found.
			try
			{
				for(int i=0;i<rootnode[index].Nodes.Count;i++)
				{
					// Driver nodes carry the version in their text, so for driver "DRV" and
					// version "1.2" the match target is "DRV (1.2)".
					string name = DriverName + " (" +version + ")";
					if(string.Compare(rootnode[index].Nodes[i].Text,name)==0){return i;}
				}
			}

			catch(Exception )
			{
			}
			return -1;

		}

		/// <summary>
		/// Searches the host-name children of one queue's driver node; a bad queue or driver index
		/// yields -1 instead of throwing.
		/// </summary>
		private int GetHostNode(string HostName, int index,int driverIndex)
		{
			try
			{
				for(int i=0;i<rootnode[index].Nodes[driverIndex].Nodes.Count;i++)
				{
					if(string.Compare(rootnode[index].Nodes[driverIndex].Nodes[i].Text,HostName)==0){return i;}
				}
			}
			catch(Exception )
			{
			}
			return -1;
		}

		/// <summary>
		/// For each driver entry of this host, every queue whose driver node and host node both
		/// match is upgraded. A driver listed under several queues is therefore installed once per
		/// queue. The 32-bit install runs before the 64-bit one, and each install adds one summary
		/// line and one result node. On any exception the partial summary and the error are logged,
		/// CheckThread is raised if it was not yet, and null is returned.
		/// </summary>
		public object PrinterUpgrade(object state)
		{
			string printers_upgraded="";
			// Stays false until the first summary entry is appended, so only later entries are
			// prefixed with a newline and the summary has no leading blank line.
			bool first_host=false;
			// Set once the summary has been written, so that a failure in a CheckThread handler
			// does not make the catch block log or raise the event a second time.
			bool thread_checked=false;
			try
			{
				for(int k = 0; k < this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam.Count;k++)
				{
					// Reset for each driver entry; -1 marks that no install was attempted for that
					// bitness.
					int ret1  = -1;
					int ret2  = -1;
					
					for(int i=0;i < rootnode.Count ;i++)
					{
						
						// A queue qualifies only if it holds a driver node with this name and
						// installed version, and beneath that node a node named after this host.
						int driverIndex = this.GetDriverNode(this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[k].DriverName,i,this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[k].Driver_Version);
						if(driverIndex!=-1)
						{
							int hostIndex= this.GetHostNode(this.parameters.HostPropertyList[this.hostpropertyindex].HostName,i,driverIndex);
							if(hostIndex!=-1)
							{
								if(this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[k].Is32BitDriverPresent)
								{
									//update the driver with new driver
									ret1= this.puc.DriverInstallation(this.parameters.HostPropertyList[this.hostpropertyindex].HostName,this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[k].DriverName ,this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[k].Inf_Filepath,StringResources.x_thirtytwo_bit,true);
									// With host H and driver D, the first entry reads "\tH\<32-bit
									// label>\D" and later entries read "\n\tH\<label>\D", so each
									// install occupies its own tab-indented line.
									if(first_host)
									{
										printers_upgraded = printers_upgraded + "\n" + "\t" + this.parameters.HostPropertyList[this.hostpropertyindex].HostName  + "\\" + StringResources.x_thirtytwo_bit  + "\\" + this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[k].DriverName ;									
									}
									else
									{
										printers_upgraded = printers_upgraded + "\t" + this.parameters.HostPropertyList[this.hostpropertyindex].HostName + "\\" + StringResources.x_thirtytwo_bit + "\\" + this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[k].DriverName ;
										first_host = true;
									
									}
							
									// Result codes map to nodes as follows. Code 0 gives success,
									// image 0, with "old->new" versions, where the new version is
									// read from the INF file. Codes 9999, 18 or 578, and 2 give
									// specific localized messages, and other codes give a generic
									// failure. Every failure node uses image 1.
									if(ret1==0)
									{
										TreeNode tnode = new TreeNode (StringResources.driver_upgraded + ' ' + StringResources.x_thirtytwo_bit + ' '  + '(' + this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[k].Driver_Version + "->" + Fenvevo.Host.HostController.HostController.Instance.GetInfDisplayVersion(this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[k].Inf_Filepath) + ')' ,0,0);
										if(this.rootnode[i].TreeView.InvokeRequired)
										{
											// This branch uses Invoke, which waits until the
											// tree's thread has added the node; the other outcomes
											// use BeginInvoke, which queues the addition and
											// continues at once.
											AddToTreeNode dlg = new AddToTreeNode(AddSubChildNode);
											this.rootnode[i].TreeView.Invoke(dlg,new object[]{tnode,i,driverIndex, hostIndex});
										}
										// On success the summary gets the plain upgraded text, so
										// the old-to-new version pair appears only in the tree.
										printers_upgraded = printers_upgraded + "\\" + StringResources.driver_upgraded;
									}

									else if(ret1==9999)
									{
										TreeNode tnode = new TreeNode(LocalizeManager.GetLocalized("busystatus") + ' ' + StringResources.x_thirtytwo_bit ,1,1);
										if(this.rootnode[i].TreeView.InvokeRequired)
										{
											this.rootnode[i].TreeView.BeginInvoke(new AddToTreeNode(AddSubChildNode),new object[]{tnode,i,driverIndex, hostIndex});
										}
										printers_upgraded = printers_upgraded + "\\" + tnode.Text;
					
									}
									else if(ret1==18 || ret1 == 578)
									{
										TreeNode tnode = new TreeNode(LocalizeManager.GetLocalized("driver_upgrade_failed1") + ' ' +  StringResources.x_thirtytwo_bit,1,1);
										if(this.rootnode[i].TreeView.InvokeRequired)
										{
											this.rootnode[i].TreeView.BeginInvoke(new AddToTreeNode(AddSubChildNode),new object[]{tnode,i,driverIndex, hostIndex});
										}
										printers_upgraded = printers_upgraded + "\\" + tnode.Text;

									}
									else if(ret1 == 2)
									{
										TreeNode tnode = new TreeNode(LocalizeManager.GetLocalized("new_string_for_unsigned")+' '+ StringResources.x_thirtytwo_bit,1,1);
										if(this.rootnode[i].TreeView.InvokeRequired)
										{
											this.rootnode[i].TreeView.BeginInvoke(new AddToTreeNode(AddSubChildNode),new object[]{tnode,i,driverIndex, hostIndex});
										}
										printers_upgraded = printers_upgraded + "\\" + tnode.Text;
									}
									else if(ret1!=-1 && ret1!=0)
									{
										// Code 0 is handled above, so this branch takes every
										// remaining code except -1; a -1 result adds neither a
										// node nor a status suffix.
										TreeNode tnode = new TreeNode(StringResources.driver_upgrade_failed + ' '+ StringResources.x_thirtytwo_bit,1,1);
										if(this.rootnode[i].TreeView.InvokeRequired)
										{
											this.rootnode[i].TreeView.BeginInvoke(new AddToTreeNode(AddSubChildNode),new object[]{tnode,i,driverIndex, hostIndex});
										}
										printers_upgraded = printers_upgraded + "\\" + tnode.Text;
									}

								}

								// The 64-bit install uses Inf_Filepath64 and runs after the 32-bit
								// one for the same queue, whatever the 32-bit result was.
								if(this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[k].Is64BitDriverPresent)
								{
									//update the driver with new driver
									ret2= this.puc.DriverInstallation(this.parameters.HostPropertyList[this.hostpropertyindex].HostName,this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[k].DriverName ,this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[k].Inf_Filepath64,StringResources.x_sixtyfour_bit,true) ;
									if(first_host)
									{
										printers_upgraded = printers_upgraded + "\n" + "\t" + this.parameters.HostPropertyList[this.hostpropertyindex].HostName + "\\" + StringResources.x_sixtyfour_bit   + "\\" + this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[k].DriverName ;									
									}
									else
									{
										printers_upgraded = printers_upgraded + "\t" + this.parameters.HostPropertyList[this.hostpropertyindex].HostName + "\\" + StringResources.x_sixtyfour_bit  + "\\" + this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[k].DriverName ;
										first_host = true;
									
									}
							
									if(ret2==0)
									{
										// The new version shown here is read from the 64-bit INF,
										// so the 32-bit and 64-bit nodes can show different
										// targets.
										TreeNode tnode = new TreeNode (StringResources.driver_upgraded + ' ' + StringResources.x_sixtyfour_bit + ' '  + '(' + this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[k].Driver_Version + "->" + Fenvevo.Host.HostController.HostController.Instance.GetInfDisplayVersion(this.parameters.HostPropertyList[this.hostpropertyindex].Printer_DriverParam[k].Inf_Filepath64) + ')' ,0,0);
										if(this.rootnode[i].TreeView.InvokeRequired)
										{
											this.rootnode[i].TreeView.BeginInvoke(new AddToTreeNode(AddSubChildNode),new object[]{tnode,i,driverIndex, hostIndex});
										}
										printers_upgraded = printers_upgraded + "\\" + StringResources.driver_upgraded;
									}

									else if(ret2==9999)
									{
										TreeNode tnode = new TreeNode(LocalizeManager.GetLocalized("busystatus") + ' ' + StringResources.x_sixtyfour_bit ,1,1);
										if(this.rootnode[i].TreeView.InvokeRequired)
										{
											this.rootnode[i].TreeView.BeginInvoke(new AddToTreeNode(AddSubChildNode),new object[]{tnode,i,driverIndex, hostIndex});
										}
										printers_upgraded = printers_upgraded +"\\" + tnode.Text;
					
									}
									else if(ret2==18 || ret2 == 578)
									{
										TreeNode tnode = new TreeNode(LocalizeManager.GetLocalized("driver_upgrade_failed1") + ' ' + StringResources.x_sixtyfour_bit ,1,1);
										if(this.rootnode[i].TreeView.InvokeRequired)
										{
											this.rootnode[i].TreeView.BeginInvoke(new AddToTreeNode(AddSubChildNode),new object[]{tnode,i,driverIndex, hostIndex});
										}
										printers_upgraded = printers_upgraded + "\\" + tnode.Text;

									}
									else if(ret2 == 2)
									{
										TreeNode tnode = new TreeNode(LocalizeManager.GetLocalized("new_string_for_unsigned") + ' ' + StringResources.x_sixtyfour_bit,1,1);
										
										if(this.rootnode[i].TreeView.InvokeRequired)
										{
											this.rootnode[i].TreeView.BeginInvoke(new AddToTreeNode(AddSubChildNode),new object[]{tnode,i,driverIndex, hostIndex});
										}
										printers_upgraded = printers_upgraded + "\\" + tnode.Text;
									}
									else if(ret2!=-1 && ret2!=0)
									{
										TreeNode tnode = new TreeNode(StringResources.driver_upgrade_failed +' '+ StringResources.x_sixtyfour_bit,1,1);
										if(this.rootnode[i].TreeView.InvokeRequired)
										{
											this.rootnode[i].TreeView.BeginInvoke(new AddToTreeNode(AddSubChildNode),new object[]{tnode,i,driverIndex,hostIndex});
										}
										printers_upgraded = printers_upgraded + "\\" + tnode.Text;
									}

								}
							}
						}
					}
				}

                // The log gets the whole summary in one write, only after every driver entry and
                // queue has been processed.
                this.file.WriteLine(printers_upgraded);
                this.file.Flush();
				// Marked before the event is raised, so an exception thrown by a handler lands in
				// the catch with this flag set and is ignored there.
				thread_checked = true;
				if(this.CheckThread!=null)
				{
					this.CheckThread(this,EventArgs.Empty);
				}
			}
			catch (Exception ex)
			{
				if(!thread_checked)
				{
					// Failures while writing the log are swallowed so that CheckThread is still
					// raised after an error.
					try
					{
						// The newline is added only when entries exist; with an empty summary the
						// log line is just a tab followed by the message.
						this.file.WriteLine(printers_upgraded + (first_host ? "\n" : "") + "\t" + ex.Message);
						this.file.Flush();
					}
					catch (Exception )
					{
					}
					if(this.CheckThread!=null)
					{
						this.CheckThread(this,EventArgs.Empty);
					}
				}
			}

			// The return value is always null; results reach callers only through the tree, the
			// log and the CheckThread event.
			return null;
		}							
		
		/// <summary>
		/// Adds the result under queue nc, driver snc and host hn, using indices from the lookups,
		/// then expands the whole tree so the new node is visible. As a control update, it has to
		/// run on the tree's thread.
		/// </summary>
		void AddSubChildNode(TreeNode tnode,int nc,int snc,int hn)
		{
			this.rootnode[nc].Nodes[snc].Nodes[hn].Nodes.Add(tnode);
			this.rootnode[nc].TreeView.ExpandAll();
		}

		/// <summary>
		/// The four parameters match AddSubChildNode, in the order Invoke and BeginInvoke pass them
		/// in their object arrays: node, queue, driver and host index.
		/// </summary>
		delegate void AddToTreeNode(TreeNode tnode,int x,int y,int z);

		#endregion
	}
}
