/*
 * Upgrades printer drivers on one host, chosen by its index in parameters.HostPropertyList, as an
 * object-in, object-out work item. PrinterUpgrade walks the top-level tree nodes. For each node
 * whose text equals one of the host's driver names, it installs the 32-bit and/or 64-bit driver
 * through a PrinterUpgradeController bound to that host. Each install's status code becomes a line
 * of log text and a child tree node, which is posted to the tree's thread with BeginInvoke and
 * added by AddChildNode. After the loop, or after an exception, the gathered text goes to the
 * caller's StreamWriter and CheckThread is raised.
 */
using System;
using System.Windows.Forms;
using log4net;
using System.IO;
using Fenvevo.Host.HostController;
using Fenvevo.Core.CoreServices;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Host.Applications.PrinterUpgradeWizard.StringResource;
namespace Fenvevo.Host.Applications.PrinterUpgradeWizard.HVGUI
{
	class HVUpgradeThreadClass
	{
		/// <summary>
		/// Index into parameters.HostPropertyList that picks the single host this instance
		/// upgrades.
		/// </summary>
		private int hostpropertyindex;
		private PrinterUpgradeParam parameters;
		/// <summary>
		/// Top-level result tree nodes. Each node's Text is matched against driver names, and the
		/// node receives result children.
		/// </summary>
		private System.Windows.Forms.TreeNodeCollection rootnode;
        private System.Windows.Forms.TreeNodeCollection addlnodes;
        /// <summary>
        /// Controller created once per instance for the selected host's name.
        /// </summary>
        private PrinterUpgradeController puc;
        /// <summary>
        /// The signature matches AddChildNode and AddSubChildNode so they can be marshalled with
        /// BeginInvoke.
        /// </summary>
        delegate void AddToTreeNode(TreeNode tnode,int x);
        /// <summary>
        /// Log writer supplied by the caller; this class writes to it and flushes it but does not
        /// close it.
        /// </summary>
        private StreamWriter file;
       
		/// <summary>
		/// The host name is read here, so host_properytyindex must already be valid for
		/// param.HostPropertyList or the indexer throws during construction.
		/// </summary>
		public HVUpgradeThreadClass(int host_properytyindex,PrinterUpgradeParam param, System.Windows.Forms.TreeNodeCollection _rootnode, System.Windows.Forms.ProgressBar upgrade_progressbar,StreamWriter _file)
		{
			hostpropertyindex=host_properytyindex;
			parameters=param;
			rootnode=_rootnode;
           
            puc = new PrinterUpgradeController(parameters.HostPropertyList[hostpropertyindex].HostName);
			file=_file;
		}

		/// <summary>
		/// Raised once per PrinterUpgrade call, on success or failure, on the thread that runs
		/// PrinterUpgrade.
		/// </summary>
		public event System.EventHandler CheckThread;
		/// <summary>
		/// Work-item entry point that always returns null. An exception from any step stops the
		/// upgrade loop; the results gathered so far are logged and CheckThread is still raised.
		/// </summary>
		public object PrinterUpgrade(Object state)
		{
			// Declared outside the try so the catch block can still log what was gathered before a
			// failure.
			string txt_result="";
			try
			{
				
				txt_result="";
				for(int i=0;i<rootnode.Count;i++)
				{       //To skip additional/custom driver string under main driver string
					if(rootnode[i].Text==StringResources.addl_driver)
						continue;
					// Every driver of the host is compared with the node text, so a node matching
					// several driver entries triggers an install for each of them.
					for(int j=0;j<parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam.Count;j++)
					{
						if(rootnode[i].Text==(parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[j].DriverName))
						{
							// The 32-bit and 64-bit blocks are independent, so a driver with both
							// present is installed twice, once per architecture.
							if(parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[j].Is32BitDriverPresent==true)
							{   
								// DriverInstallation returns a status code: 0 is handled as
								// success, while 9999, 18 or 578, and 2 each get their own
								// message, and any other value gets the generic failure text.
								int st=puc.DriverInstallation(parameters.hostPropertyList[hostpropertyindex].HostName,parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[j].DriverName,parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[j].Inf_Filepath,StringResources.x_thirtytwo_bit,true);
								// Only the entry for root node 0 and driver 0 has no leading
								// newline. Each entry ends in \r, so the next 32-bit entry's \n
								// completes a \r\n pair. Two drivers give
								// \t<first>\r\n\t<second>\r.
								if(i==0 && j==0)
								{
									txt_result +="\t"+parameters.HostPropertyList[hostpropertyindex].HostName+"\\"+StringResources.x_thirtytwo_bit+"\\"+parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[j].DriverName;
								}
								else
								{
									txt_result +="\n\t"+parameters.HostPropertyList[hostpropertyindex].HostName+"\\"+StringResources.x_thirtytwo_bit+"\\"+parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[j].DriverName;
								}
								if(st==0)
								{
									txt_result +="\\"+StringResources.driver_upgraded+"("+StringResources.x_thirtytwo_bit+")\r";
									// The success node uses image index 0 and shows the old
									// Driver_Version next to the version HostController reports
									// for the inf file. Failure nodes below use image index 1.
									TreeNode newtreenode=new TreeNode(StringResources.driver_upgraded+" "+StringResources.x_thirtytwo_bit+" ("+parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[j].Driver_Version+"->"+HostController.HostController.Instance.GetInfDisplayVersion(parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[j].Inf_Filepath)+")",0,0);
                                    // BeginInvoke queues AddChildNode on the tree's thread and
                                    // returns at once, so the node may appear after the loop has
                                    // moved on. i is passed as an argument so the queued call
                                    // targets this root node.
                                    if(rootnode[i].TreeView.InvokeRequired)
                                    {
                                        rootnode[i].TreeView.BeginInvoke(new AddToTreeNode(AddChildNode),newtreenode,i);
                                    }
								}
								else if(st==9999)///when both or either USB/USB_PS Printer is ON
								{
									txt_result +="\\"+StringResources.driver_upgrade_failed+"("+StringResources.x_thirtytwo_bit+")\r";
									TreeNode newtreenode=new TreeNode(LocalizeManager.GetLocalized("busystatus")+" "+StringResources.x_thirtytwo_bit,1,1);
                                    if (rootnode[i].TreeView.InvokeRequired)
                                    {
                                        rootnode[i].TreeView.BeginInvoke(new AddToTreeNode(AddChildNode), newtreenode, i);
                                    }
								}
                                else if (st == 18 || st == 578)//driver is being modified by another process 
                                {
                                    txt_result += "\\" + StringResources.driver_upgrade_failed + "(" + StringResources.x_thirtytwo_bit + ")\r";
									TreeNode newtreenode=new TreeNode(Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("driver_upgrade_failed1")+" "+StringResources.x_thirtytwo_bit,1,1);
                                    if (rootnode[i].TreeView.InvokeRequired)
                                    {
                                        rootnode[i].TreeView.BeginInvoke(new AddToTreeNode(AddChildNode), newtreenode, i);
                                    }
                                }
                                else if (st == 2)//Unsigned Inf is passed for Installation
                                {
                                    txt_result += "\\" + Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("new_string_for_unsigned") + "(" + StringResources.x_thirtytwo_bit + ")\r";
									TreeNode newtreenode=new TreeNode(Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("new_string_for_unsigned")+" "+StringResources.x_thirtytwo_bit,1,1);
                                    if (rootnode[i].TreeView.InvokeRequired)
                                    {
                                        rootnode[i].TreeView.BeginInvoke(new AddToTreeNode(AddChildNode), newtreenode, i);
                                    }
                                }
								else //any other failure case
								{
									txt_result +="\\"+StringResources.driver_upgrade_failed+"("+StringResources.x_thirtytwo_bit+")\r";
									TreeNode newtreenode=new TreeNode(StringResources.driver_upgrade_failed+" "+StringResources.x_thirtytwo_bit,1,1);
									if(rootnode[i].TreeView.InvokeRequired)
									{
										rootnode[i].TreeView.BeginInvoke(new AddToTreeNode(AddChildNode),newtreenode,i);
									}
									
								}
							}
							// Checked even when the 32-bit install above failed, since its status
							// is not consulted here.
							if(parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam [j].Is64BitDriverPresent==true)
							{
								// Same call as the 32-bit install but with Inf_Filepath64 and the
								// 64-bit architecture string.
								int st=puc.DriverInstallation(parameters.HostPropertyList[hostpropertyindex].HostName,parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[j].DriverName,parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[j].Inf_Filepath64,StringResources.x_sixtyfour_bit,true);
								// Unlike the 32-bit entry, this one starts with a tab only, so it
								// follows the previous entry's \r directly.
								txt_result +="\t"+parameters.HostPropertyList[hostpropertyindex].HostName+"\\"+StringResources.x_sixtyfour_bit+"\\"+parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[j].DriverName;
								if(st==0)
								{
									txt_result +="\\"+StringResources.driver_upgraded+"("+StringResources.x_sixtyfour_bit+")\r";
									TreeNode newtreenode=new TreeNode(StringResources.driver_upgraded+" "+StringResources.x_sixtyfour_bit+" ("+parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[j].Driver_Version+"->"+HostController.HostController.Instance.GetInfDisplayVersion(parameters.HostPropertyList[hostpropertyindex].Printer_DriverParam[j].Inf_Filepath64)+")",0,0);
                                    if(rootnode[i].TreeView.InvokeRequired)
                                    {
                                        
                                        rootnode[i].TreeView.BeginInvoke(new AddToTreeNode(AddChildNode),newtreenode,i);
                                    }
								}
								else if(st==9999) //when both or either USB/USB_PS Printer is ON
								{
									txt_result +="\\"+StringResources.driver_upgrade_failed+"("+StringResources.x_sixtyfour_bit+")\r";
									TreeNode newtreenode=new TreeNode(LocalizeManager.GetLocalized("busystatus")+" "+StringResources.x_sixtyfour_bit,1,1);
                                    if (rootnode[i].TreeView.InvokeRequired)
                                    {
                                        rootnode[i].TreeView.BeginInvoke(new AddToTreeNode(AddChildNode), newtreenode, i);
                                    }
								}
                                else if (st == 18 || st == 578)//driver is being modified by another process 
                                {
                                    txt_result += "\\" + StringResources.driver_upgrade_failed + "(" + StringResources.x_sixtyfour_bit + ")\r";
									TreeNode newtreenode=new TreeNode(Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("driver_upgrade_failed1")+" "+StringResources.x_sixtyfour_bit,1,1);
                                    if (rootnode[i].TreeView.InvokeRequired)
                                    {
                                        rootnode[i].TreeView.BeginInvoke(new AddToTreeNode(AddChildNode), newtreenode, i);
                                    }
                                }
                                else if (st == 2)//Unsigned Inf is passed for Installation
                                {
                                    txt_result += "\\" + Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("new_string_for_unsigned") + "(" + StringResources.x_sixtyfour_bit + ")\r";
									TreeNode newtreenode=new TreeNode(Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("new_string_for_unsigned")+" "+StringResources.x_sixtyfour_bit,1,1);
                                    if (rootnode[i].TreeView.InvokeRequired)
                                    {
                                        rootnode[i].TreeView.BeginInvoke(new AddToTreeNode(AddChildNode), newtreenode, i);
                                    }
                                }
								else //any other failure case
								{
									txt_result +="\\"+StringResources.driver_upgrade_failed+"("+StringResources.x_sixtyfour_bit+")\r";
									TreeNode newtreenode=new TreeNode(StringResources.driver_upgrade_failed+" "+StringResources.x_sixtyfour_bit,1,1);
                                    if (rootnode[i].TreeView.InvokeRequired)
                                    {
                                        rootnode[i].TreeView.BeginInvoke(new AddToTreeNode(AddChildNode), newtreenode, i);
                                    }
								}
							}
							
						}
					}
				}
				// The whole log text is written once, after all installs, and flushed before
				// CheckThread listeners run.
				file.WriteLine(txt_result);
                file.Flush();
                if (CheckThread != null)
                {
                    CheckThread(this, System.EventArgs.Empty);
                }
				
			}
			catch(Exception)
			{
				// The write itself may throw; that exception is swallowed so CheckThread is still
				// raised.
				try
				{
					file.WriteLine(txt_result);
					file.Flush();
				}
				catch(Exception)
				{}
				if (CheckThread != null)
				{
					CheckThread(this, System.EventArgs.Empty);
				}
			}
			return null;
		}
		/// <summary>
		/// Runs on the tree's thread through BeginInvoke, then adds the result under root node x
		/// and expands it so the new child is visible.
		/// </summary>
		private void AddChildNode(TreeNode tnode,int x)
		{
			rootnode[x].Nodes.Add(tnode);
            rootnode[x].ExpandAll();
		}
        /// <summary>
        /// Same as AddChildNode but works on addlnodes[x].
        /// </summary>
        private void AddSubChildNode(TreeNode tnode, int x)
        {
            addlnodes[x].Nodes.Add(tnode);
            addlnodes[x].ExpandAll();
        }
	}
}
