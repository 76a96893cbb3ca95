/*
 * Edits a radio configuration held in one DataSetApp: sixteen channel rows in the grid, plus
 * system options bound to combo boxes. Data comes from a new default instance, from an XML file
 * read by FileTools, or from a serial-port read through Frm_Progress. Each source replaces or
 * refills AppData before LoadData repaints the grid and rebinds the options. Grid edits return to
 * AppData through dGV_CellEndEdit, which validates and normalizes frequencies and tone codes,
 * while the combo boxes write back through data binding. Port, language, tuning-file path and the
 * hopping flag live in Setting.ini; they are read once at construction and written back whenever
 * one of them changes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using AnaCps.Data;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Security;
using System.Drawing;
using Microsoft.Win32;

namespace AnaCps
{
    /// <summary>
    /// Shared settings are public statics, while the configuration being edited, its file path and
    /// the INI path are per instance.
    /// </summary>
    public class FormMain : Form
    {
        private System.ComponentModel.IContainer components = null;
        public static String tune = null;
        /// <summary>
        /// Compared against "Chinese" and "Chinese TW" throughout; which texts each of these gets
        /// differs from method to method, and any other value falls back to English.
        /// </summary>
        public static String lang = null;
        /// <summary>
        /// Empty when Setting.ini has no port; FormMain_Load replaces it with the first system port
        /// when it is empty or no longer present.
        /// </summary>
        public static String portName = null;
        public const int VERSION_FACTORY = 1;
        public const int VERSION_NORMAL = 2;
        /// <summary>
        /// Not const, so it can be changed at run time; with VERSION_NORMAL, FormMain_Load hides
        /// the tuning-file controls and clears TunePath and FlgSet.
        /// </summary>
        public static int VERSION_ID = VERSION_FACTORY;
        public static bool FlgPwd = false;  //修改密码标志
        /// <summary>
        /// newPwd and OptPwd are copied from their text boxes on every change, so they always equal
        /// the box text; tBox_Pwd_KeyPress limits both boxes to ASCII letters and digits.
        /// </summary>
        public static String newPwd="";
        public static String OptPwd="";
        /// <summary>
        /// Persisted as tPath in Setting.ini; btn_Input sets it and btn_Clr clears it.
        /// </summary>
        public static String TunePath="";   //调谐文件路径
        /// <summary>
        /// Stored as ON or OFF under Hopping in Setting.ini and copied into ckBox_Write by
        /// bindingTheControls.
        /// </summary>
        public static bool FlgSet = false;
        /// <summary>
        /// The same value that JmpCodeToGroupName maps to the first of its ten group labels.
        /// </summary>
        public static Int32 JmpCode = 799;
        /// <summary>
        /// LoadData, the grid handlers and the binding step all read this field, so any code that
        /// replaces it must call LoadData afterwards.
        /// </summary>
        private DataSetApp AppData = new DataSetApp();
        /// <summary>
        /// Null means there is no current file yet, so Save falls through to Save As.
        /// </summary>
        private String filePath = null;
        /// <summary>
        /// INI file next to the executable; every Get/WritePrivateProfileString call in this class
        /// uses it.
        /// </summary>
        private string path = AppDomain.CurrentDomain.BaseDirectory + "Setting.ini";
        /// <summary>
        /// The compatibility check runs before InitializeComponent because it may end this process.
        /// Setting.ini is loaded last so the statics are filled before FormMain_Load runs.
        /// </summary>
        public FormMain()
        {
            PlatformID id = Environment.OSVersion.Platform;
            int major = Environment.OSVersion.Version.Major;    //主版本号
            int minor = Environment.OSVersion.Version.Minor;     //辅助版本号

            // The registry value name is this path under the current working directory, so the
            // lookup depends on the directory the program was started from.
            string strPath = Environment.CurrentDirectory + @"\BF_1901_FH.exe";
            RegistryKey myKey;
            if (id == PlatformID.Win32NT && (minor == 1 && (major == 5 || major == 6)))      //是否windows XP or win 7
            {
                
                // Opened writable; the key is created when missing so the value can be set on a
                // first run.
                myKey = Registry.CurrentUser.OpenSubKey(@"SoftWare\Microsoft\Windows NT\CurrentVersion\AppCompatFlags\Layers", true);
                if (myKey == null)
                {
                    myKey = Registry.CurrentUser.CreateSubKey(@"SoftWare\Microsoft\Windows NT\CurrentVersion\AppCompatFlags\Layers");
                }
                // The layer is written only once. If the value already exists, startup continues
                // normally; otherwise WIN2000 is stored and the process restarts so that it runs
                // under that layer.
                if (myKey.GetValue(strPath) == null)
                {
                    myKey.SetValue(strPath, "WIN2000");
                    // Application.Restart starts a new instance and Kill then ends this one at
                    // once, so the constructor never returns here and this process shows no form.
                    Application.ExitThread();
                    Application.Exit();
                    Application.Restart();
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
            } 
            InitializeComponent();
            toolStrip.ImageScalingSize = new Size(32, 32);                 //将工具栏图片的尺寸调大
            // Fills portName, lang, TunePath and FlgSet, which FormMain_Load and
            // changeFormLanguage read next.
            getSettingFile();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// In the designer layout the two tone columns have no DropDownList style, so users can
        /// type codes, which CellEndEdit then checks; power, bandwidth, scan, busy-lock and jump
        /// columns allow picks only. Frequency cells take up to 9 characters (438.12500) and tone
        /// cells 5 (D023N or 254.1). Clicking either strip clears the grid's current cell, and
        /// timer1 ticks every 1000 ms to refresh the clock label.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.m_File = new System.Windows.Forms.ToolStripMenuItem();
            this.mFile_New = new System.Windows.Forms.ToolStripMenuItem();
            this.mFile_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.mFile_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.mFile_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mFile_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit_Channel = new System.Windows.Forms.ToolStripMenuItem();
            this.mEdit_SystemFunc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mEdit_AllChannel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_Program = new System.Windows.Forms.ToolStripMenuItem();
            this.mProgram_Write = new System.Windows.Forms.ToolStripMenuItem();
            this.mProgram_Read = new System.Windows.Forms.ToolStripMenuItem();
            this.mProgram_Tune = new System.Windows.Forms.ToolStripMenuItem();
            this.m_Setting = new System.Windows.Forms.ToolStripMenuItem();
            this.mSet_Port = new System.Windows.Forms.ToolStripMenuItem();
            this.mSet_Language = new System.Windows.Forms.ToolStripMenuItem();
            this.m_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelp_About = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtn_New = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_Open = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtn_SysInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtn_Read = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_Write = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_model = new System.Windows.Forms.Label();
            this.label_Date = new System.Windows.Forms.Label();
            this.label_Empty = new System.Windows.Forms.Label();
            this.label_FreqRange = new System.Windows.Forms.Label();
            this.label_Port = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.dGV = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Col_CH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_RxFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_TxFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_RxCTS = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.Col_TxCTS = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.Col_Power = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.Col_BandWide = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.Col_ScanAdd = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.Col_BusyLock = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.Col_JmpFreq = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.coBox_Vocsw = new System.Windows.Forms.ComboBox();
            this.label_VoicSw = new System.Windows.Forms.Label();
            this.coBox_Vocsel = new System.Windows.Forms.ComboBox();
            this.label_VocSel = new System.Windows.Forms.Label();
            this.label_Voxsw = new System.Windows.Forms.Label();
            this.coBox_Vox = new System.Windows.Forms.ComboBox();
            this.label_VoxLv = new System.Windows.Forms.Label();
            this.coBox_VoxLv = new System.Windows.Forms.ComboBox();
            this.label_VoxRx = new System.Windows.Forms.Label();
            this.coBox_VoxRxDis = new System.Windows.Forms.ComboBox();
            this.coBox_LowBatTx = new System.Windows.Forms.ComboBox();
            this.coBox_HighBatTx = new System.Windows.Forms.ComboBox();
            this.label_LowTx = new System.Windows.Forms.Label();
            this.label_HighTx = new System.Windows.Forms.Label();
            this.coBox_Emerg = new System.Windows.Forms.ComboBox();
            this.label_Alarm = new System.Windows.Forms.Label();
            this.label_FM = new System.Windows.Forms.Label();
            this.coBox_Fm = new System.Windows.Forms.ComboBox();
            this.coBox_SQL = new System.Windows.Forms.ComboBox();
            this.label_TOT = new System.Windows.Forms.Label();
            this.coBox_TOT = new System.Windows.Forms.ComboBox();
            this.label_SQL = new System.Windows.Forms.Label();
            this.label_Scan = new System.Windows.Forms.Label();
            this.coBox_Scan = new System.Windows.Forms.ComboBox();
            this.coBox_Save = new System.Windows.Forms.ComboBox();
            this.coBox_Beep = new System.Windows.Forms.ComboBox();
            this.label_Save = new System.Windows.Forms.Label();
            this.label_Tone = new System.Windows.Forms.Label();
            this.label_Pwd = new System.Windows.Forms.Label();
            this.label_SetPwd = new System.Windows.Forms.Label();
            this.tB_Pwd = new System.Windows.Forms.TextBox();
            this.tB_NewPwd = new System.Windows.Forms.TextBox();
            this.cBox_NewPwd = new System.Windows.Forms.CheckBox();
            this.ckBox_Write = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tB_Path = new System.Windows.Forms.TextBox();
            this.btn_Input = new System.Windows.Forms.Button();
            this.btn_Clr = new System.Windows.Forms.Button();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_File,
            this.m_Edit,
            this.m_Program,
            this.m_Setting,
            this.m_Help});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Click += new System.EventHandler(this.menuStrip_Click);
            // 
            // m_File
            // 
            this.m_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mFile_New,
            this.mFile_Open,
            this.mFile_Save,
            this.mFile_SaveAs,
            this.toolStripSeparator2,
            this.mFile_Exit});
            this.m_File.Name = "m_File";
            resources.ApplyResources(this.m_File, "m_File");
            // 
            // mFile_New
            // 
            this.mFile_New.Name = "mFile_New";
            resources.ApplyResources(this.mFile_New, "mFile_New");
            this.mFile_New.Click += new System.EventHandler(this.mFile_New_Click);
            // 
            // mFile_Open
            // 
            this.mFile_Open.Name = "mFile_Open";
            resources.ApplyResources(this.mFile_Open, "mFile_Open");
            this.mFile_Open.Click += new System.EventHandler(this.mFile_Open_Click);
            // 
            // mFile_Save
            // 
            this.mFile_Save.Name = "mFile_Save";
            resources.ApplyResources(this.mFile_Save, "mFile_Save");
            this.mFile_Save.Click += new System.EventHandler(this.mFile_Save_Click);
            // 
            // mFile_SaveAs
            // 
            this.mFile_SaveAs.Name = "mFile_SaveAs";
            resources.ApplyResources(this.mFile_SaveAs, "mFile_SaveAs");
            this.mFile_SaveAs.Click += new System.EventHandler(this.mFile_SaveAs_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // mFile_Exit
            // 
            this.mFile_Exit.Name = "mFile_Exit";
            resources.ApplyResources(this.mFile_Exit, "mFile_Exit");
            this.mFile_Exit.Click += new System.EventHandler(this.mFile_Exit_Click);
            // 
            // m_Edit
            // 
            this.m_Edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mEdit_Channel,
            this.mEdit_SystemFunc,
            this.toolStripSeparator1,
            this.mEdit_AllChannel});
            this.m_Edit.Name = "m_Edit";
            resources.ApplyResources(this.m_Edit, "m_Edit");
            // 
            // mEdit_Channel
            // 
            this.mEdit_Channel.Name = "mEdit_Channel";
            resources.ApplyResources(this.mEdit_Channel, "mEdit_Channel");
            // 
            // mEdit_SystemFunc
            // 
            this.mEdit_SystemFunc.Name = "mEdit_SystemFunc";
            resources.ApplyResources(this.mEdit_SystemFunc, "mEdit_SystemFunc");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // mEdit_AllChannel
            // 
            this.mEdit_AllChannel.Name = "mEdit_AllChannel";
            resources.ApplyResources(this.mEdit_AllChannel, "mEdit_AllChannel");
            this.mEdit_AllChannel.Click += new System.EventHandler(this.mEdit_AllChannel_Click);
            // 
            // m_Program
            // 
            this.m_Program.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mProgram_Write,
            this.mProgram_Read,
            this.mProgram_Tune});
            this.m_Program.Name = "m_Program";
            resources.ApplyResources(this.m_Program, "m_Program");
            // 
            // mProgram_Write
            // 
            this.mProgram_Write.Name = "mProgram_Write";
            resources.ApplyResources(this.mProgram_Write, "mProgram_Write");
            this.mProgram_Write.Click += new System.EventHandler(this.mProgram_Write_Click);
            // 
            // mProgram_Read
            // 
            this.mProgram_Read.Name = "mProgram_Read";
            resources.ApplyResources(this.mProgram_Read, "mProgram_Read");
            this.mProgram_Read.Click += new System.EventHandler(this.mProgram_Read_Click);
            // 
            // mProgram_Tune
            // 
            this.mProgram_Tune.Name = "mProgram_Tune";
            resources.ApplyResources(this.mProgram_Tune, "mProgram_Tune");
            // 
            // m_Setting
            // 
            this.m_Setting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSet_Port,
            this.mSet_Language});
            this.m_Setting.Name = "m_Setting";
            resources.ApplyResources(this.m_Setting, "m_Setting");
            // 
            // mSet_Port
            // 
            this.mSet_Port.Name = "mSet_Port";
            resources.ApplyResources(this.mSet_Port, "mSet_Port");
            this.mSet_Port.Click += new System.EventHandler(this.mSet_Port_Click);
            // 
            // mSet_Language
            // 
            this.mSet_Language.Name = "mSet_Language";
            resources.ApplyResources(this.mSet_Language, "mSet_Language");
            this.mSet_Language.Click += new System.EventHandler(this.mSet_Language_Click);
            // 
            // m_Help
            // 
            this.m_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mHelp_About});
            this.m_Help.Name = "m_Help";
            resources.ApplyResources(this.m_Help, "m_Help");
            // 
            // mHelp_About
            // 
            this.mHelp_About.Name = "mHelp_About";
            resources.ApplyResources(this.mHelp_About, "mHelp_About");
            this.mHelp_About.Click += new System.EventHandler(this.mHelp_About_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtn_New,
            this.tsBtn_Open,
            this.tsBtn_Save,
            this.toolStripButton4,
            this.tsBtn_SysInfo,
            this.toolStripButton7,
            this.tsBtn_Read,
            this.tsBtn_Write});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Click += new System.EventHandler(this.menuStrip_Click);
            // 
            // tsBtn_New
            // 
            this.tsBtn_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtn_New, "tsBtn_New");
            this.tsBtn_New.Name = "tsBtn_New";
            this.tsBtn_New.Click += new System.EventHandler(this.mFile_New_Click);
            // 
            // tsBtn_Open
            // 
            this.tsBtn_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtn_Open, "tsBtn_Open");
            this.tsBtn_Open.Name = "tsBtn_Open";
            this.tsBtn_Open.Click += new System.EventHandler(this.mFile_Open_Click);
            // 
            // tsBtn_Save
            // 
            this.tsBtn_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtn_Save, "tsBtn_Save");
            this.tsBtn_Save.Name = "tsBtn_Save";
            this.tsBtn_Save.Click += new System.EventHandler(this.mFile_Save_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Name = "toolStripButton4";
            resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
            // 
            // tsBtn_SysInfo
            // 
            this.tsBtn_SysInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtn_SysInfo, "tsBtn_SysInfo");
            this.tsBtn_SysInfo.Name = "tsBtn_SysInfo";
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Name = "toolStripButton7";
            resources.ApplyResources(this.toolStripButton7, "toolStripButton7");
            // 
            // tsBtn_Read
            // 
            this.tsBtn_Read.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtn_Read, "tsBtn_Read");
            this.tsBtn_Read.Name = "tsBtn_Read";
            this.tsBtn_Read.Click += new System.EventHandler(this.mProgram_Read_Click);
            // 
            // tsBtn_Write
            // 
            this.tsBtn_Write.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtn_Write, "tsBtn_Write");
            this.tsBtn_Write.Name = "tsBtn_Write";
            this.tsBtn_Write.Click += new System.EventHandler(this.mProgram_Write_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_model);
            this.panel1.Controls.Add(this.label_Date);
            this.panel1.Controls.Add(this.label_Empty);
            this.panel1.Controls.Add(this.label_FreqRange);
            this.panel1.Controls.Add(this.label_Port);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label_model
            // 
            resources.ApplyResources(this.label_model, "label_model");
            this.label_model.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_model.Name = "label_model";
            // 
            // label_Date
            // 
            resources.ApplyResources(this.label_Date, "label_Date");
            this.label_Date.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Date.Name = "label_Date";
            // 
            // label_Empty
            // 
            resources.ApplyResources(this.label_Empty, "label_Empty");
            this.label_Empty.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Empty.Name = "label_Empty";
            // 
            // label_FreqRange
            // 
            resources.ApplyResources(this.label_FreqRange, "label_FreqRange");
            this.label_FreqRange.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_FreqRange.Name = "label_FreqRange";
            // 
            // label_Port
            // 
            resources.ApplyResources(this.label_Port, "label_Port");
            this.label_Port.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Port.Name = "label_Port";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // dGV
            // 
            this.dGV.AllowUserToAddRows = false;
            this.dGV.AllowUserToDeleteRows = false;
            this.dGV.AllowUserToResizeColumns = false;
            this.dGV.AllowUserToResizeRows = false;
            this.dGV.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dGV, "dGV");
            this.dGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_CH,
            this.Col_RxFreq,
            this.Col_TxFreq,
            this.Col_RxCTS,
            this.Col_TxCTS,
            this.Col_Power,
            this.Col_BandWide,
            this.Col_ScanAdd,
            this.Col_BusyLock,
            this.Col_JmpFreq});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGV.DefaultCellStyle = dataGridViewCellStyle2;
            this.dGV.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dGV.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dGV.MultiSelect = false;
            this.dGV.Name = "dGV";
            this.dGV.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dGV.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dGV.RowTemplate.Height = 27;
            this.dGV.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGV_CellEndEdit);
            this.dGV.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGV_CellClick);
            this.dGV.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dGV_EditingControlShowing);
            // 
            // Col_CH
            // 
            this.Col_CH.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.Col_CH.DefaultCellStyle = dataGridViewCellStyle4;
            this.Col_CH.FillWeight = 70F;
            resources.ApplyResources(this.Col_CH, "Col_CH");
            this.Col_CH.Name = "Col_CH";
            this.Col_CH.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_CH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_RxFreq
            // 
            this.Col_RxFreq.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.Col_RxFreq, "Col_RxFreq");
            this.Col_RxFreq.MaxInputLength = 9;
            this.Col_RxFreq.Name = "Col_RxFreq";
            this.Col_RxFreq.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_RxFreq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_TxFreq
            // 
            this.Col_TxFreq.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.Col_TxFreq, "Col_TxFreq");
            this.Col_TxFreq.MaxInputLength = 9;
            this.Col_TxFreq.Name = "Col_TxFreq";
            this.Col_TxFreq.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_TxFreq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_RxCTS
            // 
            this.Col_RxCTS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col_RxCTS.DisplayMember = "Text";
            this.Col_RxCTS.DropDownHeight = 106;
            this.Col_RxCTS.DropDownWidth = 121;
            this.Col_RxCTS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Col_RxCTS, "Col_RxCTS");
            this.Col_RxCTS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Col_RxCTS.IntegralHeight = false;
            this.Col_RxCTS.ItemHeight = 15;
            this.Col_RxCTS.Items.AddRange(new object[] {
            "OFF", "67.0", "69.3", "71.9", "74.4", "77.0", "79.7", "82.5", "85.4", "88.5",
            "91.5", "94.8", "97.4", "100.0", "103.5", "107.2", "110.9", "114.8", "118.8", "123.0",
            "127.3", "131.8", "136.5", "141.3", "146.2", "151.4", "156.7", "159.8", "162.2", "165.5",
            "167.9", "171.3", "173.8", "177.3", "179.9", "183.5", "186.2", "189.9", "192.8", "196.6",
            "199.5", "203.5", "206.5", "210.7", "218.1", "225.7", "229.1", "233.6", "241.8", "250.3",
            "254.1",
            "D023N", "D025N", "D026N", "D031N", "D032N", "D036N", "D043N", "D047N", "D051N", "D053N",
            "D054N", "D065N", "D071N", "D072N", "D073N", "D074N", "D114N", "D115N", "D116N", "D122N",
            "D125N", "D131N", "D132N", "D134N", "D143N", "D145N", "D152N", "D155N", "D156N", "D162N",
            "D165N", "D172N", "D174N", "D205N", "D212N", "D223N", "D225N", "D226N", "D243N", "D244N",
            "D245N", "D246N", "D251N", "D252N", "D255N", "D261N", "D263N", "D265N", "D266N", "D271N",
            "D274N", "D306N", "D311N", "D315N", "D325N", "D331N", "D332N", "D343N", "D346N", "D351N",
            "D356N", "D364N", "D365N", "D371N", "D411N", "D412N", "D413N", "D423N", "D431N", "D432N",
            "D445N", "D446N", "D452N", "D454N", "D455N", "D462N", "D464N", "D465N", "D466N", "D503N",
            "D506N", "D516N", "D523N", "D526N", "D532N", "D546N", "D565N", "D606N", "D612N", "D624N",
            "D627N", "D631N", "D632N", "D645N", "D654N", "D662N", "D664N", "D703N", "D712N", "D723N",
            "D731N", "D732N", "D734N", "D743N", "D754N",
            "D023I", "D025I", "D026I", "D031I", "D032I", "D036I", "D043I", "D047I", "D051I", "D053I",
            "D054I", "D065I", "D071I", "D072I", "D073I", "D074I", "D114I", "D115I", "D116I", "D122I",
            "D125I", "D131I", "D132I", "D134I", "D143I", "D145I", "D152I", "D155I", "D156I", "D162I",
            "D165I", "D172I", "D174I", "D205I", "D212I", "D223I", "D225I", "D226I", "D243I", "D244I",
            "D245I", "D246I", "D251I", "D252I", "D255I", "D261I", "D263I", "D265I", "D266I", "D271I",
            "D274I", "D306I", "D311I", "D315I", "D325I", "D331I", "D332I", "D343I", "D346I", "D351I",
            "D356I", "D364I", "D365I", "D371I", "D411I", "D412I", "D413I", "D423I", "D431I", "D432I",
            "D445I", "D446I", "D452I", "D454I", "D455I", "D462I", "D464I", "D465I", "D466I", "D503I",
            "D506I", "D516I", "D523I", "D526I", "D532I", "D546I", "D565I", "D606I", "D612I", "D624I",
            "D627I", "D631I", "D632I", "D645I", "D654I", "D662I", "D664I", "D703I", "D712I", "D723I",
            "D731I", "D732I", "D734I", "D743I", "D754I"});
            this.Col_RxCTS.MaxInputLength = 5;
            this.Col_RxCTS.Name = "Col_RxCTS";
            this.Col_RxCTS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_RxCTS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Col_RxCTS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_TxCTS
            // 
            this.Col_TxCTS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col_TxCTS.DisplayMember = "Text";
            this.Col_TxCTS.DropDownHeight = 106;
            this.Col_TxCTS.DropDownWidth = 121;
            this.Col_TxCTS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Col_TxCTS, "Col_TxCTS");
            this.Col_TxCTS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Col_TxCTS.IntegralHeight = false;
            this.Col_TxCTS.ItemHeight = 15;
            this.Col_TxCTS.Items.AddRange(new object[] {
            "OFF", "67.0", "69.3", "71.9", "74.4", "77.0", "79.7", "82.5", "85.4", "88.5",
            "91.5", "94.8", "97.4", "100.0", "103.5", "107.2", "110.9", "114.8", "118.8", "123.0",
            "127.3", "131.8", "136.5", "141.3", "146.2", "151.4", "156.7", "159.8", "162.2", "165.5",
            "167.9", "171.3", "173.8", "177.3", "179.9", "183.5", "186.2", "189.9", "192.8", "196.6",
            "199.5", "203.5", "206.5", "210.7", "218.1", "225.7", "229.1", "233.6", "241.8", "250.3",
            "254.1",
            "D023N", "D025N", "D026N", "D031N", "D032N", "D036N", "D043N", "D047N", "D051N", "D053N",
            "D054N", "D065N", "D071N", "D072N", "D073N", "D074N", "D114N", "D115N", "D116N", "D122N",
            "D125N", "D131N", "D132N", "D134N", "D143N", "D145N", "D152N", "D155N", "D156N", "D162N",
            "D165N", "D172N", "D174N", "D205N", "D212N", "D223N", "D225N", "D226N", "D243N", "D244N",
            "D245N", "D246N", "D251N", "D252N", "D255N", "D261N", "D263N", "D265N", "D266N", "D271N",
            "D274N", "D306N", "D311N", "D315N", "D325N", "D331N", "D332N", "D343N", "D346N", "D351N",
            "D356N", "D364N", "D365N", "D371N", "D411N", "D412N", "D413N", "D423N", "D431N", "D432N",
            "D445N", "D446N", "D452N", "D454N", "D455N", "D462N", "D464N", "D465N", "D466N", "D503N",
            "D506N", "D516N", "D523N", "D526N", "D532N", "D546N", "D565N", "D606N", "D612N", "D624N",
            "D627N", "D631N", "D632N", "D645N", "D654N", "D662N", "D664N", "D703N", "D712N", "D723N",
            "D731N", "D732N", "D734N", "D743N", "D754N",
            "D023I", "D025I", "D026I", "D031I", "D032I", "D036I", "D043I", "D047I", "D051I", "D053I",
            "D054I", "D065I", "D071I", "D072I", "D073I", "D074I", "D114I", "D115I", "D116I", "D122I",
            "D125I", "D131I", "D132I", "D134I", "D143I", "D145I", "D152I", "D155I", "D156I", "D162I",
            "D165I", "D172I", "D174I", "D205I", "D212I", "D223I", "D225I", "D226I", "D243I", "D244I",
            "D245I", "D246I", "D251I", "D252I", "D255I", "D261I", "D263I", "D265I", "D266I", "D271I",
            "D274I", "D306I", "D311I", "D315I", "D325I", "D331I", "D332I", "D343I", "D346I", "D351I",
            "D356I", "D364I", "D365I", "D371I", "D411I", "D412I", "D413I", "D423I", "D431I", "D432I",
            "D445I", "D446I", "D452I", "D454I", "D455I", "D462I", "D464I", "D465I", "D466I", "D503I",
            "D506I", "D516I", "D523I", "D526I", "D532I", "D546I", "D565I", "D606I", "D612I", "D624I",
            "D627I", "D631I", "D632I", "D645I", "D654I", "D662I", "D664I", "D703I", "D712I", "D723I",
            "D731I", "D732I", "D734I", "D743I", "D754I"});
            this.Col_TxCTS.MaxInputLength = 5;
            this.Col_TxCTS.Name = "Col_TxCTS";
            this.Col_TxCTS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_TxCTS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Col_TxCTS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_Power
            // 
            this.Col_Power.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col_Power.DisplayMember = "Text";
            this.Col_Power.DropDownHeight = 106;
            this.Col_Power.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Col_Power.DropDownWidth = 121;
            this.Col_Power.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Col_Power, "Col_Power");
            this.Col_Power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Col_Power.IntegralHeight = false;
            this.Col_Power.ItemHeight = 20;
            this.Col_Power.Items.AddRange(new object[] {
            "高功率",
            "低功率"});
            this.Col_Power.Name = "Col_Power";
            this.Col_Power.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_Power.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Col_Power.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_BandWide
            // 
            this.Col_BandWide.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col_BandWide.DisplayMember = "Text";
            this.Col_BandWide.DropDownHeight = 106;
            this.Col_BandWide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Col_BandWide.DropDownWidth = 121;
            this.Col_BandWide.FillWeight = 65F;
            this.Col_BandWide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Col_BandWide, "Col_BandWide");
            this.Col_BandWide.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Col_BandWide.IntegralHeight = false;
            this.Col_BandWide.ItemHeight = 20;
            this.Col_BandWide.Items.AddRange(new object[] {
            "窄带",
            "宽带"});
            this.Col_BandWide.Name = "Col_BandWide";
            this.Col_BandWide.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_BandWide.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Col_BandWide.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_ScanAdd
            // 
            this.Col_ScanAdd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col_ScanAdd.DropDownHeight = 106;
            this.Col_ScanAdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Col_ScanAdd.DropDownWidth = 121;
            this.Col_ScanAdd.FillWeight = 75F;
            this.Col_ScanAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Col_ScanAdd, "Col_ScanAdd");
            this.Col_ScanAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Col_ScanAdd.IntegralHeight = false;
            this.Col_ScanAdd.ItemHeight = 20;
            this.Col_ScanAdd.Items.AddRange(new object[] {
            "关",
            "开"});
            this.Col_ScanAdd.Name = "Col_ScanAdd";
            this.Col_ScanAdd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_ScanAdd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Col_ScanAdd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_BusyLock
            // 
            this.Col_BusyLock.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col_BusyLock.DropDownHeight = 106;
            this.Col_BusyLock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Col_BusyLock.DropDownWidth = 121;
            this.Col_BusyLock.FillWeight = 95F;
            this.Col_BusyLock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Col_BusyLock, "Col_BusyLock");
            this.Col_BusyLock.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Col_BusyLock.IntegralHeight = false;
            this.Col_BusyLock.ItemHeight = 20;
            this.Col_BusyLock.Items.AddRange(new object[] {
            "关",
            "载波",
            "QT/DQT"});
            this.Col_BusyLock.Name = "Col_BusyLock";
            this.Col_BusyLock.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_BusyLock.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Col_BusyLock.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_JmpFreq
            // 
            this.Col_JmpFreq.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col_JmpFreq.DropDownHeight = 106;
            this.Col_JmpFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Col_JmpFreq.DropDownWidth = 121;
            this.Col_JmpFreq.FillWeight = 75F;
            this.Col_JmpFreq.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.Col_JmpFreq, "Col_JmpFreq");
            this.Col_JmpFreq.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Col_JmpFreq.IntegralHeight = false;
            this.Col_JmpFreq.ItemHeight = 20;
            this.Col_JmpFreq.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.Col_JmpFreq.Name = "Col_JmpFreq";
            this.Col_JmpFreq.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_JmpFreq.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Col_JmpFreq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // coBox_Vocsw
            // 
            this.coBox_Vocsw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.coBox_Vocsw, "coBox_Vocsw");
            this.coBox_Vocsw.FormattingEnabled = true;
            this.coBox_Vocsw.Items.AddRange(new object[] {
            resources.GetString("coBox_Vocsw.Items"),
            resources.GetString("coBox_Vocsw.Items1")});
            this.coBox_Vocsw.Name = "coBox_Vocsw";
            // 
            // label_VoicSw
            // 
            resources.ApplyResources(this.label_VoicSw, "label_VoicSw");
            this.label_VoicSw.Name = "label_VoicSw";
            // 
            // coBox_Vocsel
            // 
            this.coBox_Vocsel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.coBox_Vocsel, "coBox_Vocsel");
            this.coBox_Vocsel.FormattingEnabled = true;
            this.coBox_Vocsel.Items.AddRange(new object[] {
            resources.GetString("coBox_Vocsel.Items"),
            resources.GetString("coBox_Vocsel.Items1")});
            this.coBox_Vocsel.Name = "coBox_Vocsel";
            // 
            // label_VocSel
            // 
            resources.ApplyResources(this.label_VocSel, "label_VocSel");
            this.label_VocSel.Name = "label_VocSel";
            // 
            // label_Voxsw
            // 
            resources.ApplyResources(this.label_Voxsw, "label_Voxsw");
            this.label_Voxsw.Name = "label_Voxsw";
            // 
            // coBox_Vox
            // 
            this.coBox_Vox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.coBox_Vox, "coBox_Vox");
            this.coBox_Vox.FormattingEnabled = true;
            this.coBox_Vox.Items.AddRange(new object[] {
            resources.GetString("coBox_Vox.Items"),
            resources.GetString("coBox_Vox.Items1")});
            this.coBox_Vox.Name = "coBox_Vox";
            this.coBox_Vox.SelectedIndexChanged += new System.EventHandler(this.coBox_Vox_SelectedIndexChanged);
            // 
            // label_VoxLv
            // 
            resources.ApplyResources(this.label_VoxLv, "label_VoxLv");
            this.label_VoxLv.Name = "label_VoxLv";
            // 
            // coBox_VoxLv
            // 
            this.coBox_VoxLv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.coBox_VoxLv, "coBox_VoxLv");
            this.coBox_VoxLv.FormattingEnabled = true;
            this.coBox_VoxLv.Items.AddRange(new object[] {
            resources.GetString("coBox_VoxLv.Items"),
            resources.GetString("coBox_VoxLv.Items1"),
            resources.GetString("coBox_VoxLv.Items2"),
            resources.GetString("coBox_VoxLv.Items3"),
            resources.GetString("coBox_VoxLv.Items4"),
            resources.GetString("coBox_VoxLv.Items5"),
            resources.GetString("coBox_VoxLv.Items6"),
            resources.GetString("coBox_VoxLv.Items7"),
            resources.GetString("coBox_VoxLv.Items8")});
            this.coBox_VoxLv.Name = "coBox_VoxLv";
            // 
            // label_VoxRx
            // 
            resources.ApplyResources(this.label_VoxRx, "label_VoxRx");
            this.label_VoxRx.Name = "label_VoxRx";
            // 
            // coBox_VoxRxDis
            // 
            this.coBox_VoxRxDis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.coBox_VoxRxDis, "coBox_VoxRxDis");
            this.coBox_VoxRxDis.FormattingEnabled = true;
            this.coBox_VoxRxDis.Items.AddRange(new object[] {
            resources.GetString("coBox_VoxRxDis.Items"),
            resources.GetString("coBox_VoxRxDis.Items1")});
            this.coBox_VoxRxDis.Name = "coBox_VoxRxDis";
            // 
            // coBox_LowBatTx
            // 
            this.coBox_LowBatTx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.coBox_LowBatTx, "coBox_LowBatTx");
            this.coBox_LowBatTx.FormattingEnabled = true;
            this.coBox_LowBatTx.Items.AddRange(new object[] {
            resources.GetString("coBox_LowBatTx.Items"),
            resources.GetString("coBox_LowBatTx.Items1")});
            this.coBox_LowBatTx.Name = "coBox_LowBatTx";
            // 
            // coBox_HighBatTx
            // 
            this.coBox_HighBatTx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.coBox_HighBatTx, "coBox_HighBatTx");
            this.coBox_HighBatTx.FormattingEnabled = true;
            this.coBox_HighBatTx.Items.AddRange(new object[] {
            resources.GetString("coBox_HighBatTx.Items"),
            resources.GetString("coBox_HighBatTx.Items1")});
            this.coBox_HighBatTx.Name = "coBox_HighBatTx";
            // 
            // label_LowTx
            // 
            resources.ApplyResources(this.label_LowTx, "label_LowTx");
            this.label_LowTx.Name = "label_LowTx";
            // 
            // label_HighTx
            // 
            resources.ApplyResources(this.label_HighTx, "label_HighTx");
            this.label_HighTx.Name = "label_HighTx";
            // 
            // coBox_Emerg
            // 
            this.coBox_Emerg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.coBox_Emerg, "coBox_Emerg");
            this.coBox_Emerg.FormattingEnabled = true;
            this.coBox_Emerg.Items.AddRange(new object[] {
            resources.GetString("coBox_Emerg.Items"),
            resources.GetString("coBox_Emerg.Items1")});
            this.coBox_Emerg.Name = "coBox_Emerg";
            // 
            // label_Alarm
            // 
            resources.ApplyResources(this.label_Alarm, "label_Alarm");
            this.label_Alarm.Name = "label_Alarm";
            // 
            // label_FM
            // 
            resources.ApplyResources(this.label_FM, "label_FM");
            this.label_FM.Name = "label_FM";
            // 
            // coBox_Fm
            // 
            this.coBox_Fm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.coBox_Fm, "coBox_Fm");
            this.coBox_Fm.FormattingEnabled = true;
            this.coBox_Fm.Items.AddRange(new object[] {
            resources.GetString("coBox_Fm.Items"),
            resources.GetString("coBox_Fm.Items1")});
            this.coBox_Fm.Name = "coBox_Fm";
            // 
            // coBox_SQL
            // 
            this.coBox_SQL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.coBox_SQL, "coBox_SQL");
            this.coBox_SQL.FormattingEnabled = true;
            this.coBox_SQL.Items.AddRange(new object[] {
            resources.GetString("coBox_SQL.Items"),
            resources.GetString("coBox_SQL.Items1"),
            resources.GetString("coBox_SQL.Items2"),
            resources.GetString("coBox_SQL.Items3"),
            resources.GetString("coBox_SQL.Items4"),
            resources.GetString("coBox_SQL.Items5"),
            resources.GetString("coBox_SQL.Items6"),
            resources.GetString("coBox_SQL.Items7"),
            resources.GetString("coBox_SQL.Items8"),
            resources.GetString("coBox_SQL.Items9")});
            this.coBox_SQL.Name = "coBox_SQL";
            // 
            // label_TOT
            // 
            resources.ApplyResources(this.label_TOT, "label_TOT");
            this.label_TOT.Name = "label_TOT";
            // 
            // coBox_TOT
            // 
            this.coBox_TOT.DropDownHeight = 120;
            this.coBox_TOT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.coBox_TOT, "coBox_TOT");
            this.coBox_TOT.FormattingEnabled = true;
            this.coBox_TOT.Items.AddRange(new object[] {
            resources.GetString("coBox_TOT.Items"),
            resources.GetString("coBox_TOT.Items1"),
            resources.GetString("coBox_TOT.Items2"),
            resources.GetString("coBox_TOT.Items3"),
            resources.GetString("coBox_TOT.Items4"),
            resources.GetString("coBox_TOT.Items5"),
            resources.GetString("coBox_TOT.Items6"),
            resources.GetString("coBox_TOT.Items7"),
            resources.GetString("coBox_TOT.Items8"),
            resources.GetString("coBox_TOT.Items9"),
            resources.GetString("coBox_TOT.Items10")});
            this.coBox_TOT.Name = "coBox_TOT";
            // 
            // label_SQL
            // 
            resources.ApplyResources(this.label_SQL, "label_SQL");
            this.label_SQL.Name = "label_SQL";
            // 
            // label_Scan
            // 
            resources.ApplyResources(this.label_Scan, "label_Scan");
            this.label_Scan.Name = "label_Scan";
            // 
            // coBox_Scan
            // 
            this.coBox_Scan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.coBox_Scan, "coBox_Scan");
            this.coBox_Scan.FormattingEnabled = true;
            this.coBox_Scan.Items.AddRange(new object[] {
            resources.GetString("coBox_Scan.Items"),
            resources.GetString("coBox_Scan.Items1"),
            resources.GetString("coBox_Scan.Items2")});
            this.coBox_Scan.Name = "coBox_Scan";
            // 
            // coBox_Save
            // 
            this.coBox_Save.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.coBox_Save, "coBox_Save");
            this.coBox_Save.FormattingEnabled = true;
            this.coBox_Save.Items.AddRange(new object[] {
            resources.GetString("coBox_Save.Items"),
            resources.GetString("coBox_Save.Items1")});
            this.coBox_Save.Name = "coBox_Save";
            // 
            // coBox_Beep
            // 
            this.coBox_Beep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.coBox_Beep, "coBox_Beep");
            this.coBox_Beep.FormattingEnabled = true;
            this.coBox_Beep.Items.AddRange(new object[] {
            resources.GetString("coBox_Beep.Items"),
            resources.GetString("coBox_Beep.Items1")});
            this.coBox_Beep.Name = "coBox_Beep";
            // 
            // label_Save
            // 
            resources.ApplyResources(this.label_Save, "label_Save");
            this.label_Save.Name = "label_Save";
            // 
            // label_Tone
            // 
            resources.ApplyResources(this.label_Tone, "label_Tone");
            this.label_Tone.Name = "label_Tone";
            // 
            // label_Pwd
            // 
            resources.ApplyResources(this.label_Pwd, "label_Pwd");
            this.label_Pwd.Name = "label_Pwd";
            // 
            // label_SetPwd
            // 
            resources.ApplyResources(this.label_SetPwd, "label_SetPwd");
            this.label_SetPwd.Name = "label_SetPwd";
            // 
            // tB_Pwd
            // 
            resources.ApplyResources(this.tB_Pwd, "tB_Pwd");
            this.tB_Pwd.Name = "tB_Pwd";
            this.tB_Pwd.UseSystemPasswordChar = true;
            this.tB_Pwd.TextChanged += new System.EventHandler(this.tB_Pwd_TextChanged);
            this.tB_Pwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBox_Pwd_KeyPress);
            // 
            // tB_NewPwd
            // 
            resources.ApplyResources(this.tB_NewPwd, "tB_NewPwd");
            this.tB_NewPwd.Name = "tB_NewPwd";
            this.tB_NewPwd.UseSystemPasswordChar = true;
            this.tB_NewPwd.TextChanged += new System.EventHandler(this.tB_NewPwd_TextChanged);
            this.tB_NewPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBox_Pwd_KeyPress);
            // 
            // cBox_NewPwd
            // 
            resources.ApplyResources(this.cBox_NewPwd, "cBox_NewPwd");
            this.cBox_NewPwd.Name = "cBox_NewPwd";
            this.cBox_NewPwd.UseVisualStyleBackColor = true;
            this.cBox_NewPwd.CheckedChanged += new System.EventHandler(this.cBox_NewPwd_CheckedChanged);
            // 
            // ckBox_Write
            // 
            resources.ApplyResources(this.ckBox_Write, "ckBox_Write");
            this.ckBox_Write.Name = "ckBox_Write";
            this.ckBox_Write.UseVisualStyleBackColor = true;
            this.ckBox_Write.CheckedChanged += new System.EventHandler(this.ckBox_Write_CheckedChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // tB_Path
            // 
            resources.ApplyResources(this.tB_Path, "tB_Path");
            this.tB_Path.Name = "tB_Path";
            this.tB_Path.ReadOnly = true;
            // 
            // btn_Input
            // 
            resources.ApplyResources(this.btn_Input, "btn_Input");
            this.btn_Input.Name = "btn_Input";
            this.btn_Input.UseVisualStyleBackColor = true;
            this.btn_Input.Click += new System.EventHandler(this.btn_Input_Click);
            // 
            // btn_Clr
            // 
            resources.ApplyResources(this.btn_Clr, "btn_Clr");
            this.btn_Clr.Name = "btn_Clr";
            this.btn_Clr.UseVisualStyleBackColor = true;
            this.btn_Clr.Click += new System.EventHandler(this.btn_Clr_Click);
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_Clr);
            this.Controls.Add(this.btn_Input);
            this.Controls.Add(this.tB_Path);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.ckBox_Write);
            this.Controls.Add(this.cBox_NewPwd);
            this.Controls.Add(this.tB_NewPwd);
            this.Controls.Add(this.tB_Pwd);
            this.Controls.Add(this.label_SetPwd);
            this.Controls.Add(this.label_Pwd);
            this.Controls.Add(this.label_Tone);
            this.Controls.Add(this.label_Save);
            this.Controls.Add(this.coBox_Beep);
            this.Controls.Add(this.coBox_Save);
            this.Controls.Add(this.coBox_Scan);
            this.Controls.Add(this.dGV);
            this.Controls.Add(this.label_Scan);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.coBox_Fm);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.coBox_SQL);
            this.Controls.Add(this.label_SQL);
            this.Controls.Add(this.label_FM);
            this.Controls.Add(this.coBox_TOT);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.label_TOT);
            this.Controls.Add(this.coBox_VoxRxDis);
            this.Controls.Add(this.label_Alarm);
            this.Controls.Add(this.coBox_Vocsw);
            this.Controls.Add(this.coBox_Emerg);
            this.Controls.Add(this.label_VoxRx);
            this.Controls.Add(this.label_VoicSw);
            this.Controls.Add(this.coBox_VoxLv);
            this.Controls.Add(this.coBox_LowBatTx);
            this.Controls.Add(this.coBox_Vocsel);
            this.Controls.Add(this.label_HighTx);
            this.Controls.Add(this.label_VoxLv);
            this.Controls.Add(this.label_VocSel);
            this.Controls.Add(this.label_LowTx);
            this.Controls.Add(this.coBox_Vox);
            this.Controls.Add(this.coBox_HighBatTx);
            this.Controls.Add(this.label_Voxsw);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FormMain";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_File;
        private System.Windows.Forms.ToolStripMenuItem mFile_New;
        private System.Windows.Forms.ToolStripMenuItem mFile_Open;
        private System.Windows.Forms.ToolStripMenuItem mFile_Save;
        private System.Windows.Forms.ToolStripMenuItem mFile_SaveAs;
        private System.Windows.Forms.ToolStripMenuItem mFile_Exit;
        private System.Windows.Forms.ToolStripMenuItem m_Edit;
        private System.Windows.Forms.ToolStripMenuItem mEdit_Channel;
        private System.Windows.Forms.ToolStripMenuItem mEdit_SystemFunc;
        private System.Windows.Forms.ToolStripMenuItem m_Program;
        private System.Windows.Forms.ToolStripMenuItem mProgram_Write;
        private System.Windows.Forms.ToolStripMenuItem mProgram_Read;
        private System.Windows.Forms.ToolStripMenuItem m_Setting;
        private System.Windows.Forms.ToolStripMenuItem mSet_Port;
        private System.Windows.Forms.ToolStripMenuItem mSet_Language;
        private System.Windows.Forms.ToolStripMenuItem m_Help;
        private System.Windows.Forms.ToolStripMenuItem mHelp_About;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsBtn_New;
        private System.Windows.Forms.ToolStripButton tsBtn_Open;
        private System.Windows.Forms.ToolStripButton tsBtn_Save;
        private System.Windows.Forms.ToolStripButton tsBtn_SysInfo;
        private System.Windows.Forms.ToolStripButton tsBtn_Write;
        private System.Windows.Forms.ToolStripButton tsBtn_Read;
        private System.Windows.Forms.ToolStripSeparator toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripButton7;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Shows the port chosen in FormMain_Load or through mSet_Port.
        /// </summary>
        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.Label label_Date;
        private System.Windows.Forms.Label label_Empty;
        private System.Windows.Forms.Label label_FreqRange;
        /// <summary>
        /// Enabled at design time; its Tick only refreshes label_Date.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label_model;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mEdit_AllChannel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mProgram_Tune;
        /// <summary>
        /// Ten columns in the order the CellEndEdit switch uses: 0 channel number, 1 Rx and 2 Tx
        /// frequency, 3 Rx and 4 Tx tone, 5 power, 6 bandwidth, 7 scan add, 8 busy lock, 9 jump.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dGV;
        private System.Windows.Forms.ComboBox coBox_Vocsw;
        private System.Windows.Forms.Label label_VoicSw;
        private System.Windows.Forms.ComboBox coBox_Vocsel;
        private System.Windows.Forms.Label label_VocSel;
        private System.Windows.Forms.Label label_Voxsw;
        private System.Windows.Forms.ComboBox coBox_Vox;
        private System.Windows.Forms.Label label_VoxLv;
        private System.Windows.Forms.ComboBox coBox_VoxLv;
        private System.Windows.Forms.Label label_VoxRx;
        private System.Windows.Forms.ComboBox coBox_VoxRxDis;
        private System.Windows.Forms.ComboBox coBox_LowBatTx;
        private System.Windows.Forms.ComboBox coBox_HighBatTx;
        private System.Windows.Forms.Label label_LowTx;
        private System.Windows.Forms.Label label_HighTx;
        private System.Windows.Forms.ComboBox coBox_Emerg;
        private System.Windows.Forms.Label label_Alarm;
        private System.Windows.Forms.Label label_FM;
        private System.Windows.Forms.ComboBox coBox_Fm;
        private System.Windows.Forms.ComboBox coBox_SQL;
        private System.Windows.Forms.Label label_TOT;
        private System.Windows.Forms.ComboBox coBox_TOT;
        private System.Windows.Forms.Label label_SQL;
        private System.Windows.Forms.Label label_Scan;
        private System.Windows.Forms.ComboBox coBox_Scan;
        private System.Windows.Forms.ComboBox coBox_Save;
        private System.Windows.Forms.ComboBox coBox_Beep;
        private System.Windows.Forms.Label label_Save;
        private System.Windows.Forms.Label label_Tone;
        private System.Windows.Forms.Label label_Pwd;
        private System.Windows.Forms.Label label_SetPwd;
        private System.Windows.Forms.TextBox tB_Pwd;
        private System.Windows.Forms.TextBox tB_NewPwd;
        private System.Windows.Forms.CheckBox cBox_NewPwd;
        /// <summary>
        /// Each change of its Checked state, whether by the user or by bindingTheControls, rewrites
        /// Hopping in Setting.ini.
        /// </summary>
        private System.Windows.Forms.CheckBox ckBox_Write;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Read-only; it shows TunePath, which on this form only btn_Input and btn_Clr change.
        /// </summary>
        private System.Windows.Forms.TextBox tB_Path;
        private System.Windows.Forms.Button btn_Input;
        private System.Windows.Forms.Button btn_Clr;
        /// <summary>
        /// Column 0; dGV_CellClick moves the current cell off it, and Enter handling skips it after
        /// a row wrap.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_CH;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_RxFreq;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_TxFreq;
        /// <summary>
        /// CellEndEdit also looks up Tx tone entries in this column's list, so the Rx and Tx tone
        /// lists must stay identical.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn Col_RxCTS;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn Col_TxCTS;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn Col_Power;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn Col_BandWide;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn Col_ScanAdd;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn Col_BusyLock;
        /// <summary>
        /// Its first item is the value forced whenever both tones of a channel are OFF.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn Col_JmpFreq;

        /// <summary>
        /// 读取配置文件
        /// </summary>
        private void getSettingFile()
        {
            // Each key is read with "Error" as the default, which marks the key as missing; a
            // missing key is written back with its default so the file is complete afterwards. A
            // stored value that is literally Error is treated the same way.
            String strValue = "";
            // 255 characters, the same size passed to GetPrivateProfileString; longer values come
            // back truncated.
            StringBuilder strBul = new StringBuilder(255);
            GetPrivateProfileString("Config", "Port", "Error", strBul,255,path);
            strValue = strBul.ToString();
            if (strValue == "Error")        //如果没有Port项值
            {
                WritePrivateProfileString("Config", "Port", "", path);
                
                // An empty name makes FormMain_Load pick the first system port.
                portName = "";
            }
            else
            {
                portName = strValue;
            }
            // strBul is reused; each call overwrites what the previous one left in it.
            GetPrivateProfileString("Config", "Lang", "Error", strBul, 255, path);
            strValue = strBul.ToString();
            if(strValue == "Error")
            {
                // A missing Lang key defaults to Chinese, both in the file and in memory.
                WritePrivateProfileString("Config", "Lang", "Chinese", path);
                lang = "Chinese";
            }
            else
            {
                lang = strValue;
            }
            GetPrivateProfileString("Config", "tPath", "Error", strBul, 255, path);
            strValue = strBul.ToString();
            if(strValue == "Error")
            {
                WritePrivateProfileString("Config","tPath","",path);
                TunePath = "";
            }
            else
            {
                TunePath = strValue;
            }
            // Only the exact text ON sets FlgSet; anything else, including on or On, clears it.
            GetPrivateProfileString("Config", "Hopping", "Error", strBul, 255, path);
            strValue = strBul.ToString();
            if (strValue == "Error")
            {
                FlgSet = false;
                // A missing key is stored as OFF, matching the false value used now.
                WritePrivateProfileString("Config", "Hopping", "OFF", path);
            }
            else
            {
                if (strValue == "ON")
                {
                    FlgSet = true;
                }
                else
                {
                    FlgSet = false;
                }
            }
        }
      
        private void FormMain_Load(object sender, EventArgs e)
        {
            string[] strPorts;
            // The stored name is kept if the system still lists it; otherwise the first listed
            // port is used. With no ports at all, portName keeps its INI value and label_Port is
            // left as designed.
            strPorts=System.IO.Ports.SerialPort.GetPortNames();
            if (strPorts.Length>0)
            {
                if (portName != "")
                {
                    bool tempFlg = false;
                    for (int i = 0; i < strPorts.Length; i++)
                    {
                        if (portName == strPorts[i])
                        {
                            tempFlg = true;
                            break;
                        }
                    }
                    if (!tempFlg)
                    {
                        portName = strPorts[0];
                    }
                }
                else
                {
                    portName = strPorts[0];
                }
                label_Port.Text = portName;
            }
            // Rows are built with no current cell selected.
            dGV.CurrentCell = null;
            
            // The sixteen rows are created once here; LoadData and CellEndEdit index rows 0 to 15
            // and never add or remove rows.
            for (int i = 0; i < 16; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dGV);
                // SetValues with a single value fills only column 0 with the channel number from
                // AppData.
                row.SetValues(AppData.dataChannel[i].ChannelID);
                // The whole row is locked and then only the Rx frequency is unlocked: typing a
                // frequency there is how CellEndEdit activates an unused channel.
                row.ReadOnly = true;
                row.Cells[1].ReadOnly = false;           //让接收频率单元为可操作，其他单元为不可操作 
                dGV.Rows.Add(row);
            }
            // Must follow row creation, because changeFormLanguage ends in LoadData, which writes
            // into all sixteen rows.
            changeFormLanguage(lang);

            // Only the normal version hides the tuning-file controls; TunePath and FlgSet are
            // cleared in memory here, and Setting.ini keeps its values.
            if (VERSION_ID == VERSION_NORMAL)
            {
                ckBox_Write.Visible = false;
                label9.Visible = false;
                tB_Path.Visible = false;
                btn_Input.Visible = false;
                btn_Clr.Visible = false;
                TunePath = "";
                FlgSet = false;
            }

        }
        private DialogResult PromptForSaveFile()
        {
            DialogResult dr;
            // Only the exact name Chinese gets the Chinese wording; the caller acts only on Yes.
            if (lang == "Chinese")   //当前为时首选中文
            {
                dr = MessageBox.Show("所有数据将被清除?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            {
                dr = MessageBox.Show("All Data Will Clear?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            return dr;
        }
        /// <summary>
        /// 菜单文件——>新建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mFile_New_Click(object sender, EventArgs e)
        {
            DialogResult dr = PromptForSaveFile();
            if (dr == DialogResult.Yes)
            {
                // AppData is replaced before LoadData because LoadData reads the field, and
                // forgetting the path makes the next Save ask for a name.
                AppData = new DataSetApp();
                LoadData(AppData.dataChannel);
                filePath = null;
            }
            
        }
        /// <summary>
        /// 菜单文件——>打开
        ///软件启动的时候会加载默认的通道数据到应用程序数据实例后，
        /// <para>若没有指定打开普通文件，则将内存中的数据显示到控件中</para>
        /// <para>若指定打开普通文件，这将指定文件中的数据写到控件中显示出来</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mFile_Open_Click(object sender, EventArgs e)
        {
                // The file is read into the existing AppData. Only on success is the path
                // remembered and the grid reloaded; on failure the grid is not refreshed and
                // filePath keeps its previous value.
                OpenFileDialog openDlg = new OpenFileDialog();
                openDlg.Filter = "Xml文件(*.xml)|*.xml";
                openDlg.ValidateNames = true;
                openDlg.CheckFileExists = true;
                openDlg.CheckPathExists = true;
                if (openDlg.ShowDialog() == DialogResult.OK)
                {
                    // This local shadows the field; the this.filePath assignment below stores it
                    // in the field.
                    String filePath = openDlg.FileName;
                    FileTools fileTool = new FileTools();
                    if (fileTool.read(filePath, AppData))      //将文件中的信息读到名为AppData的应用数据实例中
                    {
                        this.filePath = filePath;           //记录下文件路径
                        LoadData(AppData.dataChannel);
                    }
                    else
                    {
                        if (lang == "Chinese")
                        {
                            MessageBox.Show("读取文件失败！");
                        }
                        else
                        {
                            MessageBox.Show("Failed!");
                        }
                    }
                }
        }
        /// <summary>
        /// 菜单文件——>保存
        /// <para>若文件路径不是空的，则数据另存为路径中的文件</para>
        /// <para>若为空的，则执行另存为机制</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mFile_Save_Click(object sender, EventArgs e)
        {
            // With a known path the file is overwritten in place; otherwise PerformClick raises
            // the Save As item's Click handler.
            if (filePath != null)
            {
                // OpenOrCreate keeps the existing bytes, so the length is cut to zero before
                // writing; otherwise a shorter save would leave the old tail in the file.
                Stream outStream = new FileStream(filePath, FileMode.OpenOrCreate);
                outStream.Seek(0, SeekOrigin.Begin);
                outStream.SetLength(0);              //to empty the file
                FileTools fileTool = new FileTools();
                if (!fileTool.save(outStream, AppData))
                {
                    if (lang == "Chinese")
                    {
                        MessageBox.Show("保存失败!", "提示");
                    }
                    else
                    {
                        MessageBox.Show("Failure!", "Tips");
                    }
                }

                // Closed once save returns, whether it reported success or not.
                outStream.Close(); 
            }
            else
            {
                mFile_SaveAs.PerformClick();
            }                        

        }
        /// <summary>
        /// 菜单文件——>另存为
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mFile_SaveAs_Click(object sender, EventArgs e)
        {
            Stream saveStream  = null;
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Filter = "Xml文件(*.xml)|*.xml";
            saveDlg.ValidateNames = true;
            saveDlg.AddExtension = true;
            saveDlg.RestoreDirectory = true;
            saveDlg.CheckPathExists = true;
            if (saveDlg.ShowDialog() == DialogResult.OK)
            {
                // The path is recorded before saving, so the file stays current for later Saves
                // even if this save reports failure.
                if ((saveStream = saveDlg.OpenFile()) != null)
                {
                    filePath = saveDlg.FileName;//记录下文件路径，当下次保存的时候直接保存到当前文件中去
                    FileTools fileTool = new FileTools();
                    if (!fileTool.save(saveStream, AppData))
                    {
                        if (lang == "Chinese")
                        {
                            MessageBox.Show("保存失败!", "提示");
                        }
                        else
                        {
                            MessageBox.Show("Failure!", "Tips");
                        }
                    }
                    saveStream.Close();
                }
            }
        }
        /// <summary>
        /// 菜单文件——>退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mFile_Exit_Click(object sender, EventArgs e)
        {
            this.Close(); 
        }
        /// <summary>
        /// 菜单编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mEdit_AllChannel_Click(object sender, EventArgs e)
        {
            // The dialog gets a reference to the channel array itself; on OK the grid is rebuilt
            // from AppData, so changes made to the array's elements appear.
            Frm_EditChn frmEditChn = new Frm_EditChn(this.AppData.dataChannel);//启动编辑窗口
            if (frmEditChn.ShowDialog() == DialogResult.OK)
            {
                // Ends any cell edit before the rows are rewritten.
                dGV.CurrentCell = null;
                LoadData(this.AppData.dataChannel);//从新加载数据
            }
        }
        /// <summary>
        /// 菜单编辑——>写频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mProgram_Write_Click(object sender, EventArgs e)
        {
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            // Checks only that portName is non-null and that the system lists some port;
            // Frm_Progress receives the current AppData and the port name.
            if (portName != null && ports.Length > 0)
            {
                Frm_Progress frmWrite = new Frm_Progress(AppData);
                // Both Chinese names get the Chinese title; the write dialog's result is not used.
                if (lang == "Chinese" || lang == "Chinese TW")
                {
                    frmWrite.Text = "写频";
                }
                else
                {
                    frmWrite.Text = "Write";
                }
                frmWrite.portName = portName;
                frmWrite.ShowDialog();
            }
            else
            {
                if (lang == "Chinese" || lang == "Chinese TW")
                {
                    MessageBox.Show("端口不存在!");
                }
                else
                {
                    MessageBox.Show("The Port is invalid!");
                }
            }
        }
        /// <summary>
        /// 菜单编辑——>读频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mProgram_Read_Click(object sender, EventArgs e)
        {
            string strBuf;
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            if (portName != null && ports.Length > 0)
            {
                // The read dialog starts from the current AppData, and only on OK is its appData
                // taken over.
                Frm_Progress frmRead = new Frm_Progress(AppData);
                if (lang == "Chinese" || lang == "Chinese TW")
                {
                    frmRead.Text = "读频";
                }
                else
                {
                    frmRead.Text = "Read";
                }
                frmRead.portName = portName;
                if (frmRead.ShowDialog() == DialogResult.OK)
                {
                    // Chinese and Chinese TW each get their own success text; any other language
                    // gets English.
                    if (lang == "Chinese")
                    {
                        MessageBox.Show("读频成功！","提示",MessageBoxButtons.OK);
                    }
                    else if (lang == "Chinese TW")
                    {
                        MessageBox.Show("讀頻成功！", "提示", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("Success！","Tip",MessageBoxButtons.OK);
                    }
                    // This replaces the configuration being edited. filePath is not changed, so a
                    // later Save writes the read data to the last opened or saved file.
                    this.AppData = frmRead.appData;
                    // FlgSet becomes true only when the read hopping code is one of the ten values
                    // JmpCodeToGroupName knows. It must be set before LoadData, whose binding step
                    // copies it into ckBox_Write. A change of that box raises CheckedChanged,
                    // which writes Hopping to Setting.ini.
                    strBuf = JmpCodeToGroupName(AppData.dataSysFunc.Jmpcode);
                    if (strBuf == "")
                    {
                        FlgSet = false;
                    }
                    else
                    {
                        FlgSet = true;
                    }
                    // The reload shows the read channels and rebinds the options to the new
                    // dataSysFunc.
                    LoadData(AppData.dataChannel);
                }
            }
            else
            {
                if (lang == "Chinese")
                {
                    MessageBox.Show("端口不存在!");
                }
                else if (lang == "Chinese TW")
                {
                    MessageBox.Show("端口不存在!");
                }
                else
                {
                    MessageBox.Show("The Port is invalid!");
                }
            }
        }
        /// <summary>
        /// 菜单设置——>端口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mSet_Port_Click(object sender, EventArgs e)
        {
            // FormCom starts from the current port; on OK the new name is shown and saved to
            // Setting.ini at once.
            FormCom FormCom = new FormCom(portName);
            if (FormCom.ShowDialog()==DialogResult.OK)
            {
                portName = FormCom.portName;
                label_Port.Text = portName;
                WritePrivateProfileString("Config", "Port", portName, path);
            }
        }
        /// <summary>
        /// 菜单设置——>语言
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mSet_Language_Click(object sender, EventArgs e)
        {
            // lang is not assigned in this method; comparing it with the value saved before the
            // dialog detects a change made to the static while the dialog was open. If nothing
            // changed, or the dialog was cancelled, nothing is written or redrawn.
            String lang_sel = lang;
            FormLanguage FormLan = new FormLanguage();
            if (FormLan.ShowDialog() == DialogResult.OK)
            {
                if (lang != lang_sel)
                {
                    WritePrivateProfileString("Config", "Lang", lang, path);
                    changeFormLanguage(lang);
                }
            }
        }
        /// <summary>
        /// 菜单帮助——>关于
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mHelp_About_Click(object sender, EventArgs e)
        {
            Frm_About frmAbout = new Frm_About();
            frmAbout.ShowDialog();
        }
        /// <summary>
        /// 窗口——>菜单件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuStrip_Click(object sender, EventArgs e)
        {
            // Wired to both the menu strip and the tool strip. Setting CurrentCell to null ends
            // edit mode, so a value still being typed goes through CellEndEdit into AppData.
            dGV.CurrentCell = null;
        }
        /// <summary>
        /// 转化语言
        /// </summary>
        /// <param name="lang"></param>
        public void changeFormLanguage(String lang)
        {
            //指定界面所用的区域性
            if (lang == "Chinese")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CN");
            }
            else if (lang == "Chinese TW")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-TW");
            }
            else
            {
                // Any name other than the two Chinese ones falls back to en-US.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            }
            //  创建其位置是从相对于特定区域、区域或资源文件的资源的某个程序集加载它们的对象。
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));  
            //菜单
            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                // ApplyResources looks up each item's resources by its Name, so item names must
                // match the resource keys.
                resources.ApplyResources(item, item.Name);
            }
            //文件栏
            for (int i = 0; i < m_File.DropDownItems.Count; i++)
            {
                // Index loops are used here because m_File and m_Edit contain separators, which
                // would fail the ToolStripMenuItem cast of a typed foreach; the remaining menus
                // hold menu items only.
                resources.ApplyResources(m_File.DropDownItems[i], m_File.DropDownItems[i].Name);
            }
            //编辑栏
            for (int i = 0; i < m_Edit.DropDownItems.Count; i++)
            {
                resources.ApplyResources(m_Edit.DropDownItems[i], m_Edit.DropDownItems[i].Name);
            }
            //编程栏
            foreach (ToolStripMenuItem item in m_Program.DropDownItems)
            {
                resources.ApplyResources(item, item.Name);
            }
            //设置栏
            foreach (ToolStripMenuItem item in m_Setting.DropDownItems)
            {
                resources.ApplyResources(item, item.Name);
            }
            //帮助栏
            foreach (ToolStripMenuItem item in m_Help.DropDownItems)
            {
                resources.ApplyResources(item, item.Name);
            }
            //工具栏
            foreach (ToolStripItem item in toolStrip.Items)
            {
                // The exact type-name test skips the separators on the tool strip.
                if (item.GetType().ToString() == "System.Windows.Forms.ToolStripButton")
                {
                    resources.ApplyResources(item, item.Name);
                }
            }
            // Only Chinese gets the Chinese toolbar images; Chinese TW and every other language
            // get the _Eng set.
            if (lang == "Chinese")
            {
                tsBtn_New.Image = AnaCPS.Properties.Resources.New;
                tsBtn_Open.Image = AnaCPS.Properties.Resources.Open;
                tsBtn_Save.Image = AnaCPS.Properties.Resources.Save;
                tsBtn_Read.Image = AnaCPS.Properties.Resources.Read;
                tsBtn_Write.Image = AnaCPS.Properties.Resources.Write;
            }
            else
            {
                tsBtn_New.Image = AnaCPS.Properties.Resources.New_Eng;
                tsBtn_Open.Image = AnaCPS.Properties.Resources.Open_Eng;
                tsBtn_Save.Image = AnaCPS.Properties.Resources.Save_Eng;
                tsBtn_Read.Image = AnaCPS.Properties.Resources.Read_Eng;
                tsBtn_Write.Image = AnaCPS.Properties.Resources.Write_Eng;
            }
            // Finishes with the texts set in code and a grid reload.
            changeChnLanguage(lang);
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Formatted by the current culture and refreshed by the 1000 ms tick.
            label_Date.Text = DateTime.Now.ToString();  
         }
       
        private void dGV_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Works on CurrentCell rather than on e, and writes accepted values straight into
            // AppData.dataChannel[row]; rejected input is undone by copying the stored value back
            // into the cell.
            if (this.dGV.CurrentCell != null)
            {
                int row = dGV.CurrentCell.RowIndex;
                int column = dGV.CurrentCell.ColumnIndex;
                // Convert.ToString returns an empty string for a null cell value, so an empty cell
                // and a cleared cell are handled alike.
                String strBuf = Convert.ToString(dGV.CurrentCell.Value);
                bool FlgPoint;
                bool FlgConv;

                switch (column)
                {
                    case 1:                 //接收频率发生变化
                    case 2:
                        

                        FlgPoint = false;
                        FlgConv = false;
                        // Empty input skips conversion, leaves FlgConv false and goes straight to
                        // the activate or clear step below.
                        if (strBuf != "" && strBuf != null)
                        {
                            foreach (char num in strBuf)
                            {
                                if (num == '.')
                                {
                                    if (FlgPoint == false)
                                    {
                                        FlgPoint = true;
                                    }
                                    else
                                    {
                                        if (lang == "Chinese")
                                        {
                                            MessageBox.Show("请输入正确的频率!");
                                        }
                                        else
                                        {
                                            MessageBox.Show("The Frequence's format is error！");
                                        }
                                        
                                        if (column == 1)
                                        {
                                            dGV.CurrentCell.Value = AppData.dataChannel[row].RxFreq;
                                        }
                                        else
                                        {
                                            dGV.CurrentCell.Value = AppData.dataChannel[row].TxFreq;
                                        }
                                        FlgConv = false;
                                        // return rather than break, so the row activation step is
                                        // skipped as well.
                                        return;
                                    }
                                }
                            }
                            FlgConv = true;
                        }

                        if (FlgConv)
                        {

                            double ySetValue;
                            // Unparsable, negative or NaN input becomes 0, which then fails the
                            // range check.
                            if (!double.TryParse(strBuf, out ySetValue) || !(ySetValue >= 0))
                            {
                                ySetValue = 0;
                            }
                            // Multiplying MHz by 100000 gives units of 10 Hz: 438.5 becomes
                            // 43850000, and the limits 400 and 520 MHz become 40000000 and
                            // 52000000.
                            ySetValue = ySetValue * 100000;
                            // Clamping before Convert.ToUInt32 keeps a huge entry from overflowing
                            // the conversion; the clamped value is still above 520 MHz, so the
                            // range check refuses it.
                            if (ySetValue > UInt32.MaxValue)
                            {
                                ySetValue = UInt32.MaxValue;
                            }
                            // Convert.ToUInt32 rounds to the nearest integer, which absorbs float
                            // error such as 43312339.9999.
                            UInt32 xValue = Convert.ToUInt32(ySetValue);
                            //首先应该满足（频率%625=0）||(频率%500=0)
                            if (xValue > 52000000 || xValue < 40000000)
                            {
                                int max = 520;
                                int min = 400;
                                if (lang == "Chinese")
                                {
                                    MessageBox.Show("超出频率范围!\n" + min + " -- " + max + "MHz");
                                }
                                else
                                {
                                    MessageBox.Show("Out of the range!\n" + min + " -- " + max + "MHz");
                                }
                                if (column == 1)
                                {
                                    dGV.CurrentCell.Value = AppData.dataChannel[row].RxFreq;
                                }
                                else
                                {
                                    dGV.CurrentCell.Value = AppData.dataChannel[row].TxFreq;
                                }
                                // The stored value is back in the cell, and leaving the switch
                                // here keeps an unused row from being activated with a bad value.
                                break;
                            }
                            else
                            {                                               
                                #region"接收频率
                                // A value already on a multiple of 625 or 500 passes unchanged.
                                // Otherwise the step with the smaller remainder wins and the value
                                // is cut down to it: 433.1234 gives 43312340, remainders 465 and
                                // 340, so step 500 and 43312000.
                                UInt16 remainder_625 = (UInt16)(xValue % 625);
                                UInt16 remainder_500 = (UInt16)(xValue % 500);
                                if (remainder_625 != 0 && remainder_500 != 0)
                                {
                                    ushort step = 0;
                                    if (remainder_625 < remainder_500)  //当%625的余数更接近则按625处理
                                    {
                                        step = 625;
                                    }
                                    else                            //当%500的余数更接近则按500处理
                                    {
                                        step = 500;
                                    }
                                    xValue = xValue / step;
                                    ySetValue = xValue * step;
                                }
                                #endregion
                                // When no snapping happened, ySetValue still holds the scaled
                                // input. Five decimals match the 10 Hz unit: 43312000 is shown as
                                // 433.12000 and 43850000 as 438.50000.
                                ySetValue = ySetValue / 100000;
                                strBuf = ySetValue.ToString("0.00000");
                                dGV.CurrentCell.Value = strBuf;
                                if (column == 1)
                                {
                                    AppData.dataChannel[row].RxFreq = strBuf;
                                }
                                else
                                {
                                    AppData.dataChannel[row].TxFreq = strBuf;
                                }
                            }
                        }
                        // A read-only Tx cell marks an unused channel, because FormMain_Load,
                        // LoadData and the clear step below lock every cell but the Rx frequency
                        // of such a row.
                        if (dGV.Rows[row].Cells[2].ReadOnly)
                        {
                            // A value typed into an unused row activates it. A default DataChnInfo
                            // replaces the entry, both frequencies take the entered value, and the
                            // other cells show the defaults looked up in the column lists.
                            if (dGV.CurrentCell.Value != null && dGV.CurrentCell.Value.ToString() != "")
                            {
                                dGV.Rows[row].ReadOnly = false;
                                // The row is unlocked, but the channel number stays read-only.
                                dGV.Rows[row].Cells[0].ReadOnly = true;
                                AppData.dataChannel[row] = new DataChnInfo();
                                // ChannelID is one-based: row 0 is channel 1.
                                AppData.dataChannel[row].ChannelID = (row + 1).ToString();
                                AppData.dataChannel[row].RxFreq = strBuf;
                                AppData.dataChannel[row].TxFreq = strBuf;
                                dGV.Rows[row].Cells[1].Value = AppData.dataChannel[row].RxFreq;
                                dGV.Rows[row].Cells[2].Value = AppData.dataChannel[row].TxFreq;
                                dGV.Rows[row].Cells[3].Value   = AppData.dataChannel[row].RxCtsDcs;
                                dGV.Rows[row].Cells[4].Value   = AppData.dataChannel[row].TxCtsDcs;
                                dGV.Rows[row].Cells[5].Value = Col_Power.Items[AppData.dataChannel[row].PowerMode].ToString();
                                dGV.Rows[row].Cells[6].Value = Col_BandWide.Items[AppData.dataChannel[row].BandWide].ToString();
                                dGV.Rows[row].Cells[7].Value = Col_ScanAdd.Items[AppData.dataChannel[row].ScanAdd].ToString();
                                dGV.Rows[row].Cells[8].Value = Col_BusyLock.Items[AppData.dataChannel[row].BusyLock].ToString();
                                dGV.Rows[row].Cells[9].Value = Col_JmpFreq.Items[AppData.dataChannel[row].Jmpfreq].ToString();
                            }
                        }
                        else
                        {
                            // Clearing either frequency of an active row empties the whole
                            // channel. An empty RxFreq is the marker LoadData uses for an unused
                            // channel, and every cell but the Rx frequency is locked again.
                            // The array holds one value for each of the ten cells: Mono's
                            // SetValues adds a cell for every extra entry and then fails on it.
                            if (strBuf == "" || strBuf == null)
                            {
                                string[] blankRow;
                                blankRow = new string[] { AppData.dataChannel[row].ChannelID, "", "", "", "", "", "", "", "", "",
                                        };
                                AppData.dataChannel[row].RxFreq = "";
                                dGV.Rows[row].SetValues(blankRow);
                                // Locked through the row, as LoadData does, so that the row's
                                // activation unlocks them again.
                                dGV.Rows[row].ReadOnly = true;
                                dGV.Rows[row].Cells[1].ReadOnly = false;
                            }
                        }
                        break;
                    case 3:
                    case 4:
                        // Tone cells may hold typed text. A value found in the list is taken as
                        // is. Otherwise the uppercased text is tried first as a D-code and then as
                        // a decimal tone, and anything else restores the stored value.
                        strBuf = dGV.CurrentCell.Value.ToString();
                        strBuf = strBuf.ToUpper();

                        // Looks up the raw cell value, not the uppercased copy, and uses the Rx
                        // list for both tone columns.
                        int xIndex = Col_RxCTS.Items.IndexOf(dGV.CurrentCell.Value);
                        if (xIndex == -1)   //如果在下拉表里没有对应的选项
                        {
                            double num = 0.0;
                            int stringLength = strBuf.Length;
                            if (stringLength == 5 && strBuf[0] == 'D') //如果第一位是d或者D且字符长度为5
                            {
                                if (strBuf[4] == 'I' || strBuf[4] == 'N')           //DCS
                                {
                                    string strBufTmp = strBuf.Substring(1, 3);
                                    try
                                    {
                                        xIndex = int.Parse(strBufTmp);
                                        if (xIndex > 0 && xIndex <= 777)
                                        {
                                            UpdateCTSCDS(row, column, strBuf);
                                            // break inside the try leaves the switch, skipping the
                                            // restore below.
                                            break;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                if (column == 3)
                                {
                                    dGV.CurrentCell.Value = AppData.dataChannel[row].RxCtsDcs;
                                }
                                else
                                {
                                    dGV.CurrentCell.Value = AppData.dataChannel[row].TxCtsDcs;
                                }
                            }
                            else
                            {
                                try
                                {
                                    // Decimal tones from 60 to 260 are accepted whether or not
                                    // they appear in the list.
                                    num = double.Parse(dGV.CurrentCell.Value.ToString());
                                    if (num >= 60.0 && num<=260)
                                    {
                                        // Normalized to exactly one decimal by truncation: 88
                                        // becomes 88.0 and 123.456 becomes 123.4.
                                        string str = num.ToString();
                                        int indexP = str.IndexOf('.');
                                        if (indexP == -1)           //说明是整数
                                        {
                                            str = str + ".0";
                                        }
                                        else if (indexP == (str.Length - 1))
                                        {
                                            str = str + "0";
                                        }
                                        else if (indexP != (str.Length - 2))
                                        {
                                            str = str.Remove(indexP + 2, str.Length - 1 - (indexP + 1));
                                        }
                                        UpdateCTSCDS(row, column, str);
                                    }
                                    else
                                    {
                                        if (column == 3)
                                        {
                                            dGV.CurrentCell.Value = AppData.dataChannel[row].RxCtsDcs;
                                        }
                                        else
                                        {
                                            dGV.CurrentCell.Value = AppData.dataChannel[row].TxCtsDcs;
                                        }
                                    }
                                }
                                catch
                                {
                                    // A parse failure restores the stored code.
                                    if (column == 3)
                                    {
                                        dGV.CurrentCell.Value = AppData.dataChannel[row].RxCtsDcs;
                                    }
                                    else
                                    {
                                        dGV.CurrentCell.Value = AppData.dataChannel[row].TxCtsDcs;
                                    }
                                }
                            }
                        }
                        else
                        {
                            UpdateCTSCDS(row, column, dGV.CurrentCell.Value.ToString());
                        }
                        break;
                    case 5:     //功率
                        // Pick-only columns store the position of the chosen text in the column's
                        // current list; IndexOf gives -1 when the text is not found there.
                        AppData.dataChannel[row].PowerMode = Col_Power.Items.IndexOf(dGV.CurrentCell.Value);
                        break;
                    case 6:
                        AppData.dataChannel[row].BandWide = Col_BandWide.Items.IndexOf(dGV.CurrentCell.Value);//宽窄带
                        break;
                    case 7:
                        AppData.dataChannel[row].ScanAdd = Col_ScanAdd.Items.IndexOf(dGV.CurrentCell.Value);//扫描添加
                        break;
                    case 8:
                        AppData.dataChannel[row].BusyLock = Col_BusyLock.Items.IndexOf(dGV.CurrentCell.Value);//繁忙锁定
                        break;
                    case 9:
                        // Jump can be set only when at least one tone is not OFF; otherwise both
                        // the cell and the stored value are forced back to the first item.
                        if (AppData.dataChannel[row].RxCtsDcs != "OFF" || AppData.dataChannel[row].TxCtsDcs != "OFF")     
                        {
                            AppData.dataChannel[row].Jmpfreq = Col_JmpFreq.Items.IndexOf(dGV.CurrentCell.Value);//跳频
                        }
                        else            //相应的接收发送亚音都为OFF时
                        {
                            dGV.Rows[row].Cells[9].Value = Col_JmpFreq.Items[0];
                            AppData.dataChannel[row].Jmpfreq = 0;
                        }
                        break;
                    default:
                        break;
                }
            }


        }

        /// <summary>
        /// Stores an accepted tone. An Rx change is copied to Tx as well, in data and in cell 4,
        /// while a Tx change touches only Tx. Jump is reset to index 0 when Rx becomes OFF after an
        /// Rx edit, or when both tones are OFF after a Tx edit. Writing value back to the current
        /// cell shows the normalized form, such as D023N for d023n.
        /// </summary>
        private void UpdateCTSCDS(int rowIndex, int columnIndex, string value)
        {
            if (columnIndex == 3)
            {
                AppData.dataChannel[rowIndex].RxCtsDcs = value;
                AppData.dataChannel[rowIndex].TxCtsDcs = value;
                dGV.Rows[rowIndex].Cells[4].Value = value;
                if (AppData.dataChannel[rowIndex].RxCtsDcs == "OFF")            //如果没有接收亚音
                {
                    dGV.Rows[rowIndex].Cells[9].Value = Col_JmpFreq.Items[0];   //跳频窗口显示OFF
                    AppData.dataChannel[rowIndex].Jmpfreq = 0;                  //跳频码为OFF
                }
            }
            else
            {
                AppData.dataChannel[rowIndex].TxCtsDcs = value;
                if (AppData.dataChannel[rowIndex].TxCtsDcs == "OFF" && AppData.dataChannel[rowIndex].RxCtsDcs == "OFF")
                {
                    dGV.Rows[rowIndex].Cells[9].Value = Col_JmpFreq.Items[0];   //跳频窗口显示OFF
                    AppData.dataChannel[rowIndex].Jmpfreq = 0;                  //跳频码为OFF

                }
            }
            dGV.CurrentCell.Value = value;
        }
        //这是监听回车键的，DataGridView单输入KeyDown事件无法监听到e.KeyCode == Keys.Enter或e.Key==Keys.Enter的情况，即回车键无法起作用。所以重写DataGridView的ProcessCmdKey方法并进行当前行列的判断
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)           //首先判断所释放的键是否为回车
            {
                // Enter is turned into Tab so it moves to the next cell, and returning true
                // swallows the original key.
                SendKeys.Send("{TAB}");
                if (dGV.CurrentCell != null)
                {
                    int column = dGV.CurrentCell.ColumnIndex;
                    // The column is read before the queued Tab takes effect. From the last column
                    // the first Tab wraps to column 0 of the next row, the read-only channel
                    // number, and the second moves on to that row's Rx frequency.
                    if (column == 9)
                    {
                        SendKeys.Send("{TAB}");
                    }
                }
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        //主要是提交改变从而更新数据和显示
        private void dGV_Click(object sender, EventArgs e)
        {
            dGV.EndEdit();
        }
        #region"功能转换"
        private string JmpCodeToGroupName(Int32 buf)
        { 
            // Ten fixed codes map to group labels and every other code gives an empty string;
            // mProgram_Read uses the empty result to clear FlgSet.
            string str = "";
            if (buf == 799)
            {
                str = "默认组";
            }
            else if (buf == 803)
            {
                str = "2组";
            }
            else if (buf == 826)
            {
                str = "3组";
            }
            else if (buf == 833)
            {
                str = "4组";
            }
            else if (buf == 859)
            {
                str = "5组";
            }
            else if (buf == 866)
            {
                str = "6组";
            }
            else if (buf == 904)
            {
                str = "7组";
            }
            else if (buf == 918)
            {
                str = "8组";
            }
            else if (buf == 933)
            {
                str = "9组";
            }
            else if (buf == 958)
            {
                str = "10组";
            }
            
            return str;
        }
        #endregion
        #region"显示函数"
        /// <summary>
        /// 将文件中读到的通道属性数据显示出来,而数据来源有FormMain窗口初始化时初试化的AppData.dataChannel数据，而直接读取本地文件得到的数据也将存在其中
        /// </summary>
        /// <param name="dat"></param>
        public void LoadData(DataChnInfo[] dat)
        {
                // Reads this.AppData rather than dat, so callers assign AppData first. An empty
                // RxFreq marks an unused channel, whose row shows only its number and allows only
                // the Rx frequency to be edited. Used channels are unlocked apart from the number,
                // and index fields are shown as the text at that position in each column's list.
                for (int i = 0; i < 16; i++)
                 {
                      if (AppData.dataChannel[i].RxFreq == "")
                        {
                          string[] blankRow;
                          blankRow = new string[] { AppData.dataChannel[i].ChannelID, "", "", "", "", "", "", "", "", "",
                                             };
                          dGV.Rows[i].SetValues(blankRow);
                          dGV.Rows[i].ReadOnly = true;//这里设置的是本行除了频率一栏外所有不可覆盖写入 
                          dGV.Rows[i].Cells[1].ReadOnly = false;
                      }
                      else
                       {
                           dGV.Rows[i].ReadOnly = false;
                           dGV.Rows[i].Cells[0].ReadOnly = true;
                           dGV.Rows[i].Cells[1].Value = AppData.dataChannel[i].RxFreq;
                           dGV.Rows[i].Cells[2].Value = AppData.dataChannel[i].TxFreq;
                           dGV.Rows[i].Cells[3].Value   = AppData.dataChannel[i].RxCtsDcs;
                           dGV.Rows[i].Cells[4].Value   = AppData.dataChannel[i].TxCtsDcs;
                           dGV.Rows[i].Cells[5].Value = Col_Power.Items[AppData.dataChannel[i].PowerMode].ToString();
                           dGV.Rows[i].Cells[6].Value = Col_BandWide.Items[AppData.dataChannel[i].BandWide].ToString();
                           dGV.Rows[i].Cells[7].Value = Col_ScanAdd.Items[AppData.dataChannel[i].ScanAdd].ToString();
                           dGV.Rows[i].Cells[8].Value = Col_BusyLock.Items[AppData.dataChannel[i].BusyLock].ToString();
                           dGV.Rows[i].Cells[9].Value = Col_JmpFreq.Items[AppData.dataChannel[i].Jmpfreq].ToString();
                      }
                       
                       
                 }
            // Always rebinds the system options, which also syncs ckBox_Write with FlgSet and
            // tB_Path with TunePath.
            bindingTheControls(AppData.dataSysFunc);
        }
        #endregion
        
        public void changeChnLanguage(String lang)
        {
            // Only the exact name Chinese gets Chinese texts; Chinese TW takes the English branch.
            // Option combo items are replaced one index at a time, so their counts, which the
            // clamps in bindingTheControls rely on, stay the same.
            if (lang == "Chinese")
            {
                //系统选项
                label_SQL.Text = "静噪级别";
                label_Scan.Text = "扫描模式";
                label_TOT.Text = "发射超时[s]";
                label_FM.Text = "收音机";
                label_Alarm.Text = "报警模式";
                label_VoicSw.Text = "语音开关";
                label_VocSel.Text = "语音选择";
                label_Voxsw.Text = "声控功能";
                label_VoxLv.Text = "声控等级";
                label_VoxRx.Text = "接收时禁止声控";
                label_HighTx.Text = "高电禁止发射";
                label_LowTx.Text = "低电禁止发射";
                label_Save.Text = "省电功能";
                label_Tone.Text = "提示音";
                label_SetPwd.Text = "修改密码";
                label_Pwd.Text = "读写频密码";
                ckBox_Write.Text = "写默认跳频码";
                btn_Input.Text = "导入";
                btn_Clr.Text = "清除";
                label9.Text = "路径";

                coBox_TOT.Items[0] = "关";
                coBox_Scan.Items[0] = "时间";
                coBox_Scan.Items[1] = "载波";
                coBox_Scan.Items[2] = "搜索";
                coBox_Vox.Items[0] = "关";
                coBox_Vox.Items[1] = "开";
                coBox_Vocsw.Items[0] = "关";
                coBox_Vocsw.Items[1] = "开";
                coBox_Vocsel.Items[0] = "英文";
                coBox_Vocsel.Items[1] = "中文";
                coBox_Emerg.Items[0] = "本地报警";
                coBox_Emerg.Items[1] = "远程报警";
                coBox_Save.Items[0] = "关";
                coBox_Save.Items[1] = "开";
                coBox_Beep.Items[0] = "关";
                coBox_Beep.Items[1] = "开";
                coBox_Fm.Items[0] = "关";
                coBox_Fm.Items[1] = "开";
                coBox_VoxRxDis.Items[0] = "关";
                coBox_VoxRxDis.Items[1] = "开";
                coBox_LowBatTx.Items[0] = "关";
                coBox_LowBatTx.Items[1] = "开";
                coBox_HighBatTx.Items[0] = "关";
                coBox_HighBatTx.Items[1] = "开";
               //修改表格中相应栏中的内容
                Col_CH.HeaderText           = "信道.";
                Col_RxFreq.HeaderText       = "接收频率";
                Col_TxFreq.HeaderText       = "发射频率";
                Col_RxCTS.HeaderText        = "接收亚音";
                Col_TxCTS.HeaderText        = "发射亚音";
                Col_Power.HeaderText        = "功率";
                Col_BandWide.HeaderText     = "宽窄带";
                Col_ScanAdd.HeaderText      = "扫描添加";
                Col_BusyLock.HeaderText     = "繁忙锁定";
                Col_JmpFreq.HeaderText      = "跳频";

                // Each grid column list is rebuilt with two entries.
                Col_Power.Items.Clear();
                Col_Power.Items.Add("低");
                Col_Power.Items.Add("高");

                Col_BandWide.Items.Clear();
                Col_BandWide.Items.Add("宽");
                Col_BandWide.Items.Add("窄");

                Col_BusyLock.Items.Clear();
                Col_BusyLock.Items.Add("无");
                Col_BusyLock.Items.Add("有");

                Col_ScanAdd.Items.Clear();
                Col_ScanAdd.Items.Add("无");
                Col_ScanAdd.Items.Add("有");

                Col_JmpFreq.Items.Clear();
                Col_JmpFreq.Items.Add("关闭");
                Col_JmpFreq.Items.Add("开启");
            }
            else
            {
                //系统选项
                label_SQL.Text          =   "SQL"                       ;
                label_Scan.Text         =   "Scan Mode"                 ;
                label_TOT.Text          =   "TOT[s]"                    ;
                label_FM.Text           =   "FM"                        ;
                label_Alarm.Text        =   "Alarm"                     ;
                label_VocSel.Text       =   "Voice Select"              ;
                label_VoicSw.Text       =   "Voice SW"                  ;
                label_Voxsw.Text        =   "VOX"                       ;
                label_VoxRx.Text        =   "Rx Disable Vox"            ;
                label_VoxLv.Text        =   "Vox Gain"                  ;
                label_HighTx.Text       =   "High Vol Inhibit TX"       ;
                label_LowTx.Text        =   "Low Vol Inhibit TX"        ;
                label_Save.Text         =   "Battery Save"              ;
                label_Tone.Text         =   "Beep"                      ;
                label_SetPwd.Text       =   "New Password"              ;
                label_Pwd.Text          =   "Passwrod:"                 ;
                ckBox_Write.Text        =   "Write Hopping Code"        ;
                btn_Input.Text          =   "Input"                     ;
                btn_Clr.Text            =   "Clear"                     ;
                label9.Text             =   "Path"                      ;

                coBox_TOT.Items[0] = "OFF";
                coBox_Scan.Items[0] = "Time";
                coBox_Scan.Items[1] = "Carrier";
                coBox_Scan.Items[2] = "Search";
                coBox_Vox.Items[0] = "OFF";
                coBox_Vox.Items[1] = "ON";
                coBox_Vocsw.Items[0] = "OFF";
                coBox_Vocsw.Items[1] = "ON";
                coBox_Vocsel.Items[0] = "English";
                coBox_Vocsel.Items[1] = "Chinese";
                coBox_Fm.Items[0] = "OFF";
                coBox_Fm.Items[1] = "ON";
                coBox_Save.Items[0] = "OFF";
                coBox_Save.Items[1] = "ON";
                coBox_VoxRxDis.Items[0] = "OFF";
                coBox_VoxRxDis.Items[1] = "ON";
                coBox_Emerg.Items[0] = "Local Alarm";
                coBox_Emerg.Items[1] = "Remote Alarm";
                coBox_Beep.Items[0] = "OFF";
                coBox_Beep.Items[1] = "ON";
                coBox_LowBatTx.Items[0] = "OFF";
                coBox_LowBatTx.Items[1] = "ON";
                coBox_HighBatTx.Items[0] = "OFF";
                coBox_HighBatTx.Items[1] = "ON";
                //通道属性表
                Col_CH.HeaderText       =   "CH."                       ;
                Col_RxFreq.HeaderText   =   "Rx Freq."                  ;
                Col_TxFreq.HeaderText   =   "Tx Freq."                  ;
                Col_RxCTS.HeaderText    =   "Rx CTC/DCS Code"           ;
                Col_TxCTS.HeaderText    =   "Tx CTC/DCS Code"           ;
                Col_Power.HeaderText    =   "Tx Power"                  ;
                Col_BandWide.HeaderText =   "BandWide"                  ;
                Col_ScanAdd.HeaderText  =   "ScanAdd"                   ;
                Col_BusyLock.HeaderText =   "BusyLock"                  ;
                Col_JmpFreq.HeaderText  =   "JumpCode"                  ;

                Col_Power.Items.Clear();
                Col_Power.Items.Add("LOW");
                Col_Power.Items.Add("HIGH");

                Col_BandWide.Items.Clear();
                Col_BandWide.Items.Add("WIDE");
                Col_BandWide.Items.Add("NARROW");

                Col_BusyLock.Items.Clear();
                Col_BusyLock.Items.Add("OFF");
                Col_BusyLock.Items.Add("ON");

                Col_ScanAdd.Items.Clear();
                Col_ScanAdd.Items.Add("OFF");
                Col_ScanAdd.Items.Add("ON");

                Col_JmpFreq.Items.Clear();
                Col_JmpFreq.Items.Add("OFF");
                Col_JmpFreq.Items.Add("ON");
            }
            // Cells store text, not indexes, so after the lists change every row is rewritten from
            // the stored indexes in the new wording.
            LoadData(AppData.dataChannel);

        }
        #region "限定"
        //先加载公共属性的控件后加载表中个性化的控件，如果哪些控件的事件需要提交数据，则这些数据必须先被提交，否则在工作模式下按ESC键会放弃正在编辑状态（即该处无法修改）的控件以及控件value的值，因为其它控件的事件的确激发了，但没有修改该控件的值
        private void dGV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dGV.CurrentCell != null)
            {
                int row = dGV.CurrentCell.RowIndex;
                int column = dGV.CurrentCell.ColumnIndex;
                // A click on the channel number moves the current cell to the Rx frequency of the
                // same row, so column 0 is never the editing target.
                if (column == 0)
                {
                    dGV.CurrentCell = dGV.Rows[row].Cells[1];
                }
            }
        }
        private void dGV_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Frequency cells only: the existing text is selected so typing replaces it, and the
            // digit filter is attached. The grid reuses its editing control between cells, so the
            // handler is removed before being added to keep exactly one subscription.
            switch (dGV.CurrentCell.ColumnIndex)
            {
                case 1:
                case 2:
                    dgvTxt = ((DataGridViewTextBoxEditingControl)e.Control);
                    dgvTxt.SelectAll();
                    dgvTxt.KeyPress -= new KeyPressEventHandler(Cells_KeyPress);
                    dgvTxt.KeyPress += new KeyPressEventHandler(Cells_KeyPress);
                    break;

            }
        }
        /// <summary>
        /// Set on every frequency edit so the key filter can be attached to it.
        /// </summary>
        private DataGridViewTextBoxEditingControl dgvTxt = null;
        private void Cells_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.' and backspace reach a frequency; a second '.' is refused on leaving.
            e.Handled = !((e.KeyChar >= '0') && (e.KeyChar <= '9') || (e.KeyChar == '.') || (e.KeyChar == 8));
        }
        private void bindingTheControls(DataSysFunc data)
        {

            // Each value above its combo's last index is lowered to that index (9 VOX levels, 10
            // squelch levels, 3 scan modes, 11 TOT choices, two for the rest), because setting
            // SelectedIndex beyond the item count throws. The clamp writes into data itself.
            if (data.Voicesel > 1)
            {
                data.Voicesel = 1;
            }
            if (data.Voicesw > 1)
            {
                data.Voicesw = 1;
            }
            if (data.Voxsw > 1)
            {
                data.Voxsw = 1;
            }
            if (data.Voxgain > 8)
            {
                data.Voxgain = 8;
            }
            if (data.Voxrxdis > 1)
            {
                data.Voxrxdis = 1;
            }
            if (data.Hightxdis > 1)
            {
                data.Hightxdis = 1;
            }
            if (data.Lowtxdis > 1)
            {
                data.Lowtxdis = 1;
            }
            if (data.Rxemerg > 1)
            {
                data.Rxemerg = 1;
            }
            if (data.FMsw > 1)
            {
                data.FMsw = 1;
            }
            if (data.Sql > 9)
            {
                data.Sql = 9;
            }
            if (data.Scanmode > 2)
            {
                data.Scanmode = 2;
            }
            if (data.ToT > 10)
            {
                data.ToT = 10;
            }
            if (data.Save > 1)
            {
                data.Save = 1;
            }
            if (data.Beep > 1)
            {
                data.Beep = 1;
            }
            //解除数据绑定
            coBox_Vocsw.DataBindings.Clear();
            coBox_Vocsel.DataBindings.Clear();
            coBox_Vox.DataBindings.Clear();
            coBox_VoxLv.DataBindings.Clear();               //VOX电平
            coBox_VoxRxDis.DataBindings.Clear();            //Rx Disable
            coBox_HighBatTx.DataBindings.Clear();
            coBox_LowBatTx.DataBindings.Clear();
            coBox_Emerg.DataBindings.Clear();
            coBox_Fm.DataBindings.Clear();
            coBox_SQL.DataBindings.Clear();
            coBox_Scan.DataBindings.Clear();
            coBox_TOT.DataBindings.Clear();
            coBox_Save.DataBindings.Clear();
            coBox_Beep.DataBindings.Clear();

            // Bindings were cleared first because a control cannot take a second binding on the
            // same property, and data may be a new object after New or Read. OnPropertyChanged
            // pushes each selection into data immediately.
            coBox_Vocsw.DataBindings.Add("SelectedIndex", data, "Voicesw", false, DataSourceUpdateMode.OnPropertyChanged);
            coBox_Vocsel.DataBindings.Add("SelectedIndex", data, "Voicesel", false, DataSourceUpdateMode.OnPropertyChanged);
            coBox_Vox.DataBindings.Add("SelectedIndex", data, "Voxsw", false, DataSourceUpdateMode.OnPropertyChanged);
            coBox_VoxLv.DataBindings.Add("SelectedIndex", data, "Voxgain", false, DataSourceUpdateMode.OnPropertyChanged);
            coBox_VoxRxDis.DataBindings.Add("SelectedIndex", data, "Voxrxdis", false, DataSourceUpdateMode.OnPropertyChanged);
            coBox_HighBatTx.DataBindings.Add("SelectedIndex", data, "Hightxdis", false, DataSourceUpdateMode.OnPropertyChanged);
            coBox_LowBatTx.DataBindings.Add("SelectedIndex", data, "Lowtxdis", false, DataSourceUpdateMode.OnPropertyChanged);
            coBox_Emerg.DataBindings.Add("SelectedIndex", data, "Rxemerg", false, DataSourceUpdateMode.OnPropertyChanged);
            coBox_Fm.DataBindings.Add("SelectedIndex", data, "FMsw", false, DataSourceUpdateMode.OnPropertyChanged);
            coBox_SQL.DataBindings.Add("SelectedIndex", data, "Sql", false, DataSourceUpdateMode.OnPropertyChanged);
            coBox_Scan.DataBindings.Add("SelectedIndex", data, "Scanmode", false, DataSourceUpdateMode.OnPropertyChanged);
            coBox_TOT.DataBindings.Add("SelectedIndex", data, "ToT", false, DataSourceUpdateMode.OnPropertyChanged);
            coBox_Save.DataBindings.Add("SelectedIndex", data, "Save", false, DataSourceUpdateMode.OnPropertyChanged);
            coBox_Beep.DataBindings.Add("SelectedIndex", data, "Beep", false, DataSourceUpdateMode.OnPropertyChanged);

            // Same rule as coBox_Vox_SelectedIndexChanged, applied here directly because that
            // event fires only when the index actually changes.
            if (data.Voxsw == 0)
            {
                coBox_VoxLv.Enabled = false;
                coBox_VoxRxDis.Enabled = false;
            }
            else
            {
                coBox_VoxLv.Enabled = true;
                coBox_VoxRxDis.Enabled = true;
            }
            //写跳频
            if (FlgSet)
            {
                ckBox_Write.Checked = true;
            }
            else
            {
                ckBox_Write.Checked = false;
            }
            tB_Path.Text = TunePath;
        }
        #endregion


        /// <summary>
        /// 只允许输入数字、字母和退格键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tBox_Pwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by both password boxes; backspace is character 8, and setting Handled drops
            // every other key.
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9') || (e.KeyChar == 8) || (((e.KeyChar >= 'A') && (e.KeyChar <= 'Z') || ((e.KeyChar >= 'a') && (e.KeyChar <= 'z')))))//这是允许输入0-9数字、字母和退格键
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        private void tB_NewPwd_TextChanged(object sender, EventArgs e)
        {
            // Copied on every change; cBox_NewPwd empties the box whenever it is toggled, which
            // also empties newPwd.
            newPwd = tB_NewPwd.Text;
        }

        private void tB_Pwd_TextChanged(object sender, EventArgs e)
        {
            OptPwd = tB_Pwd.Text;
        }

        private void btn_Input_Click(object sender, EventArgs e)
        {
            try
            {
                // The path changes only when a file is chosen, and cancelling keeps the old value.
                // The current TunePath is written to Setting.ini afterwards in every case, and an
                // exception clears it before that write.
                OpenFileDialog openDlg = new OpenFileDialog();
                openDlg.Filter = "(*.ats)|*.ats";
                openDlg.ValidateNames = true;
                openDlg.CheckFileExists = true;
                openDlg.CheckPathExists = true;
                if (openDlg.ShowDialog() == DialogResult.OK)
                {
                    TunePath = openDlg.FileName;
                    tB_Path.Text = TunePath;
                }
            }
            catch
            {
                TunePath = "";
                tB_Path.Text = "";
            }
            WritePrivateProfileString("Config", "tPath", TunePath, path);
        }

        private void btn_Clr_Click(object sender, EventArgs e)
        {
            // Clears the path both in memory and in Setting.ini.
            TunePath = "";
            tB_Path.Text = "";
            WritePrivateProfileString("Config", "tPath", TunePath, path);
        }

        private void ckBox_Write_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps FlgSet and the stored Hopping value equal to the box, in the exact ON or OFF
            // form that getSettingFile reads back.
            if (ckBox_Write.Checked)
            {
                FlgSet = true;
                
                WritePrivateProfileString("Config", "Hopping", "ON", path);
            }
            else
            {
                FlgSet = false;
                WritePrivateProfileString("Config", "Hopping", "OFF", path);
            }
        }

        private void cBox_NewPwd_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling in either direction empties tB_NewPwd, and through its TextChanged handler
            // empties newPwd too.
            if (cBox_NewPwd.Checked)
            {
                tB_NewPwd.Enabled = true;
                FlgPwd = true;
            }
            else
            {
                FlgPwd = false;
                tB_NewPwd.Enabled = false;
            }
            tB_NewPwd.Text = "";
        }

        private void coBox_Vox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the off entry; the VOX level and receive-disable choices are usable only
            // while VOX is on.
            if (coBox_Vox.SelectedIndex == 0)
            {
                coBox_VoxLv.Enabled = false;
                coBox_VoxRxDis.Enabled = false;
            }
            else
            {
                coBox_VoxLv.Enabled = true;
                coBox_VoxRxDis.Enabled = true;
            }
        }
        /// <summary>
        /// Win32 INI functions; every call in this class uses section Config and the file at path.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key,string val, string filePath);
        [DllImport("kernel32")]
        private static extern long GetPrivateProfileString(string section, string key,string def, StringBuilder retVal, int size, string filePath);

    }
}
