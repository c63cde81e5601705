/*
 * Shows energy logging read from a monitor device in tabbed, read-only grids: realtime values,
 * hourly, daily and monthly logs, hybrid cycle logs and a debug table that starts hidden. Every
 * constructor calls Setup, which binds one DataTable to each grid and builds the six realtime
 * columns. The logged tables are filled by LoadData through an LRECDatabase and then by
 * RefreshTables. The realtime table is filled by reading two monitor variables, decoding their hex
 * replies and merging them side by side. Button handlers write monitor variables, wait in 50 ms
 * steps while pumping messages and advancing one shared progress dialog, and then read back; the
 * current tab can be exported to XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;

namespace AlteLio.CustomControls
{
    public class kWhLogging : UserControl
    {
        /// <summary>
        /// Wait times in milliseconds. Each waiting loop counts up to one of these in 50 ms steps,
        /// so 1500 gives 30 sleeps.
        /// </summary>
        private const int REALTIME_POLL_WAIT = 1500;
        private const int RESET_WAIT = 2500;
        private const int ERASE_LOGS_WAIT = 1000;
        
        private System.Windows.Forms.TabControl tckWhTabs;
        private System.Windows.Forms.TabPage tabHourly;
        private System.Windows.Forms.TabPage tabDaily;
        private System.Windows.Forms.TabPage tabMonthly;
        private System.Windows.Forms.TabPage tabDebug;

        private System.Windows.Forms.DataGridView dgHourlyTable;
        private System.Windows.Forms.Button btnReadMonitor;
        private System.Windows.Forms.DataGridView dgDebug;
        private System.Windows.Forms.DataGridView dgDailyTable;
        private System.Windows.Forms.DataGridView dgMonthlyTable;
        #region Components
        private System.Windows.Forms.TabPage tabRealtime;
        private System.Windows.Forms.DataGridView dgRealtime;
        private System.Windows.Forms.Button btnRealtimePoll;
        private System.Windows.Forms.Button btnRealtimeReset;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnEraseAllLogs;
        private System.Windows.Forms.Button btnExport;
        /// <summary>
        /// ExportTableToFile reuses this dialog and presets its FileName before each showing.
        /// </summary>
        private SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TabPage tabHybridCBC;
        private System.Windows.Forms.DataGridView dgHybridCBC;
        #endregion

        /// <summary>
        /// Created in Setup only when a Common is supplied, so it stays null after the
        /// parameterless constructor.
        /// </summary>
        private LRECDatabase database;

        private LORLEVO_ConfigReader.ControlList _control;
        /// <summary>
        /// Created in Setup before the database so it can be passed to LRECDatabase; LoadData
        /// centres it over the control before each load.
        /// </summary>
        LRECLoadStatus loadStatusDialog;
        /// <summary>
        /// Created on the first ShowProgressDialog call and reused by every later show, update and
        /// hide.
        /// </summary>
        LRECRealtimeLoad loadProgressDialog;

        /// <summary>
        /// Setup creates each table and binds it as a grid's DataSource; ClearTables later empties
        /// these same instances.
        /// </summary>
        System.Data.DataTable debugTable,
            hourlykWhTable,dailykWhTable,monthlykWhTable,
            realtimeTable,hybridCBCTable;

        TabPage debugTabPageReference;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when called with disposing true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tckWhTabs = new System.Windows.Forms.TabControl();
			this.tabRealtime = new System.Windows.Forms.TabPage();
			this.btnRealtimeReset = new System.Windows.Forms.Button();
			this.btnRealtimePoll = new System.Windows.Forms.Button();
			this.dgRealtime = new System.Windows.Forms.DataGridView();
			this.tabHourly = new System.Windows.Forms.TabPage();
			this.dgHourlyTable = new System.Windows.Forms.DataGridView();
			this.tabDaily = new System.Windows.Forms.TabPage();
			this.dgDailyTable = new System.Windows.Forms.DataGridView();
			this.tabMonthly = new System.Windows.Forms.TabPage();
			this.dgMonthlyTable = new System.Windows.Forms.DataGridView();
			this.tabHybridCBC = new System.Windows.Forms.TabPage();
			this.dgHybridCBC = new System.Windows.Forms.DataGridView();
			this.tabDebug = new System.Windows.Forms.TabPage();
			this.dgDebug = new System.Windows.Forms.DataGridView();
			this.btnReadMonitor = new System.Windows.Forms.Button();
			this.btnEraseAllLogs = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.tckWhTabs.SuspendLayout();
			this.tabRealtime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgRealtime)).BeginInit();
			this.tabHourly.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgHourlyTable)).BeginInit();
			this.tabDaily.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgDailyTable)).BeginInit();
			this.tabMonthly.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMonthlyTable)).BeginInit();
			this.tabHybridCBC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgHybridCBC)).BeginInit();
			this.tabDebug.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgDebug)).BeginInit();
			this.SuspendLayout();
			// 
			// tckWhTabs
			// 
			this.tckWhTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tckWhTabs.Controls.Add(this.tabRealtime);
			this.tckWhTabs.Controls.Add(this.tabHourly);
			this.tckWhTabs.Controls.Add(this.tabDaily);
			this.tckWhTabs.Controls.Add(this.tabMonthly);
			this.tckWhTabs.Controls.Add(this.tabHybridCBC);
			this.tckWhTabs.Controls.Add(this.tabDebug);
			this.tckWhTabs.Location = new System.Drawing.Point(3, 3);
			this.tckWhTabs.Name = "tckWhTabs";
			this.tckWhTabs.SelectedIndex = 0;
			this.tckWhTabs.Size = new System.Drawing.Size(648, 474);
			this.tckWhTabs.TabIndex = 0;
			// 
			// tabRealtime
			// 
			this.tabRealtime.Controls.Add(this.btnRealtimeReset);
			this.tabRealtime.Controls.Add(this.btnRealtimePoll);
			this.tabRealtime.Controls.Add(this.dgRealtime);
			this.tabRealtime.Location = new System.Drawing.Point(4, 22);
			this.tabRealtime.Name = "tabRealtime";
			this.tabRealtime.Size = new System.Drawing.Size(640, 448);
			this.tabRealtime.TabIndex = 4;
			this.tabRealtime.Text = "Realtime kWh";
			this.tabRealtime.UseVisualStyleBackColor = true;
			// 
			// btnRealtimeReset
			// 
			this.btnRealtimeReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRealtimeReset.Location = new System.Drawing.Point(413, 422);
			this.btnRealtimeReset.Name = "btnRealtimeReset";
			this.btnRealtimeReset.Size = new System.Drawing.Size(113, 23);
			this.btnRealtimeReset.TabIndex = 2;
			this.btnRealtimeReset.Text = "Reset Accumulators";
			this.btnRealtimeReset.UseVisualStyleBackColor = true;
			this.btnRealtimeReset.Click += new System.EventHandler(this.btnRealtimeReset_Click);
			// 
			// btnRealtimePoll
			// 
			this.btnRealtimePoll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRealtimePoll.Location = new System.Drawing.Point(532, 422);
			this.btnRealtimePoll.Name = "btnRealtimePoll";
			this.btnRealtimePoll.Size = new System.Drawing.Size(105, 23);
			this.btnRealtimePoll.TabIndex = 1;
			this.btnRealtimePoll.Text = "Get Realtime";
			this.btnRealtimePoll.UseVisualStyleBackColor = true;
			this.btnRealtimePoll.Click += new System.EventHandler(this.btnRealtimePoll_Click);
			// 
			// dgRealtime
			// 
			this.dgRealtime.AllowUserToAddRows = false;
			this.dgRealtime.AllowUserToDeleteRows = false;
			this.dgRealtime.AllowUserToOrderColumns = true;
			this.dgRealtime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgRealtime.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dgRealtime.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgRealtime.Location = new System.Drawing.Point(3, 3);
			this.dgRealtime.Name = "dgRealtime";
			this.dgRealtime.ReadOnly = true;
			this.dgRealtime.Size = new System.Drawing.Size(634, 413);
			this.dgRealtime.TabIndex = 0;
			this.dgRealtime.VisibleChanged += new System.EventHandler(this.dgRealtime_VisibleChanged);
			// 
			// tabHourly
			// 
			this.tabHourly.Controls.Add(this.dgHourlyTable);
			this.tabHourly.Location = new System.Drawing.Point(4, 22);
			this.tabHourly.Name = "tabHourly";
			this.tabHourly.Padding = new System.Windows.Forms.Padding(3);
			this.tabHourly.Size = new System.Drawing.Size(640, 448);
			this.tabHourly.TabIndex = 0;
			this.tabHourly.Text = "Hourly kWh";
			this.tabHourly.UseVisualStyleBackColor = true;
			// 
			// dgHourlyTable
			// 
			this.dgHourlyTable.AllowUserToAddRows = false;
			this.dgHourlyTable.AllowUserToDeleteRows = false;
			this.dgHourlyTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgHourlyTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgHourlyTable.Location = new System.Drawing.Point(3, 3);
			this.dgHourlyTable.Name = "dgHourlyTable";
			this.dgHourlyTable.ReadOnly = true;
			this.dgHourlyTable.Size = new System.Drawing.Size(634, 442);
			this.dgHourlyTable.TabIndex = 0;
			// 
			// tabDaily
			// 
			this.tabDaily.Controls.Add(this.dgDailyTable);
			this.tabDaily.Location = new System.Drawing.Point(4, 22);
			this.tabDaily.Name = "tabDaily";
			this.tabDaily.Padding = new System.Windows.Forms.Padding(3);
			this.tabDaily.Size = new System.Drawing.Size(640, 448);
			this.tabDaily.TabIndex = 1;
			this.tabDaily.Text = "Daily kWh";
			this.tabDaily.UseVisualStyleBackColor = true;
			// 
			// dgDailyTable
			// 
			this.dgDailyTable.AllowUserToAddRows = false;
			this.dgDailyTable.AllowUserToDeleteRows = false;
			this.dgDailyTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgDailyTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgDailyTable.Location = new System.Drawing.Point(3, 3);
			this.dgDailyTable.Name = "dgDailyTable";
			this.dgDailyTable.ReadOnly = true;
			this.dgDailyTable.Size = new System.Drawing.Size(634, 442);
			this.dgDailyTable.TabIndex = 0;
			// 
			// tabMonthly
			// 
			this.tabMonthly.Controls.Add(this.dgMonthlyTable);
			this.tabMonthly.Location = new System.Drawing.Point(4, 22);
			this.tabMonthly.Name = "tabMonthly";
			this.tabMonthly.Padding = new System.Windows.Forms.Padding(3);
			this.tabMonthly.Size = new System.Drawing.Size(640, 448);
			this.tabMonthly.TabIndex = 2;
			this.tabMonthly.Text = "Monthly kWh";
			this.tabMonthly.UseVisualStyleBackColor = true;
			// 
			// dgMonthlyTable
			// 
			this.dgMonthlyTable.AllowUserToAddRows = false;
			this.dgMonthlyTable.AllowUserToDeleteRows = false;
			this.dgMonthlyTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgMonthlyTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgMonthlyTable.Location = new System.Drawing.Point(3, 3);
			this.dgMonthlyTable.Name = "dgMonthlyTable";
			this.dgMonthlyTable.ReadOnly = true;
			this.dgMonthlyTable.Size = new System.Drawing.Size(634, 442);
			this.dgMonthlyTable.TabIndex = 0;
			// 
			// tabHybridCBC
			// 
			this.tabHybridCBC.Controls.Add(this.dgHybridCBC);
			this.tabHybridCBC.Location = new System.Drawing.Point(4, 22);
			this.tabHybridCBC.Name = "tabHybridCBC";
			this.tabHybridCBC.Padding = new System.Windows.Forms.Padding(3);
			this.tabHybridCBC.Size = new System.Drawing.Size(640, 448);
			this.tabHybridCBC.TabIndex = 5;
			this.tabHybridCBC.Text = "Hybrid Cycles";
			this.tabHybridCBC.UseVisualStyleBackColor = true;
			// 
			// dgHybridCBC
			// 
			this.dgHybridCBC.AllowUserToAddRows = false;
			this.dgHybridCBC.AllowUserToDeleteRows = false;
			this.dgHybridCBC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgHybridCBC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgHybridCBC.Location = new System.Drawing.Point(3, 3);
			this.dgHybridCBC.Name = "dgHybridCBC";
			this.dgHybridCBC.ReadOnly = true;
			this.dgHybridCBC.Size = new System.Drawing.Size(634, 442);
			this.dgHybridCBC.TabIndex = 1;
			// 
			// tabDebug
			// 
			this.tabDebug.Controls.Add(this.dgDebug);
			this.tabDebug.Location = new System.Drawing.Point(4, 22);
			this.tabDebug.Name = "tabDebug";
			this.tabDebug.Padding = new System.Windows.Forms.Padding(3);
			this.tabDebug.Size = new System.Drawing.Size(640, 448);
			this.tabDebug.TabIndex = 3;
			this.tabDebug.Text = "Debug";
			this.tabDebug.UseVisualStyleBackColor = true;
			// 
			// dgDebug
			// 
			this.dgDebug.AllowUserToAddRows = false;
			this.dgDebug.AllowUserToDeleteRows = false;
			this.dgDebug.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgDebug.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgDebug.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgDebug.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgDebug.Location = new System.Drawing.Point(3, 3);
			this.dgDebug.Name = "dgDebug";
			this.dgDebug.ReadOnly = true;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgDebug.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.dgDebug.Size = new System.Drawing.Size(634, 442);
			this.dgDebug.TabIndex = 0;
			// 
			// btnReadMonitor
			// 
			this.btnReadMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnReadMonitor.Location = new System.Drawing.Point(270, 483);
			this.btnReadMonitor.Name = "btnReadMonitor";
			this.btnReadMonitor.Size = new System.Drawing.Size(128, 23);
			this.btnReadMonitor.TabIndex = 1;
			this.btnReadMonitor.Text = "Read From Monitor";
			this.btnReadMonitor.UseVisualStyleBackColor = true;
			this.btnReadMonitor.Click += new System.EventHandler(this.btnReadMonitor_Click);
			// 
			// btnEraseAllLogs
			// 
			this.btnEraseAllLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnEraseAllLogs.Location = new System.Drawing.Point(3, 483);
			this.btnEraseAllLogs.Name = "btnEraseAllLogs";
			this.btnEraseAllLogs.Size = new System.Drawing.Size(123, 23);
			this.btnEraseAllLogs.TabIndex = 2;
			this.btnEraseAllLogs.Text = "Erase All Logging";
			this.btnEraseAllLogs.UseVisualStyleBackColor = true;
			this.btnEraseAllLogs.Click += new System.EventHandler(this.btnEraseAllLogs_Click);
			// 
			// btnExport
			// 
			this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnExport.Location = new System.Drawing.Point(132, 483);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(132, 23);
			this.btnExport.TabIndex = 3;
			this.btnExport.Text = "Export Page to File";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// kWhLogging
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.btnExport);
			this.Controls.Add(this.btnEraseAllLogs);
			this.Controls.Add(this.btnReadMonitor);
			this.Controls.Add(this.tckWhTabs);
			this.Name = "kWhLogging";
			this.Size = new System.Drawing.Size(655, 513);
			this.DoubleClick += new System.EventHandler(this.kWhLogging_DoubleClick);
			this.tckWhTabs.ResumeLayout(false);
			this.tabRealtime.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgRealtime)).EndInit();
			this.tabHourly.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgHourlyTable)).EndInit();
			this.tabDaily.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgDailyTable)).EndInit();
			this.tabMonthly.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgMonthlyTable)).EndInit();
			this.tabHybridCBC.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgHybridCBC)).EndInit();
			this.tabDebug.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgDebug)).EndInit();
			this.ResumeLayout(false);

        }

        /// <summary>
        /// Assigned in Setup; it stays null after the parameterless constructor, and the realtime
        /// VisibleChanged handler checks for that before reading the monitor.
        /// </summary>
        private Common _common=null;
        #endregion

        /// <summary>
        /// Constructor with run-time designer
        /// </summary>
        public kWhLogging()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Passing null leaves _common and database unset, so only the grids, tables and
            // columns are prepared.
            Setup(null);
        }

        /// <summary>
        /// Constructor with designer for full screen use
        /// </summary>
        /// <param name="com">Common structure for management and monitor connections</param>
        /// <param name="frm">The new control will be parented to this form</param>
        public kWhLogging(Common com, Form frm, LORLEVO_ConfigReader.ControlList cont)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            _control = cont;
            frm.Controls.Add(this);
            Setup(com);
            // TranslateComponents must follow Setup because _common is only assigned inside Setup.
            _common.TranslateComponents(this.Controls);
        }

        /// <summary>
        /// Constructor with designer for dock to panel use
        /// </summary>
        /// <param name="com">Common structure for management and monitor connections</param>
        /// <param name="pnl">The new control will be parented to this panel</param>
        public kWhLogging(Common com, Panel pnl, LORLEVO_ConfigReader.ControlList cont)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            _control = cont;
            // Anchoring on all four sides makes the control resize with the panel it is added to.
            this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            pnl.Controls.Add(this);
            Setup(com);
            _common.TranslateComponents(this.Controls);
        }

        /// <summary>
        /// Creates the status dialog, hides the debug tab until a double-click adds it back, and
        /// binds each grid to its own table. The realtime table gets six fixed columns, and
        /// loadRealtimeValues fills them in that order: three from the first realtime read, then
        /// three from the second.
        /// </summary>
        void Setup(Common com)
        {
            loadStatusDialog = new LRECLoadStatus();

            debugTabPageReference = tabDebug;
            tckWhTabs.TabPages.Remove(tabDebug);

            _common = com;
            if (com != null) database = new LRECDatabase(_common, loadStatusDialog);

            debugTable = new DataTable(Common.GetTranslationGlobal("kwh_tbl_debug"));
            dgDebug.DataSource = debugTable;
            hourlykWhTable = new DataTable(Common.GetTranslationGlobal("kwh_tbl_hourly"));
            dgHourlyTable.DataSource = hourlykWhTable;
            dailykWhTable = new DataTable(Common.GetTranslationGlobal("kwh_tbl_daily"));
            dgDailyTable.DataSource = dailykWhTable;
            monthlykWhTable = new DataTable(Common.GetTranslationGlobal("kwh_tbl_monthly"));
            dgMonthlyTable.DataSource = monthlykWhTable;
            hybridCBCTable = new DataTable("Hybrid Cycles");
            dgHybridCBC.DataSource = hybridCBCTable;

            realtimeTable = new DataTable(Common.GetTranslationGlobal("kwh_tbl_realtime"));
            dgRealtime.DataSource = realtimeTable;
            realtimeTable.Clear();
            realtimeTable.Columns.Clear();
            realtimeTable.Columns.Add(Common.GetTranslationGlobal("kwh_rt_this_hour"));
            realtimeTable.Columns.Add(Common.GetTranslationGlobal("kwh_rt_today"));
            realtimeTable.Columns.Add(Common.GetTranslationGlobal("kwh_rt_this_month"));
            realtimeTable.Columns.Add(Common.GetTranslationGlobal("kwh_rt_last_hour"));
            realtimeTable.Columns.Add(Common.GetTranslationGlobal("kwh_rt_yesterday"));
            realtimeTable.Columns.Add(Common.GetTranslationGlobal("kwh_rt_last_month"));
        }

        /// <summary>
        /// Centres the dialog over this control in screen coordinates. For example, with the
        /// control at screen X 100, width 655, and a dialog width of 300, Left becomes 100 + 327 -
        /// 150 = 277. The bar is reset to 1 each time the dialog is shown.
        /// </summary>
        public void ShowProgressDialog(string dialogText)
        {
            if (loadProgressDialog == null) loadProgressDialog = new LRECRealtimeLoad();
            loadProgressDialog.Hide();
            System.Drawing.Point dialogPoint = this.PointToScreen(new System.Drawing.Point(0, 0));
            loadProgressDialog.Left = dialogPoint.X + this.Width / 2 - loadProgressDialog.Width / 2;
            loadProgressDialog.Top = dialogPoint.Y + this.Height / 2 - loadProgressDialog.Height / 2;
            loadProgressDialog.lblDescription.Text = dialogText;
            loadProgressDialog.pbProgressBar.Value = 1;
            loadProgressDialog.Show();
        }
        public void UpdateProgressDialog(int value)
        {
            // Calls made before the first ShowProgressDialog do nothing.
            if (loadProgressDialog == null) return;
            loadProgressDialog.pbProgressBar.Value = value;
            loadProgressDialog.Update();
        }
        public void HideProgressDialog()
        {
            if (loadProgressDialog == null) return;
            // Update repaints the full bar before the short pause and the hide.
            loadProgressDialog.pbProgressBar.Value = 100;
            loadProgressDialog.Update();
            Thread.Sleep(10);
            loadProgressDialog.Hide();
        }

        /// <summary>
        /// Reads one monitor variable and decodes its reply into a 3 by 10 array of scaled values.
        /// Returns false if three reads bring no reply or if decoding throws.
        /// </summary>
        public bool RealtimePacketTransaction(ref double[,] result,float[] scale,string parname)
        {
            string answer=null;
            uint register;
            double fReg;
            int i = 0,err=0,sector,period;

            // Allows up to three reads. A DeviceAccessException counts as a failed try; no other
            // exception type is caught here, so any other one leaves the method.
            while (answer == null && err < 3)
            {
                try
                {
                    answer = _common._monitor.ReadVariable(parname, null, '\x01');
                }
                catch (Norsarix.DeviceAccess.DeviceAccessException)
                {
                }
                err++;
            }
            if (answer == null)
            {
                return false;
            }

            try
            {
                // The reply is read as 30 consecutive four-digit hex registers, ten per sector, so
                // it needs at least 120 characters. For example, a register "01F4" in sector 1
                // gives 500 * scale[1]. A short or non-hex reply throws and returns false, but
                // cells already written keep their new values.
                for (sector = 0; sector < 3; sector++)
                {
                    for (period = 0; period < 10; period++)
                    {
                        register = uint.Parse(answer.Substring(i, 4), System.Globalization.NumberStyles.HexNumber);
                        fReg = register;
                        i += 4;
                        result[sector, period] = fReg * scale[sector];
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the realtime table as 10 period rows by 6 columns, with values indexed [column,
        /// period]. Negative values, including the -1 that loadRealtimeValues leaves in unread
        /// cells, show as "----"; other values use the format string for their column.
        /// </summary>
        public void UpdateRealtimeCells(double[,] values)
        {
            int i, j;
            DataRow row = realtimeTable.NewRow();
            // Called before the LRECRecord format and header arrays are read.
            LRECRecord.InitialiseTranslations();
            realtimeTable.Clear();
            for (j = 0; j < 10; j++)
            {
                row = realtimeTable.NewRow();
                for (i = 0; i < 6; i++)
                {
                    dgRealtime.Columns[i].MinimumWidth = 2;
                    if (values[i, j] >= 0)
                        row[i] = values[i, j].ToString(LRECRecord.periodFloatFormat[i]);
                    else
                        row[i] = "----";
                }
                realtimeTable.Rows.Add(row);
                // Row j of the grid is taken to be row j of the table, so its header label is set
                // as soon as that row is added.
                dgRealtime.Rows[j].HeaderCell.Value = LRECRecord.kWhHeaderStringSmall[j];
            }
            dgRealtime.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
        }

        /// <summary>
        /// Loads realtime values from monitor and updates the table.
        /// </summary>
        private void loadRealtimeValues()
        {
            int i, j;
            double[,] real, reac;
            double[,] values = new double[6, 10];

            // Each cell starts at -1, so any cell a failed read leaves untouched displays as
            // "----".
            real = new double[3, 10];
            reac = new double[3, 10];

            for (i = 0; i < 3; i++)
            {
                for (j = 0; j < 10; j++)
                {
                    real[i, j] = -1;
                    reac[i, j] = -1;
                }
            }

            // The two reads fill separate arrays, so a failure in one does not stop the other.
            RealtimePacketTransaction(ref real, LRECRecord.periodScale, "G¡");
            RealtimePacketTransaction(ref reac, LRECRecord.periodScale, "G¢");

            // Columns 0-2 take the three sectors of the first read and columns 3-5 those of the
            // second, matching the column order built in Setup.
            for (i = 0; i < 3; i++)
            {
                for (j = 0; j < 10; j++)
                {
                    values[i, j] = real[i, j];
                    values[i + 3, j] = reac[i, j];
                }
            }

            UpdateRealtimeCells(values);
        }

        /// <summary>
        /// Clears all the data tables
        /// </summary>
        public void ClearTables()
        {
            // Columns are removed as well as rows, so each table has no schema before the next
            // load or query.
            debugTable.Clear();
            debugTable.Columns.Clear();
            hourlykWhTable.Clear();
            hourlykWhTable.Columns.Clear();
            dailykWhTable.Clear();
            dailykWhTable.Columns.Clear();
            monthlykWhTable.Clear();
            monthlykWhTable.Columns.Clear();
            hybridCBCTable.Clear();
            hybridCBCTable.Columns.Clear();
        }

        /// <summary>
        /// Refreshes the tables with data from memory
        /// </summary>
        public void RefreshTables()
        {
            // Every table is emptied, and then each is queried over the full DateTime range. This
            // needs database, which exists only when a Common was supplied.
            ClearTables();
            LRECRecord.InitialiseTranslations();
            database.Query(ref debugTable, typeof(LRECRecord), DateTime.MinValue, DateTime.MaxValue, false);
            database.Query(ref hourlykWhTable, typeof(LRECHourlyKWh), DateTime.MinValue, DateTime.MaxValue, true);
            database.Query(ref dailykWhTable, typeof(LRECDailyKWh), DateTime.MinValue, DateTime.MaxValue, true);
            database.Query(ref monthlykWhTable, typeof(LRECMonthlyKWh), DateTime.MinValue, DateTime.MaxValue, true);
            database.Query(ref hybridCBCTable, typeof(LRECHybridCycleLog), DateTime.MinValue, DateTime.MaxValue, true);
        }

        /// <summary>
        /// Opens a dialog that loads data from the monitor
        /// </summary>
        public void LoadData()
        {
            // Centres the status dialog the same way ShowProgressDialog centres the progress
            // dialog.
            Point dialogPoint = this.PointToScreen(new Point(0, 0));
            loadStatusDialog.Left = dialogPoint.X + this.Width / 2 - loadStatusDialog.Width / 2;
            loadStatusDialog.Top = dialogPoint.Y + this.Height / 2 - loadStatusDialog.Height / 2;

            ClearTables();
            database.LoadDatabase();
        }

        private void btnReadMonitor_Click(object sender, EventArgs e)
        {
            // LoadData runs first, so RefreshTables queries the database after LoadDatabase has
            // run.
            LoadData();
            RefreshTables();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Re-queries the tables without reading from the monitor.
            RefreshTables();
        }


        /// <summary>
        /// Refreshes all the GUI elements of the control
        /// </summary>
        public void RefreshControl()
        {
            RefreshTables();
        }

        /// <summary>
        /// Renders the control contents to an Graphics object over a specified range
        /// </summary>
        /// <param name="e">Printing eventargs from printpage event</param>
        /// <param name="baseRect">rectangle to use as anchor and page break check</param>
        /// <returns>true</returns>
        public bool PrintControl(ref System.Drawing.Printing.PrintPageEventArgs e, ref System.Drawing.Rectangle baseRect)
        {
            // Draws nothing and always returns true.
            return true;
        }

        private void kWhLogging_DoubleClick(object sender, EventArgs e)
        {
            // The tab title is retranslated on every toggle. Each double-click on the control adds
            // the debug tab if it is hidden, or removes it if it is shown.
            tabDebug.Text = Common.GetTranslationGlobal("tabDebug");
            if (tckWhTabs.TabPages.Contains(tabDebug))
                tckWhTabs.TabPages.Remove(tabDebug);
            else
                tckWhTabs.TabPages.Add(tabDebug);
        }

        private void btnRealtimeReset_Click(object sender, EventArgs e)
        {
            bool success = false;

            // If the user is not authorised for this variable, a login prompt is shown. A false
            // result returns before anything is written; a true result goes on without checking
            // authorisation again.
            if (!_common._monitor._mainapp.security.Authorised("Customer", "G\xA0"))
            {
                if (!_common._monitor._mainapp.LoginPrompt()) return;
            }

            ShowProgressDialog(Common.GetTranslationGlobal("kwh_resetting_realtime_kwh_values"));

            int i = 0;

            // Each of the two writes is tried up to three times and stops at the first true
            // result; a DeviceAccessException counts as a failed try.
            while (!success && i < 3)
            {
                try
                {
                    success = _common._monitor.WriteVariable("G\xA0", null, Norsarix.DeviceAccess.BaseProtocol.it4h(1), '\x01');
                }
                catch (Norsarix.DeviceAccess.DeviceAccessException)
                {
                }
                i++;
            }
			
            // Resetting both values gives the second write its own three tries. That second
            // variable is the same one btnRealtimePoll writes before it reads.
            success = false; i = 0;

            while (!success && i < 3)
            {
                try
                {
                    success = _common._monitor.WriteVariable("G¤", null, Norsarix.DeviceAccess.BaseProtocol.it4h(1), '\x01');
                }
                catch (Norsarix.DeviceAccess.DeviceAccessException)
                {
                }
                i++;
            }
            UpdateProgressDialog(20);
            // Waits 2500 ms in 50 steps while pumping messages. The bar runs from 20 up to 20 +
            // 2450 * 80 / 2500 = 98 in integer arithmetic, and HideProgressDialog then sets it to
            // 100.
            for (i = 0; i < RESET_WAIT; i += 50)
            {
                Application.DoEvents();
                Thread.Sleep(50);
                UpdateProgressDialog(20 + i * 80 / RESET_WAIT);
            }
            
            // The realtime values are read back only after the wait.
            loadRealtimeValues();
            HideProgressDialog();
        }

        private void btnEraseAllLogs_Click(object sender, EventArgs e)
        {
            bool success = false;

            // Follows the same authorisation and login path as the reset handler, checked against
            // the first variable this handler writes.
            if (!_common._monitor._mainapp.security.Authorised("Customer", "L\x84"))
            {
                if (!_common._monitor._mainapp.LoginPrompt()) return;
            }

            ShowProgressDialog(Common.GetTranslationGlobal("kwh_erasing_kwh_logs"));
            try
            {
                // Each of the two writes is tried once, and a DeviceAccessException is swallowed,
                // so the wait and the hide still run if the monitor does not answer.
                success = _common._monitor.WriteVariable("L\x84", null, Norsarix.DeviceAccess.BaseProtocol.it4h(1), '\x04');
            }
            catch (Norsarix.DeviceAccess.DeviceAccessException) { }
            try
            {
                _common._monitor.WriteVariable("L\x02", null, Norsarix.DeviceAccess.BaseProtocol.it4h(0), '\x01');
            }
            catch (Norsarix.DeviceAccess.DeviceAccessException) { }
            UpdateProgressDialog(20);
            // Waits 1000 ms in 20 steps, so the bar goes from 20 up to 20 + 950 * 80 / 1000 = 96
            // before the hide.
            for (int i = 0; i < ERASE_LOGS_WAIT; i += 50)
            {
                Application.DoEvents();
                Thread.Sleep(50);
                UpdateProgressDialog(20 + i * 80 / ERASE_LOGS_WAIT);
            }
            HideProgressDialog();
        }

        /// <summary>
        /// Offers the suggested name in the save dialog and does nothing if the user cancels it.
        /// </summary>
        private void ExportTableToFile(string filename, DataTable table)
        {
            string path = "";
            saveFileDialog1.FileName = filename;
            if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                path = saveFileDialog1.FileName;
                if (System.IO.File.Exists(path))
                {
                    // Yes replaces the file, No appends the current rows to it, and Cancel returns
                    // without writing.
                    DialogResult result = MessageBox.Show(Common.GetTranslationGlobal("kwh_file_already_exists"), Common.GetTranslationGlobal("kwh_overwrite"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            // A failed delete is ignored, and the write is still attempted.
                            System.IO.File.Delete(path);
                        }
                        catch { }
                        table.WriteXml(path, XmlWriteMode.IgnoreSchema, true);
                    }
                    else if (result == DialogResult.No)
                    {
                        // Builds a schema-only clone of the current table, reads the file's rows
                        // into it with DTD processing ignored and no resolver, appends the current
                        // rows by ItemArray, and writes the combined table back. The clone keeps
                        // the column order identical, which the ItemArray copy depends on.
                        DataTable existing=new DataTable("existing");
                        existing = table.Clone();
                        existing.Rows.Clear();
                        System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings();
                        readerSettings.DtdProcessing = System.Xml.DtdProcessing.Ignore;
                        readerSettings.XmlResolver = null;
                        using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(path, readerSettings))
                        {
                            existing.ReadXml(reader);
                        }
                        foreach (DataRow row in table.Rows)
                        {
                            DataRow newRow = existing.NewRow();
                            newRow.ItemArray = row.ItemArray;
                            existing.Rows.Add(newRow);
                        }
                        existing.WriteXml(path, XmlWriteMode.IgnoreSchema, true);
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                else
                {
                    table.WriteXml(path, XmlWriteMode.IgnoreSchema, true);
                }
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            string name;
            DataTable table;
            int page;

            // Maps the selected tab to a page number; the debug tab can only be selected while a
            // double-click has it shown.
            if (tckWhTabs.SelectedTab == tabRealtime) page = 0;
            else if (tckWhTabs.SelectedTab == tabHourly) page = 1;
            else if (tckWhTabs.SelectedTab == tabDaily) page = 2;
            else if (tckWhTabs.SelectedTab == tabMonthly) page = 3;
            else if (tckWhTabs.SelectedTab == tabHybridCBC) page = 4;
            else if (tckWhTabs.SelectedTab == tabDebug) page = 5;
            else page = -1;

            // Each page chooses a default file name and its table. An unmatched page returns
            // without showing a dialog.
            switch (page)
            {
                case 0:
                    name = "kWhRealtime.xml";
                    table = realtimeTable;
                    break;
                case 1:
                    name = "kWhHourlyLogs.xml";
                    table = hourlykWhTable;
                    break;
                case 2:
                    name = "kWhDailyLogs.xml";
                    table = dailykWhTable;
                    break;
                case 3:
                    name = "kWhMonthlyLogs.xml";
                    table = monthlykWhTable;
                    break;
                case 4:
                    name = "hybridCycleLogs.xml";
                    table = hybridCBCTable;
                    break;
                case 5:
                    name = "kWhDebugLogs.xml";
                    table = debugTable;
                    break;
                default:
                    return;
            }

            ExportTableToFile(name, table);
        }

        private void dgRealtime_VisibleChanged(object sender, EventArgs e)
        {
            if (dgRealtime.Visible && _common != null)
            {
                // Every time the grid becomes visible, such as on switching to the realtime tab,
                // the monitor is read on the UI thread. Before Setup has run there is no monitor.
                loadRealtimeValues();
            }
        }

        /// <summary>
        /// Unlike the reset handler, this performs no authorisation check. It writes one variable
        /// up to three times, waits 1500 ms with the bar rising from 20 to 97, then reads the
        /// realtime values and hides the dialog.
        /// </summary>
        private void btnRealtimePoll_Click(object sender, EventArgs e)
        {
            bool success = false;

            ShowProgressDialog(Common.GetTranslationGlobal("kwh_loading_realtime_kwh"));

            int i = 0;
            while (!success && i < 3)
            {
                try
                {
                    success = _common._monitor.WriteVariable("G¤", null, Norsarix.DeviceAccess.BaseProtocol.it4h(1), '\x01');
                }
                catch (Norsarix.DeviceAccess.DeviceAccessException)
                {
                }
                i++;
            }
            UpdateProgressDialog(20);
            for (i = 0; i < REALTIME_POLL_WAIT; i += 50)
            {
                Application.DoEvents();
                Thread.Sleep(50);
                UpdateProgressDialog(20 + i * 80 / REALTIME_POLL_WAIT);
            }
            loadRealtimeValues();
            HideProgressDialog();

        }
    }
}
