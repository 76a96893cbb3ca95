/*
 * Lists the serial ports present now and preselects the last used one. It returns the choice
 * through portName only when OK is pressed with a port selected.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace AnaCps
{
    /// <summary>
    /// 端口选择窗口，确定时portName为所选端口
    /// </summary>
    public class FormCom : Form
    {
        public String portName = null;

        public FormCom(String portName)
        {
            this.portName = portName;
            InitializeComponent();
            // If the stored name is not among the current ports, nothing ends up selected.
            coBox_Port.Items.AddRange(SerialPort.GetPortNames());
            coBox_Port.SelectedItem = portName;
        }

        private void InitializeComponent()
        {
            this.label_Port = new System.Windows.Forms.Label();
            this.coBox_Port = new System.Windows.Forms.ComboBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Port
            // 
            this.label_Port.Location = new System.Drawing.Point(12, 18);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new System.Drawing.Size(70, 16);
            this.label_Port.Text = FormLanguage.Pick("端口", "端口", "Port");
            // 
            // coBox_Port
            // 
            this.coBox_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.coBox_Port.Location = new System.Drawing.Point(88, 15);
            this.coBox_Port.Name = "coBox_Port";
            this.coBox_Port.Size = new System.Drawing.Size(130, 21);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(42, 52);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(80, 25);
            this.btn_OK.Text = FormLanguage.Pick("确定", "確定", "OK");
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(138, 52);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 25);
            this.btn_Cancel.Text = FormLanguage.Pick("取消", "取消", "Cancel");
            // 
            // FormCom
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(232, 90);
            this.Controls.Add(this.label_Port);
            this.Controls.Add(this.coBox_Port);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = FormLanguage.Pick("端口", "端口", "Port");
            this.ResumeLayout(false);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // OK with no selection keeps the dialog open and leaves portName as passed in.
            if (coBox_Port.SelectedItem != null)
            {
                portName = coBox_Port.SelectedItem.ToString();
                DialogResult = DialogResult.OK;
            }
        }

        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.ComboBox coBox_Port;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
