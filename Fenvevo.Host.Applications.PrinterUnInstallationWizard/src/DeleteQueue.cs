/*
 * Uninstalls the printer queues selected in the host view and waits for those hosts to refresh
 * before closing a progress window. DeleteSelectedQueue asks for a Yes/No confirmation and then
 * opens a modal loading window whose routine, BackgroundThread, first checks that each queue's
 * host is authorized and then uninstalls the queues one by one. For every queue that uninstalls
 * successfully, it asks the host manager to refresh that host and keeps the returned session
 * string. After that, BackgroundThread subscribes HandlePollingResponse to HOST_POLLING_RESPONSE,
 * and the handler finishes the progress once matching responses have arrived for all kept
 * sessions. The progress sender is stored in _progress before that subscription, because the
 * handler reports through it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Host.Applications.PrinterUnInstallationWizard.Resources;
using log4net;
using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Host.Applications.HostInfo;
using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Host.Applications.PrinterUnInstallationWizard
{
    class DeleteQueue
    {
        #region Global Declarations

        /// <summary>
        /// Replaced by HostAuthorizationProcess with the host manager's current selection, so
        /// BackgroundThread's loop works on the list read during the authorization check.
        /// </summary>
        List<QueueValue> list = new List<QueueValue>();
        private PrinterUnInstallController puc = new PrinterUnInstallController();
        /// <summary>
        /// Gets one host name per selected queue whose host fails the check, so a host with two
        /// selected queues is added twice; BackgroundThread compares its size with list.Count.
        /// </summary>
        private List<string> authcount = new List<string>();
        private IProgressSender _progress;
        ILog logger = LogManager.GetLogger("fenvevo.log");
        bool res;
        /// <summary>
        /// Number of polling responses so far whose session matched an entry in sessions.
        /// </summary>
        int count=0;
        /// <summary>
        /// One refresh session per successfully uninstalled queue, in the order the queues were
        /// processed.
        /// </summary>
        List<string> sessions = new List<string>();

        #endregion Global Declarations

        /// <summary>
        /// Returns true only when IsHostAuthorized accepts the host of every selected queue, so an
        /// empty selection returns true; the names of rejected hosts stay in authcount for the
        /// caller.
        /// </summary>
        public bool HostAuthorizationProcess()
        {
            list = HostInfoManager.Instance.GetSelectedQueues();

            for (int i = 0; i < list.Count; i++)
            {
                //Check whether Host have permission to uninstall driver
                if (!puc.IsHostAuthorized(list[i].HostName))
                {
                    authcount.Add(list[i].HostName);
                }
            }
            if (authcount.Count != 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// delete the queue from selected hosts
        /// </summary>
        internal void DeleteSelectedQueue()
        {
            //If User willing To UnInstall at End
            if (MessageBox.Show(Resources.StringResources.warning_msg, WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                // Any answer other than Yes leaves without touching a queue.
                return;
            }
            LoadingWindow _loadingWindow = new LoadingWindow();
            _loadingWindow.SetWindowCaption(Fenvevo.Host.Applications.PrinterUnInstallationWizard.Resources.StringResources.deleting);
            // The user cannot cancel the run once it starts.
            _loadingWindow.EnanleCancel = false;
            // BackgroundThread becomes the window's process routine and receives the window's
            // progress sender.
            _loadingWindow.ProcessDelegate = new ProgressRoutineDelegate(BackgroundThread);

            _loadingWindow.SetProgressType(ProgressBarStyle.Marquee);

            string columns = "MsProgressColumns";
            // The string contains no ';', so Split returns a one-element array holding
            // "MsProgressColumns".
            _loadingWindow.SetColumns(columns.Split(';'));
            // Blocks until the progress is closed or marked finished by BackgroundThread or
            // HandlePollingResponse.
            _loadingWindow.ShowDialog();
        }

        /// <summary>
        /// Adds one to count for each entry in sessions that equals the event's session. Example:
        /// queues on hosts A and B give sessions [sA, sB]; a response for sA makes count 1, one for
        /// sB makes it 2, which equals sessions.Count, so the handler removes itself and ends the
        /// progress.
        /// </summary>
        public void HandlePollingResponse(object sender, GlobalEventArgs args)
        {
            logger.Debug("Delete Queue: HandlePollingResponse called.");
            // If the "session" value is not a string, response is null.
            string response = args["session"] as string;
            _progress.SetHeaderText("Refreshing host queue view");
            for (int i = 0; i < sessions.Count; i++)
            {
                if (response == sessions[i])
                {
                    count++;
                }
            }
            if (count == sessions.Count)
            {
                EventManagerFactory.GetEventManager().RemoveHandler("HOST_POLLING_RESPONSE", HandlePollingResponse);
                // Result holds the number of failed uninstalls. Zero closes the progress; any
                // other count is reduced to 1 before ThreadFinished.
                if (_progress.Result.ToString() == "0")
                {
                    _progress.Result = 0;
                    _progress.CloseProgress();
                }
                else
                {
                    _progress.Result = 1;
                    _progress.ThreadFinished();
                }
            }
        }
        /// <summary>
        /// Runs inside the loading window: authorization check, uninstall loop, refresh requests,
        /// then subscription to polling responses. Every early exit sets Result and ends the
        /// progress itself.
        /// </summary>
        private void BackgroundThread(IProgressSender progress)
        {
            try
            {
                try
                {
                    if (!HostAuthorizationProcess())
                    {
                        // Example: with 3 queues selected, 3 rejected hosts give Result 3 and the
                        // access-denied-to-all message, while 1 rejected host gives the generic
                        // error and Result 1. No queue is uninstalled in either case.
                        if (authcount.Count == list.Count)
                        {
                            progress.Result = 3;
                            MessageBox.Show(StringResources.access_denied_to_all, WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            progress.CloseProgress();
                            return;
                        }
                        else
                        {
                            MessageBox.Show(LocalizeManager.GetLocalized("error_case_check"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            progress.Result = 1;
                            progress.CloseProgress();
                            return;
                        }
                    }
                }
                catch (NullReferenceException exc)
                {
                    // A null reference during the check ends the run with Result 1 before any
                    // uninstall.
                    logger.Debug("Delete Queue: null exception: ", exc);
                    progress.Result = 1;
                    progress.CloseProgress();
                    return;
                }

                int failErrorCode = 0;
                // Stored for HandlePollingResponse, which has no other way to reach the progress
                // sender.
                _progress = progress;
                progress.SetProgressMaximum(list.Count);
                for (int j = 0; j < list.Count; j++)
                {
                    // A status of 0 means success. Any other value counts as a failure and adds a
                    // row with the host, the queue and the failure text.
                    int status = puc.printerUnInstallation(list[j].HostName, list[j].QueueName, false);
                    // Only a successful uninstall adds an entry: the session of its host's refresh.
                    if (status != 0)
                    {
                        failErrorCode++;
                        progress.SendMessage(new string[] { list[j].HostName, list[j].QueueName, "", "", StringResources.un_Installed_printerfailed, "" }, ProgressSenderIconList.information);
                    }
                    else
                    {
                        sessions.Add(HostInfoManager.Instance.RefreshHost(list[j].HostName));
                    }
                }
                // Result becomes the number of failed queues, for example 1 when one of three
                // uninstalls fails.
                progress.Result = failErrorCode;
                // With every delete failed no refresh runs, so no response will end the progress.
                if (sessions.Count == 0)
                {
                    progress.Result = 1;
                    progress.ThreadFinished();
                    return;
                }
                logger.Debug("Host Management -Delete Queue Before Calling EventManagerFactory" + progress.Result);
                // The handler is attached only after all refreshes have been requested and
                // sessions is complete.
                EventManagerFactory.GetEventManager().AddHandler("HOST_POLLING_RESPONSE", HandlePollingResponse);
            }
            catch (Exception exc)
            {
                // Any other exception ends the run with Result 1.
                logger.Debug("Delete Queue: Exception: ", exc);
                progress.Result = 1;
                progress.CloseProgress();
                return;
            }
        }
    }
}
