/*
 * Sets power, bandwidth, scan add and busy lock for all channels in use at once. The dialog edits
 * the caller's channel array in place, and only when OK is pressed. Empty channels and Jmpfreq are
 * never touched.
 */
using System;
using System.Windows.Forms;
using AnaCps.Data;

namespace AnaCps
{
    /// <summary>
    /// 全部信道编辑窗口：一次设置所有使用中信道的功率、宽窄带、扫描添加和繁忙锁定，确定时写入信道数组
    /// </summary>
    public class Frm_EditChn : Form
    {
        /// <summary>
        /// This is the caller's array itself, not a copy, so the changes made on OK are visible to
        /// the caller.
        /// </summary>
        private DataChnInfo[] channels;

        public Frm_EditChn(DataChnInfo[] channels)
        {
            this.channels = channels;
            InitializeComponent();
            // 各下拉表与FormMain.changeChnLanguage中表格的下拉表逐项对应，存的是索引
            if (FormMain.lang == "Chinese")
            {
                coBox_Power.Items.AddRange(new object[] { "低", "高" });
                coBox_BandWide.Items.AddRange(new object[] { "宽", "窄" });
                coBox_ScanAdd.Items.AddRange(new object[] { "无", "有" });
                coBox_BusyLock.Items.AddRange(new object[] { "无", "有" });
            }
            else
            {
                coBox_Power.Items.AddRange(new object[] { "LOW", "HIGH" });
                coBox_BandWide.Items.AddRange(new object[] { "WIDE", "NARROW" });
                coBox_ScanAdd.Items.AddRange(new object[] { "OFF", "ON" });
                coBox_BusyLock.Items.AddRange(new object[] { "OFF", "ON" });
            }
            // 初始显示第一个使用中信道的设置
            DataChnInfo first = Array.Find(channels, chn => chn.RxFreq != "") ?? new DataChnInfo();
            // Each stored index must be 0 or 1, or setting SelectedIndex throws. When no channel
            // is in use, the new default channel gives 0 for all four.
            coBox_Power.SelectedIndex = first.PowerMode;
            coBox_BandWide.SelectedIndex = first.BandWide;
            coBox_ScanAdd.SelectedIndex = first.ScanAdd;
            coBox_BusyLock.SelectedIndex = first.BusyLock;
        }

        private void InitializeComponent()
        {
            bool chinese = (FormMain.lang == "Chinese");
            this.label_Power = new System.Windows.Forms.Label();
            this.coBox_Power = new System.Windows.Forms.ComboBox();
            this.label_BandWide = new System.Windows.Forms.Label();
            this.coBox_BandWide = new System.Windows.Forms.ComboBox();
            this.label_ScanAdd = new System.Windows.Forms.Label();
            this.coBox_ScanAdd = new System.Windows.Forms.ComboBox();
            this.label_BusyLock = new System.Windows.Forms.Label();
            this.coBox_BusyLock = new System.Windows.Forms.ComboBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Power
            // 
            this.label_Power.Location = new System.Drawing.Point(12, 18);
            this.label_Power.Name = "label_Power";
            this.label_Power.Size = new System.Drawing.Size(90, 16);
            this.label_Power.Text = chinese ? "功率" : "Tx Power";
            // 
            // coBox_Power
            // 
            this.coBox_Power.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.coBox_Power.Location = new System.Drawing.Point(108, 15);
            this.coBox_Power.Name = "coBox_Power";
            this.coBox_Power.Size = new System.Drawing.Size(110, 21);
            // 
            // label_BandWide
            // 
            this.label_BandWide.Location = new System.Drawing.Point(12, 48);
            this.label_BandWide.Name = "label_BandWide";
            this.label_BandWide.Size = new System.Drawing.Size(90, 16);
            this.label_BandWide.Text = chinese ? "宽窄带" : "BandWide";
            // 
            // coBox_BandWide
            // 
            this.coBox_BandWide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.coBox_BandWide.Location = new System.Drawing.Point(108, 45);
            this.coBox_BandWide.Name = "coBox_BandWide";
            this.coBox_BandWide.Size = new System.Drawing.Size(110, 21);
            // 
            // label_ScanAdd
            // 
            this.label_ScanAdd.Location = new System.Drawing.Point(12, 78);
            this.label_ScanAdd.Name = "label_ScanAdd";
            this.label_ScanAdd.Size = new System.Drawing.Size(90, 16);
            this.label_ScanAdd.Text = chinese ? "扫描添加" : "ScanAdd";
            // 
            // coBox_ScanAdd
            // 
            this.coBox_ScanAdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.coBox_ScanAdd.Location = new System.Drawing.Point(108, 75);
            this.coBox_ScanAdd.Name = "coBox_ScanAdd";
            this.coBox_ScanAdd.Size = new System.Drawing.Size(110, 21);
            // 
            // label_BusyLock
            // 
            this.label_BusyLock.Location = new System.Drawing.Point(12, 108);
            this.label_BusyLock.Name = "label_BusyLock";
            this.label_BusyLock.Size = new System.Drawing.Size(90, 16);
            this.label_BusyLock.Text = chinese ? "繁忙锁定" : "BusyLock";
            // 
            // coBox_BusyLock
            // 
            this.coBox_BusyLock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.coBox_BusyLock.Location = new System.Drawing.Point(108, 105);
            this.coBox_BusyLock.Name = "coBox_BusyLock";
            this.coBox_BusyLock.Size = new System.Drawing.Size(110, 21);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(30, 140);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(80, 25);
            this.btn_OK.Text = FormLanguage.Pick("确定", "確定", "OK");
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(126, 140);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 25);
            this.btn_Cancel.Text = FormLanguage.Pick("取消", "取消", "Cancel");
            // 
            // Frm_EditChn
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(232, 178);
            this.Controls.Add(this.label_Power);
            this.Controls.Add(this.coBox_Power);
            this.Controls.Add(this.label_BandWide);
            this.Controls.Add(this.coBox_BandWide);
            this.Controls.Add(this.label_ScanAdd);
            this.Controls.Add(this.coBox_ScanAdd);
            this.Controls.Add(this.label_BusyLock);
            this.Controls.Add(this.coBox_BusyLock);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_EditChn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = FormLanguage.Pick("全部信道", "全部信道", "All Channels");
            this.ResumeLayout(false);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            foreach (DataChnInfo chn in channels)
            {
                if (chn.RxFreq != "")           //空信道不变
                {
                    // The values written are 0 or 1, which ToMemory packs into single bits of the
                    // channel's flag byte.
                    chn.PowerMode = coBox_Power.SelectedIndex;
                    chn.BandWide = coBox_BandWide.SelectedIndex;
                    chn.ScanAdd = coBox_ScanAdd.SelectedIndex;
                    chn.BusyLock = coBox_BusyLock.SelectedIndex;
                }
            }
            // Cancel never reaches this handler, so pressing it leaves every channel unchanged.
            DialogResult = DialogResult.OK;
        }

        private System.Windows.Forms.Label label_Power;
        private System.Windows.Forms.ComboBox coBox_Power;
        private System.Windows.Forms.Label label_BandWide;
        private System.Windows.Forms.ComboBox coBox_BandWide;
        private System.Windows.Forms.Label label_ScanAdd;
        private System.Windows.Forms.ComboBox coBox_ScanAdd;
        private System.Windows.Forms.Label label_BusyLock;
        private System.Windows.Forms.ComboBox coBox_BusyLock;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
