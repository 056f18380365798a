/*
 * Lists the scheduled discovery jobs from DiscoveryController's ScheduledJobs in a read-only grid
 * and lets the user add, edit or delete them through DiscoveryWizard, or open the excluded-hosts
 * dialog. RefreshData rebuilds every row from ScheduledDiscoveryList after each change, turning
 * each job's mode, addresses and cron schedule into display text. Each row also keeps the job's
 * position in that list, so the Properties and Delete handlers can find the right job even after
 * the user sorts the grid. Sorting is done by a BindingList subclass that orders the Schedule
 * column by the cron fields behind it rather than by the formatted text.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Core.Workbench;
using Fenvevo.Host.Data.HostInfoData;
using Fenvevo.Host.Services.HostDiscovery;
using log4net;

namespace Fenvevo.Host.Applications.HostDiscoveryApp.Gui
{
    /// <summary>
    /// 子画面クラス：スケジュール済みディスカバリ
    /// </summary>
    public class ScheduledDiscoveryDialog : Form
    {
        #region インスタンス変数
        private IContainer components;
        private Button btnClose;
        private Button btnAdd;
        private Button btnDelete;
        private Button btnProperties;
        private Button btnExcludedHost;
        private DataGridView dgvData;
        /// <summary>
        /// Index 0 is Sunday; RefreshData subtracts 1 from the cron day-of-week, so cron day 1 maps
        /// here to Sunday and 7 to Saturday.
        /// </summary>
        private string[] weekdays = new string[] { 
            ResourceService.GetString("sunday"),
            ResourceService.GetString("monday"),
            ResourceService.GetString("tuesday"),
            ResourceService.GetString("wednesday"),
            ResourceService.GetString("thursday"),
            ResourceService.GetString("friday"),
            ResourceService.GetString("saturday")
        };
        private DataGridViewTextBoxColumn discoveryModeCol;
        private DataGridViewTextBoxColumn detailCol;
        private DataGridViewTextBoxColumn scheduleCol;
        /// <summary>
        /// Bound to ShedulersGridData.Index; the Properties and Delete handlers read this cell by
        /// its name "indexCol" to get back to the job's position in ScheduledDiscoveryList.
        /// </summary>
        private DataGridViewTextBoxColumn indexCol;
        /// <summary>
        /// ログクラスを取得します
        /// </summary>
        private static ILog log = LogManager.GetLogger("fenvevo.log");
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ScheduledDiscoveryDialog()
        {
            InitializeComponent();
            // Rows are loaded before the button is resized, so the grid is already filled when the
            // dialog first appears.
            RefreshData();
            //「除外ホスト...」ボタンは今後、ローカライズ版の文言変更により、
            //　      言語によっては、ボタン文字列が長くなる場合があります。
            //　      そのため、Buttonのテキストと同寸法の
            //        GraphicsオブジェクトのMeasureStringメソッドの呼び出して
            //　      算出した値をButtonのWidth値に設定しています。

            // グラフィックオブジェクトを作成する
            using (Graphics g = CreateGraphics())
            {
                int Width_Offset = 30;
                SizeF SizeF = g.MeasureString(btnExcludedHost.Text, btnExcludedHost.Font);
                // Rounds the measured width up and adds a fixed margin; for example, a measured
                // 87.3 pixels gives 88 + 30 = 118.
                btnExcludedHost.Width = (int)(Math.Ceiling(SizeF.Width)) + Width_Offset;
            }

            // Puts the right edge of the excluded-hosts button 6 pixels left of the Close button;
            // with Close at Left 400 and a width of 118, Left becomes 276.
            btnExcludedHost.Left = btnClose.Left - btnExcludedHost.Width - 6;
        }
        #endregion

        #region プロパティ定義
        #region スケジュールグリッドデータクラス

        /// <summary>
        /// One grid row: three display strings, the DiscoveryParam they were built from, and that
        /// job's position in ScheduledDiscoveryList.
        /// </summary>
        private class ShedulersGridData
        {
            #region インスタンス変数
            private string discoveryMode;
            private string details;
            private string schedule;
            private DiscoveryParam parameters;
            private int index;
            #endregion

            #region パブリック プロパティ
            /// <summary>
            /// ディスカバリモードを取得または設定する文字列
            /// </summary>
            public string DiscoveryMode
            {
                get
                {
                    return discoveryMode;
                }
                set
                {
                    discoveryMode = value;
                }
            }

            /// <summary>
            /// 詳細を取得または設定する文字列
            /// </summary>
            public string Details
            {
                get
                {
                    return details;
                }
                set
                {
                    details = value;
                }
            }

            /// <summary>
            /// スケジュールを取得または設定する文字列
            /// </summary>
            public string Schedule
            {
                get
                {
                    return schedule;
                }
                set
                {
                    schedule = value;
                }
            }

            /// <summary>
            /// パラメータを取得または設定する変数
            /// </summary>
            public DiscoveryParam Parameters
            {
                get
                {
                    return parameters;
                }
                set
                {
                    parameters = value;
                }
            }

            /// <summary>
            /// スケジュール配列のインデックスを取得または設定する変数
            /// </summary>
            public int Index
            {
                get
                {
                    return index;
                }
                set
                {
                    index = value;
                }
            }
            #endregion

            #region パブリックメソッド

            /// <summary>
            /// スケジュール設定モードの一覧
            /// </summary>
            internal enum SheduleMode
            {
                /// <summary>
                /// The declaration order matters: the Schedule sort compares modes with CompareTo,
                /// so an ascending sort puts Unknown, then Daily, then Weekly, then Monthly.
                /// </summary>
                Unknown,
                Daily,
                Weekly,
                Monthly

            };

            /// <summary>
            /// スケジュール設定モードを取得する
            /// </summary>
            /// <returns>スケジュール設定モード</returns>
            public SheduleMode GetSheduleMode()
            {
                // A row without parameters cannot be classified, so it sorts with the Unknown
                // group.
                if (parameters == null)
                {
                    return SheduleMode.Unknown;
                }
                try
                {
                    // Checks are made in the same order as in RefreshData, so the mode used for
                    // sorting matches the displayed text: any day-of-week other than "?" means
                    // weekly; otherwise a day-of-month that is neither "?" nor "*" means monthly,
                    // for example "15" or "L"; "?" with "*" means daily.
                    CronSchedule sc = new CronSchedule(parameters.Schedule);
                    if (!sc.GetSelectedDayOfWeek().Equals("?"))
                    {
                        return SheduleMode.Weekly;
                    }
                    else if (!sc.GetSelectedDayOfMonth().Equals("?") && !sc.GetSelectedDayOfMonth().Equals("*"))
                    {
                        return SheduleMode.Monthly;
                    }
                    else
                    {
                        return SheduleMode.Daily;
                    }
                }
                catch
                {
                }
                // Reached only when the cron string cannot be parsed, since the catch block
                // swallows the exception.
                return SheduleMode.Unknown;

            }
            #endregion
        }
        
        #endregion

        #region スケジュールビューアクラス
		/// <summary>
		/// スケジュールビューア
		/// </summary>
        internal class ShedulerBindingList<T> : BindingList<T>
        {

            /// <summary>
            /// The last sort's column, direction and flag are reported back through the Core
            /// overrides below, which the bound grid reads to show the current sort state.
            /// </summary>
            private PropertyDescriptor propertyDescriptor;
            private ListSortDirection listSortDirection;
 
            private bool isSorted;
 
            /// <summary>
            /// Returning true lets a bound DataGridView sort when a column header is clicked, which
            /// routes to ApplySortCore.
            /// </summary>
            protected override bool SupportsSortingCore
            {
                get { return true; }
            }
 
 
            protected override bool IsSortedCore
            {
                get { return isSorted; }
            }
 
 
            protected override PropertyDescriptor SortPropertyCore
            {
                get { return propertyDescriptor; }
            }
 
            protected override ListSortDirection SortDirectionCore
            {
                get { return listSortDirection; }
            }
 
            /// <summary>
            /// Sorts the underlying item list in place with one comparison, then raises a Reset so
            /// the grid redraws. The Schedule column gets its own ordering; every other column uses
            /// IComparable on the property values.
            /// </summary>
            protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
            {
 
                ((List<T>)this.Items).Sort((t1, t2) =>
                {
                    // These are set inside the comparison, so with fewer than two items the
                    // comparison never runs and they keep their previous values.
                    propertyDescriptor = prop;
                    listSortDirection = direction;
                    isSorted = true;
                    // Every comparison result is multiplied by this, so descending order simply
                    // flips the sign.
                    int polarity = (direction == ListSortDirection.Ascending)? 1 : -1;
                    // The property is looked up on T by the name of the column's bound property,
                    // for example "DiscoveryMode" or "Details".
                    PropertyInfo propertyInfo = typeof(T).GetProperty(prop.Name);
                    object cellValue1 = propertyInfo.GetValue(t1, null);
                    object cellValue2 = propertyInfo.GetValue(t2, null);
                    #region スケジュールの場合
                    // The Schedule text is localized and formatted, so it is not compared as a
                    // string; rows are ordered by mode first, then by weekday or day of month,
                    // then by time of day.
                    if (prop.Name == "Schedule")
                    {
                        try
                        {
							ShedulersGridData c1 = t1 as ShedulersGridData;
							ShedulersGridData c2 = t2 as ShedulersGridData;
							ShedulersGridData.SheduleMode mode1 = c1.GetSheduleMode();
                            ShedulersGridData.SheduleMode mode2 = c2.GetSheduleMode();
							CronSchedule sc1 = new CronSchedule(c1.Parameters.Schedule);
							CronSchedule sc2 = new CronSchedule(c2.Parameters.Schedule);

                            // Rows of different modes are ordered only by the enum order,
                            // regardless of day or time.
                            int comp = mode1.CompareTo(mode2);
                            if (comp != 0)
                            {
                                return polarity * comp;
                            }
                            // モードが一致するので、詳細スケジュールをソートする
                            switch (mode1)
                            {
                                case ShedulersGridData.SheduleMode.Weekly:
                                    // Day-of-week values are compared as strings; for single
                                    // digits such as "2" and "5" this gives numeric order, so
                                    // Monday comes before Thursday.
                                    int weekdayComp = sc1.GetSelectedDayOfWeek().CompareTo(sc2.GetSelectedDayOfWeek());
                                    if (weekdayComp != 0)
                                    {
                                        return polarity * weekdayComp;
                                    }
                                    // Same weekday: falls through to compare the time of day.
                                    goto default;
                                case ShedulersGridData.SheduleMode.Monthly:
                                    int day1 = 0;
                                    int day2 = 0;
                                    if (!int.TryParse(sc1.GetSelectedDayOfMonth(), out day1))
                                    {
                                        // A day-of-month that is not a number, such as "L",
                                        // becomes 32 so it sorts after every numeric day from 1 to
                                        // 31.
                                        day1 = 32;
                                    }
                                    if (!int.TryParse(sc2.GetSelectedDayOfMonth(), out day2))
                                    {
                                        day2 = 32;
                                    }
                                    int dayOfMonthComp = day1.CompareTo(day2);
                                    if (dayOfMonthComp != 0)
                                    {
                                        return polarity * dayOfMonthComp;
                                    }
                                    // Same day of month: falls through to compare the time of day.
                                    goto default;
                                default:
                                    // Both times go on the same fixed date, so only hour and
                                    // minute decide; for example, 09:30 comes before 18:00 when
                                    // ascending.
                                    DateTime scheduleDateTime1 = new DateTime(1900, 1, 1, int.Parse(sc1.GetSelectedHour()), int.Parse(sc1.GetSelectedMinute()), 0);
                                    DateTime scheduleDateTime2 = new DateTime(1900, 1, 1, int.Parse(sc2.GetSelectedHour()), int.Parse(sc2.GetSelectedMinute()), 0);
                                    return polarity * scheduleDateTime1.CompareTo(scheduleDateTime2);
                            }
                        }
                        catch (Exception ex)
                        {
							// Any failure while reading either schedule is logged, and the two
							// rows count as equal.
							log.Error("SchedulerViewer.ApplySortCore: Error", ex);
                            return 0;
                        }
                    }
                    #endregion
                    // If the first value cannot be compared, for example because it is null, the
                    // second value is compared against it and the result is negated. For a null
                    // and "abc" ascending, this gives -1 × 1 × 1 = -1, so the null sorts first;
                    // when neither can be compared, the rows count as equal.
                    IComparable comparable = cellValue1 as IComparable;
                    if (comparable != null)
                    {
                        return polarity * (comparable.CompareTo(cellValue2));
                    }
                    comparable = cellValue2 as IComparable;
                    if (comparable != null)
                    {
                        return -1 * polarity * (comparable.CompareTo(cellValue1));
                    }
                    return 0;
                });
                // The Reset notification makes the bound grid reload every row in the new order.
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
 
            }
 
        }
        #endregion

        #endregion

        #region イベントハンドラ定義

        #region 閉じるボタンのイベント（btnClose_Click）
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Disposing the form closes the dialog.
            this.Dispose();
        }
        #endregion

        #region 除外ホストボタンのイベント（btnExcludedHost_Click）
        private void btnExcludedHost_Click(object sender, EventArgs e)
        {
            // 除外ホスト子画面をダイアログにて表示
            Host.Applications.HostInfo.Gui.ExcludedHostsDialog dialog = new Host.Applications.HostInfo.Gui.ExcludedHostsDialog();
            // Excluded hosts do not change the scheduled list, so only the buttons are
            // re-evaluated afterwards, not the rows.
            dialog.ShowDialog();
            ResetButtons();
        }
        #endregion

        #region プロパティボタンのイベント（btnProperties_Click）
        private void btnProperties_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count > 0)
            {
                // Uses the stored Index cell, not the row's visual position, because sorting
                // reorders rows but not ScheduledDiscoveryList.
                int selectedIndex = int.Parse(dgvData.SelectedRows[0].Cells["indexCol"].Value.ToString());
                // The wizard is opened on the job object itself; the grid is rebuilt after it
                // closes so the row text reflects any edits.
                DiscoveryWizard wiz = new DiscoveryWizard(DiscoveryController.Instance.ScheduledJobs.ScheduledDiscoveryList[selectedIndex]);
                wiz.ShowDialog();
                RefreshData();
            }
            ResetButtons();
        }
        #endregion

        #region 削除ボタンのイベント（btnDelete_Click）
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count > 0)
            {
                // The position is taken from the row before deleting; RefreshData then renumbers
                // the rest. For example, after deleting index 1 of 3, the remaining jobs get
                // indexes 0 and 1.
                int selectedIndex = int.Parse(dgvData.SelectedRows[0].Cells["indexCol"].Value.ToString());
                DiscoveryController.Instance.ScheduledJobs.DeleteScheduledDiscovery(selectedIndex);
                RefreshData();
            }
            ResetButtons();
        }
        #endregion

        #region 追加ボタンのイベント（btnAdd_Click）
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The rows are rebuilt whenever the wizard closes, whether or not a job was added.
            DiscoveryWizard wiz = new DiscoveryWizard(true);
            wiz.ShowDialog();
            RefreshData();
            ResetButtons();
        }
        #endregion

        #region 行選択時のイベント（dgvData_SelectionChanged）
        private void dgvData_SelectionChanged(object sender, EventArgs e)
        {
            ResetButtons();
        }
        #endregion

        #endregion

        #region プライベートメソッド

        #region ボタンリセット（ResetButtons）
        /// <summary>
        /// Delete and Properties both act on the first selected row, so they are enabled only while
        /// at least one row is selected.
        /// </summary>
        private void ResetButtons()
        {
            btnDelete.Enabled = dgvData.SelectedRows.Count > 0;
            btnProperties.Enabled = dgvData.SelectedRows.Count > 0;
        }
        #endregion

        #region ヘルプ表示（ScheduledDiscoveryDialog_HelpRequested）
        private void ScheduledDiscoveryDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Chooses which title table maps this dialog's class name to a help topic in the file
            // at HelpFilePath.
            if (WorkbenchForm.Instance.IsHelpFileENorJA)
            {
                Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetNewTopicTitle(this.GetType().Name));
            }
            else
            {
                Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, HelpTopicTitles.GetOldTopicTitle(this.GetType().Name));
            }
        }
        #endregion

        #region クリア処理（Dispose）
        /// <summary>
        /// 使用しているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when it exists, then lets the base class release the
            // form's own handles.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント初期化（InitializeComponent）
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduledDiscoveryDialog));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnProperties = new System.Windows.Forms.Button();
            this.btnExcludedHost = new System.Windows.Forms.Button();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.discoveryModeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detailCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scheduleCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indexCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnProperties
            // 
            resources.ApplyResources(this.btnProperties, "btnProperties");
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.UseVisualStyleBackColor = true;
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // btnExcludedHost
            // 
            resources.ApplyResources(this.btnExcludedHost, "btnExcludedHost");
            this.btnExcludedHost.Name = "btnExcludedHost";
            this.btnExcludedHost.UseVisualStyleBackColor = true;
            this.btnExcludedHost.Click += new System.EventHandler(this.btnExcludedHost_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.discoveryModeCol,
            this.detailCol,
            this.scheduleCol,
            this.indexCol});
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.dgvData, "dgvData");
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.SelectionChanged += new System.EventHandler(this.dgvData_SelectionChanged);
            // 
            // discoveryModeCol
            // 
            this.discoveryModeCol.DataPropertyName = "DiscoveryMode";
            this.discoveryModeCol.FillWeight = 76.14214F;
            resources.ApplyResources(this.discoveryModeCol, "discoveryModeCol");
            this.discoveryModeCol.Name = "discoveryModeCol";
            this.discoveryModeCol.ReadOnly = true;
            // 
            // detailCol
            // 
            this.detailCol.DataPropertyName = "Details";
            this.detailCol.FillWeight = 111.9289F;
            resources.ApplyResources(this.detailCol, "detailCol");
            this.detailCol.Name = "detailCol";
            this.detailCol.ReadOnly = true;
            // 
            // scheduleCol
            // 
            this.scheduleCol.DataPropertyName = "Schedule";
            this.scheduleCol.FillWeight = 111.9289F;
            resources.ApplyResources(this.scheduleCol, "scheduleCol");
            this.scheduleCol.Name = "scheduleCol";
            this.scheduleCol.ReadOnly = true;
            // 
            // indexCol
            // 
            this.indexCol.DataPropertyName = "Index";
            resources.ApplyResources(this.indexCol, "indexCol");
            this.indexCol.Name = "indexCol";
            this.indexCol.ReadOnly = true;
            // 
            // ScheduledDiscoveryDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.btnExcludedHost);
            this.Controls.Add(this.btnProperties);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScheduledDiscoveryDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ScheduledDiscoveryDialog_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region スケジュール済みディスカバリリフレッシュ（RefreshData）
        /// <summary>
        /// スケジュール済みディスカバリリフレッシュ
        /// </summary>
        private void RefreshData()
        {
            // A new list is built on every refresh, so rows from a previous call and any earlier
            // sort state are replaced when it is bound.
            ShedulerBindingList<ShedulersGridData> jobsDataTable
                = new ShedulerBindingList<ShedulersGridData>();

            // The wait cursor is restored at the end of the method, after the rows are bound.
            Cursor.Current = Cursors.WaitCursor;

            // データテーブルに情報を設定
            dgvData.AutoGenerateColumns = false;
            // Any exception, such as an unparseable hour, stops the loop and is only logged; the
            // rows built so far are still bound and shown.
            try
            {
                // Counts jobs in list order so that each row's Index equals the job's position in
                // ScheduledDiscoveryList.
                int i = 0;
                foreach (DiscoveryParam param in DiscoveryController.Instance.ScheduledJobs.ScheduledDiscoveryList)
                {
                    string discoveryMode = "";
                    string details = "";
                    string schedule = "";
                    // The current-domain mode shows no details; Active Directory shows its group,
                    // IP range shows start-end pairs, and any other mode is treated as a list of
                    // single addresses.
                    if (param.DiscoveryMode == DiscoveryManager.DISCOVERY_MODE_CURRENT_DOMAIN)
                    {
                        discoveryMode = ResourceService.GetString("mode_domain");
                    }
                    else if (param.DiscoveryMode == DiscoveryManager.DISCOVERY_MODE_ACTIVE_DIRECTORY)
                    {
                        discoveryMode = ResourceService.GetString("mode_ad");
                        // An empty or null group is shown as the localized root-group label.
                        details = string.IsNullOrEmpty(param.SelectedAdGroup) ? ResourceService.GetString("root_group") : param.SelectedAdGroup;
                    }
                    else if (param.DiscoveryMode == DiscoveryManager.DISCOVERY_MODE_IP_RANGE)
                    {
                        discoveryMode = ResourceService.GetString("mode_ip_range");
                        StringBuilder sb1 = new StringBuilder();
                        // IpRangeList stores ranges flattened as start, end, start, end. For
                        // example, [a, b, c, d] becomes "a-b c-d ". An odd count throws when
                        // reading index + 1, which ends the refresh at this job.
                        for (int index = 0; index < param.IpRangeList.Count; index = index + 2)
                        {
                            sb1.Append(param.IpRangeList[index] + "-" + param.IpRangeList[index + 1] + " ");
                        }
                        details = sb1.ToString();
                    }
                    else
                    {
                        discoveryMode = ResourceService.GetString("mode_ip");
                        StringBuilder sb2 = new StringBuilder();
                        foreach (object ipAddr in param.IpAddressList)
                        {
                            sb2.Append(ipAddr.ToString() + " ");
                        }
                        details = sb2.ToString();
                    }

                    // スケジュール設定
                    CronSchedule sc = new CronSchedule(param.Schedule);
                    // The date is only a carrier for the hour and minute, so that
                    // ToShortTimeString formats the time in the current culture.
                    DateTime scheduleDateTime = new DateTime(2009, 7, 31, int.Parse(sc.GetSelectedHour()), int.Parse(sc.GetSelectedMinute()), 0);

                    if (!sc.GetSelectedDayOfWeek().Equals("?"))
                    {
                        // A day-of-week of "3" gives index 2, which is the localized Tuesday
                        // string; a non-numeric or out-of-range value throws and ends the refresh.
                        int weekday = int.Parse(sc.GetSelectedDayOfWeek()) - 1;
                        schedule = string.Format(
                            ResourceService.GetString("start_weekly"),
                            weekdays[weekday],
                            scheduleDateTime.ToShortTimeString());
                    }
                    else if (!sc.GetSelectedDayOfMonth().Equals("?") && !sc.GetSelectedDayOfMonth().Equals("*"))
                    {
                        // "L" is shown as the localized last-day label; any other day of month is
                        // shown as written in the cron field.
                        string day = sc.GetSelectedDayOfMonth().Equals("L") ? ResourceService.GetString("last") : sc.GetSelectedDayOfMonth();
                        schedule = string.Format(
                            ResourceService.GetString("start_monthly"),
                            day,
                            scheduleDateTime.ToShortTimeString());
                    }
                    else
                    {
                        
                        schedule = string.Format(
                            ResourceService.GetString("start_daily"),
                            scheduleDateTime.ToShortTimeString());
                    }

                    ShedulersGridData gridData = new ShedulersGridData();
                    gridData.DiscoveryMode = discoveryMode;
                    gridData.Details = details;
                    gridData.Schedule = schedule;
                    // This position is what the Properties and Delete handlers pass back to
                    // ScheduledDiscoveryList.
                    gridData.Index = i;
                    // The DiscoveryParam is kept so that the Schedule sort can reparse its cron
                    // string.
                    gridData.Parameters = param;
                    jobsDataTable.Add(gridData);

                    i++;
                }

            }
            catch (Exception e)
            {
                log.Debug("ScheduledDiscoveryDialog.RefreshData: Global Exception.Message" + e.Message);
                log.Debug("ScheduledDiscoveryDialog.RefreshData: Global Exception.StackTrace" + e.StackTrace);
            }

            // データグリッドにデータソースをバインド
            dgvData.DataSource = jobsDataTable;

            // 先頭の行を選択状態にする
            if (jobsDataTable.Count != 0)
            {
                // Selecting the first row gives Delete and Properties a target as soon as the grid
                // shows jobs.
                dgvData.Rows[0].Selected = true;
            }
            
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #endregion
    }
}
