/*
 * A wizard step that collects IPv4 start/end ranges in a list view and writes them into the
 * discovery parameters as flat address pairs. Each Add runs ValidateEntries first, which checks
 * the range count, IPv4 dotted-quad syntax, that start is below end, duplicates, and the estimated
 * scan time. Accepted addresses are appended to the controller's shared PreviousIPs collection,
 * which both text boxes use for autocomplete, and that collection is saved. ParentWizard must be
 * set before SetData or the add and remove buttons are used, because they call it without a null
 * check.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Fenvevo.Host.Services.HostDiscovery;
using ICSharpCode.Core;

namespace Fenvevo.Host.Applications.HostDiscoveryApp.Gui
{
	public partial class DiscoverySelIpRangeControl : UserControl, IDiscoveryStep
	{
		private DiscoveryWizard parentWizard;
		
		public DiscoverySelIpRangeControl()
		{
			
			InitializeComponent();
			txbStartIp.AutoCompleteCustomSource = DiscoveryController.Instance.PreviousIPs;
			txbEndIp.AutoCompleteCustomSource = DiscoveryController.Instance.PreviousIPs;
		}
		
		public DiscoveryWizard ParentWizard {
			get { return parentWizard; }
			set { parentWizard = value; }
		}
		
		#region IDiscoveryStep Members
		
		public void SetData(DiscoveryParam param)
		{
			// Next stays enabled on a revisit only if ranges were already added.
			parentWizard.EnableNextButton(lsvRanges.Items.Count > 0);
			
		}
		
		public bool GetData(DiscoveryParam param)
		{
			if (lsvRanges.Items.Count < 1) {
				MessageBox.Show(this, ResourceService.GetString(
					"empty_ip_range"),
				                ParentWizard.Text, MessageBoxButtons.OK,
				                MessageBoxIcon.Error);
				return false;
			}
			
			// The list is rebuilt on every call and filled as start then end, so index 2k is a
			// start and 2k+1 is its end. Rows whose text does not parse add nothing.
			param.IpRangeList.Clear();
			foreach (object o in lsvRanges.Items) {
				ListViewItem item = o as ListViewItem;
				IPAddress start;
				IPAddress end;
				
				if (item != null) {
					if (IPAddress.TryParse(
						item.SubItems[0].Text, out start) &&
					    IPAddress.TryParse(
						    item.SubItems[1].Text, out end)) {
						param.IpRangeList.Add(start.ToString());
						param.IpRangeList.Add(end.ToString());
					}
				}
			}
			return true;
		}
		
		public string GetInstruction1()
		{
			return ResourceService.GetString("ip_range_instruction_1");
		}
		
		public string GetInstruction2()
		{
			return ResourceService.GetString("ip_range_instruction_2");
		}
		
		public bool ShowingExcludedHost()
		{
			return false;
		}
		#endregion
		
		/// <summary>
		/// The check runs before the new row is added, so at most ten ranges can be entered.
		/// </summary>
		private const int MAX_NETWORKS_COUNT = 10;
		
		private bool ValidateEntries()
		{
			if (lsvRanges.Items.Count >= MAX_NETWORKS_COUNT) {
				MessageBox.Show(this, ResourceService.GetString(
					"max_networks_reached"),
				                ParentWizard.Text, MessageBoxButtons.OK,
				                MessageBoxIcon.Error);
				return false;
			}
			
			// TryParse also accepts forms with fewer parts, so four dot-separated parts are
			// required as well. The box text is then replaced by the parsed address's string, and
			// the list and the duplicate check both compare that form.
			IPAddress startIp;
			
			//check for valid IPs
			if (IPAddress.TryParse(txbStartIp.Text, out startIp) &&
			    (startIp.AddressFamily == AddressFamily.InterNetwork) &&
			    txbStartIp.Text.Split('.').Length == 4) {
				//valid ip
				txbStartIp.Text = startIp.ToString();
			} else {
				MessageBox.Show(this, ResourceService.GetString(
					"invalid_start_ip_msg"),
				                ParentWizard.Text, MessageBoxButtons.OK,
				                MessageBoxIcon.Error);
				return false;
			}
			
			IPAddress endIp;
			
			if (IPAddress.TryParse(txbEndIp.Text, out endIp) &&
			    endIp.AddressFamily == AddressFamily.InterNetwork &&
			    (txbEndIp.Text.Split('.').Length == 4)) {
				txbEndIp.Text = endIp.ToString();
			} else {
				MessageBox.Show(this, ResourceService.GetString(
					"invalid_end_ip_msg"),
				                ParentWizard.Text, MessageBoxButtons.OK,
				                MessageBoxIcon.Error);
				return false;
			}
			
			//check that start is less than end
			if (startIp.Equals(endIp)) {
				MessageBox.Show(this,
				                ResourceService.GetString(
					                "end_ip_greater"),
				                ParentWizard.Text, MessageBoxButtons.OK,
				                MessageBoxIcon.Error);
				return false;
			}
			
			byte[] bytesStart = startIp.GetAddressBytes();
			byte[] bytesEnd = endIp.GetAddressBytes();
			
			for (int i = 0; i < bytesStart.Length; i++) {
				if (bytesStart[i] > bytesEnd[i]) {
					MessageBox.Show(this, ResourceService.GetString(
						"end_ip_greater"),
					                ParentWizard.Text, MessageBoxButtons.OK,
					                MessageBoxIcon.Error);
					return false;
				}
				if (bytesStart[i] < bytesEnd[i]) {
					break;
				}
			}
			
			//check that new range is not already in list
			foreach (ListViewItem item in lsvRanges.Items) {
				// Only an identical start/end pair is refused; overlapping ranges are accepted.
				if (item.SubItems.Count > 1) {
					string startStr = item.SubItems[0].Text;
					string endStr = item.SubItems[1].Text;
					
					if (startIp.ToString().Equals(startStr) && endIp.ToString().Equals(endStr)) {
						MessageBox.Show(this,
						                ResourceService.GetString(
							                "range_already_exists"),
						                ParentWizard.Text, MessageBoxButtons.OK,
						                MessageBoxIcon.Error);
						return false;
					}
				}
			}

			for( int i = 0; i < bytesStart.Length; ++i )
				if ( bytesStart[i] != bytesEnd[i] )
				{
					int remainingFields = bytesStart.Length - i - 1;
					// Range is too wide if run time is >= 1 hour.
					if ( Math.Round(((bytesEnd[i] - bytesStart[i]) * Math.Pow(256, remainingFields)) / 5d / 3600d ) >= 1 )
					{
						MessageBox.Show(this, ResourceService.GetString("range_too_big"), ParentWizard.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
			
			return true;
		}

		/// <summary>
		/// The row stores the rewritten box text. Each address is saved only if it is not already
		/// in PreviousIPs, so repeated adds do not create duplicates.
		/// </summary>
		private void ButtonAddClick(object sender, EventArgs e)
		{
			if (ValidateEntries()) {
				ListViewItem item = new ListViewItem(
					new string[] {
						txbStartIp.Text,
						txbEndIp.Text
					});
				lsvRanges.Items.Add(item);
				parentWizard.EnableNextButton(true);
				
				if (!DiscoveryController.Instance.PreviousIPs.Contains(
					txbStartIp.Text)) {
					DiscoveryController.Instance.PreviousIPs.Add(
						txbStartIp.Text);
					DiscoveryController.Instance.SavePreviousIPs();
				}
				if (!DiscoveryController.Instance.PreviousIPs.Contains(
					txbEndIp.Text)) {
					DiscoveryController.Instance.PreviousIPs.Add(
						txbEndIp.Text);
					DiscoveryController.Instance.SavePreviousIPs();
				}
			}
		}
		
		/// <summary>
		/// Only emptiness is checked here; the full validation runs when Add is clicked.
		/// </summary>
		void TextBoxStartIpTextChanged(object sender, EventArgs e)
		{
			btnAdd.Enabled = txbStartIp.Text.Length > 0 &&
				txbEndIp.Text.Length > 0;
		}
		
		void TextBoxEndIpTextChanged(object sender, EventArgs e)
		{
			btnAdd.Enabled = txbStartIp.Text.Length > 0 &&
				txbEndIp.Text.Length > 0;
		}
		
		void LsvRangesSelectedIndexChanged(object sender, EventArgs e)
		{
			btnRemove.Enabled = lsvRanges.SelectedItems.Count > 0;
		}
		
		void ButtonRemoveClick(object sender, EventArgs e)
		{
			// The first selected item is removed repeatedly because each removal shrinks
			// SelectedItems.
			while (lsvRanges.SelectedItems.Count > 0) {
				lsvRanges.Items.Remove(lsvRanges.SelectedItems[0]);
			}
			parentWizard.EnableNextButton(lsvRanges.Items.Count > 0);
		}
	}
}
