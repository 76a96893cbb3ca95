/*
 * Lets the user choose the interface language, stored in FormMain.lang. Pick is the static helper
 * that every form uses to choose its text. Forms call it while they are built, so already open
 * forms keep their old text.
 */
using System;
using System.Windows.Forms;

namespace AnaCps
{
    /// <summary>
    /// 语言选择窗口，确定时设置FormMain.lang
    /// </summary>
    public class FormLanguage : Form
    {
        // 与下拉表各项对应的语言名
        private static readonly String[] LANGS = { "Chinese", "Chinese TW", "English" };

        public FormLanguage()
        {
            InitializeComponent();
            // IndexOf returns -1 for an unknown or null language, and Math.Max turns that into
            // index 0, simplified Chinese.
            coBox_Lang.SelectedIndex = Math.Max(0, Array.IndexOf(LANGS, FormMain.lang));
        }

        /// <summary>
        /// 按FormMain.lang选择简体中文、繁体中文或英文的文字
        /// </summary>
        public static String Pick(String chinese, String chineseTw, String english)
        {
            // Any value other than the two Chinese names, including null, gets the English text.
            if (FormMain.lang == "Chinese")
            {
                return chinese;
            }
            if (FormMain.lang == "Chinese TW")
            {
                return chineseTw;
            }
            return english;
        }

        private void InitializeComponent()
        {
            this.label_Lang = new System.Windows.Forms.Label();
            this.coBox_Lang = new System.Windows.Forms.ComboBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Lang
            // 
            this.label_Lang.Location = new System.Drawing.Point(12, 18);
            this.label_Lang.Name = "label_Lang";
            this.label_Lang.Size = new System.Drawing.Size(70, 16);
            this.label_Lang.Text = Pick("语言", "語言", "Language");
            // 
            // coBox_Lang
            // 
            this.coBox_Lang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.coBox_Lang.Items.AddRange(new object[] {
            "简体中文",
            "繁體中文",
            "English"});
            this.coBox_Lang.Location = new System.Drawing.Point(88, 15);
            this.coBox_Lang.Name = "coBox_Lang";
            this.coBox_Lang.Size = new System.Drawing.Size(130, 21);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(42, 52);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(80, 25);
            this.btn_OK.Text = Pick("确定", "確定", "OK");
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(138, 52);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 25);
            this.btn_Cancel.Text = Pick("取消", "取消", "Cancel");
            // 
            // FormLanguage
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(232, 90);
            this.Controls.Add(this.label_Lang);
            this.Controls.Add(this.coBox_Lang);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLanguage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Pick("语言", "語言", "Language");
            this.ResumeLayout(false);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // SelectedIndex is always 0 to 2 here, because the constructor selects an item and the
            // list cannot be cleared.
            FormMain.lang = LANGS[coBox_Lang.SelectedIndex];
            DialogResult = DialogResult.OK;
        }

        private System.Windows.Forms.Label label_Lang;
        private System.Windows.Forms.ComboBox coBox_Lang;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
