/*
 * Shows the program title and the assembly version, which is read at run time from the
 * AssemblyVersion attribute.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace AnaCps
{
    /// <summary>
    /// 关于窗口：程序名称和版本
    /// </summary>
    public class Frm_About : Form
    {
        public Frm_About()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label_Title = new System.Windows.Forms.Label();
            this.label_Version = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            this.label_Title.Location = new System.Drawing.Point(12, 15);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(236, 20);
            this.label_Title.Text = FormLanguage.Pick("对讲机写频软件", "對講機寫頻軟件", "Radio Programming Software");
            this.label_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Version
            // 
            this.label_Version.Location = new System.Drawing.Point(12, 40);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(236, 20);
            this.label_Version.Text = FormLanguage.Pick("版本 ", "版本 ", "Version ") + Assembly.GetExecutingAssembly().GetName().Version;
            this.label_Version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(90, 72);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(80, 25);
            this.btn_OK.Text = FormLanguage.Pick("确定", "確定", "OK");
            // 
            // Frm_About
            // 
            this.AcceptButton = this.btn_OK;
            this.ClientSize = new System.Drawing.Size(260, 110);
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.label_Version);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = FormLanguage.Pick("关于", "關於", "About");
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.Label label_Version;
        private System.Windows.Forms.Button btn_OK;
    }
}
