/*
 * Writes host information as UTF-8 files at a path the caller chooses, overwriting whatever is
 * there. It can write a spreadsheet XML of hosts, drivers and queues built by HostExcelExporter, a
 * comma-separated list of hosts with localized headers, or the XML or CSV export produced by the
 * active manager view itself. The CSV helpers quote a field only when it contains the comma
 * delimiter. The view exports do nothing when the active view is not a DefaultHostManagerView.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Host.Applications.HostInfo
{
    public class ExportHost
    {
        public ExportHost()
        {
        }

        public void StartExportHosts(String targetPath)
        {
            List<HostValue> listValueHosts = HostInfoManager.Instance.GetAllHosts();
			List<DriverValue> listValueDrivers = HostInfoManager.Instance.GetAllDrivers();
			List<QueueValue> listValueQueues = HostInfoManager.Instance.GetAllQueues();

			// Hosts, drivers and queues all go into one XML document, which is written in a single
			// call.
			String content = HostExcelExporter.CreateExcelXml(listValueHosts, listValueDrivers, listValueQueues);
			
			File.WriteAllText(targetPath, content, Encoding.UTF8);
        }

        public void StartExportHostsCsv(String targetPath)
        {
            List<HostValue> listValueHosts = HostInfoManager.Instance.GetAllHosts();
			
            List<string> headers = new List<string>();
            headers.Add(LocalizeManager.GetLocalized("STATUS"));
            headers.Add(LocalizeManager.GetLocalized("HOST_NAME"));
            headers.Add(LocalizeManager.GetLocalized("IP_ADDRESS"));
            headers.Add(LocalizeManager.GetLocalized("OS_INFO"));
            headers.Add(LocalizeManager.GetLocalized("BIT_TYPE"));
            headers.Add(LocalizeManager.GetLocalized("MAC_ADDRESS"));
            headers.Add(LocalizeManager.GetLocalized("memory_header")); 
            // The same delimiter is used between fields and as the trigger for quoting in Str2CSV,
            // so the two always agree.
            string delimeter = GetCSVDelimeter();
            string csvData = string.Empty;
            foreach(String header in headers)
            {
                csvData += Str2CSV(header) + delimeter;      
            }
            // Removes the delimiter left after the last header; this works because the delimiter
            // is one character long.
            csvData = csvData.Remove(csvData.Length - 1); 
            csvData += Environment.NewLine;
            
            foreach(HostValue host in listValueHosts)
            {
                 // Each row follows the seven-column order of the headers. Only the status is
                 // passed through localization as a key; the other values, including Memory
                 // converted with ToString, are written as they are.
                 csvData += Str2CSV(LocalizeManager.GetLocalized(host.Status)) + delimeter +
                            Str2CSV(host.HostName) +delimeter +
                            Str2CSV(host.IpAddress) +delimeter +
                            Str2CSV(host.OsInfo) +delimeter +
                            Str2CSV(host.BitType) +delimeter +
                            Str2CSV(host.MacAddress) +delimeter +
                            Str2CSV(host.Memory.ToString()) +
                            Environment.NewLine;

            }

            StreamWriter sw = new StreamWriter(targetPath, false, Encoding.UTF8);
            sw.Write(csvData);
            sw.Close();
        }

        static internal string Str2CSV(string S)
        {
            string csvDelimiter = GetCSVDelimeter();
            // A field is quoted only if it contains the delimiter, and any embedded quotes are
            // doubled, so a,b"c becomes "a,b""c". A field holding quotes or line breaks but no
            // comma is returned unchanged, and a null S throws NullReferenceException here.
            if (!S.Contains(csvDelimiter)) return S;
            return "\"" + S.Replace("\"", "\"\"") + "\"";
        }

        static internal string GetCSVDelimeter()
        {
            return ",";
        }

        public void ExportViewXml(String targetPath)
        {
            // If there is no active view, or it is another type, the cast yields null and no file
            // is created or overwritten.
            DefaultHostManagerView view = WorkbenchForm.Instance.ActiveManagerView as DefaultHostManagerView;
            if (null != view)
            {
                string xmlData = view.ExportViewXml();

                StreamWriter sw = new StreamWriter(targetPath, false, Encoding.UTF8);
                sw.Write(xmlData);
                sw.Close();
            }
        }

        public void ExportViewCsv(String targetPath)
        {
            DefaultHostManagerView view = WorkbenchForm.Instance.ActiveManagerView as DefaultHostManagerView;
            if (null != view)
            {
                string delimeter = GetCSVDelimeter();
                // The view builds the whole CSV text itself; this class only supplies the
                // delimiter and writes the result to disk.
                string csvData = view.ExportViewCsv(delimeter);

                StreamWriter sw = new StreamWriter(targetPath, false, Encoding.UTF8);
                sw.Write(csvData);
                sw.Close();
            }
        }

    }
}
