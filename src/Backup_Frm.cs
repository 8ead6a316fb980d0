/*
 * Lets the user choose a target .sql file and writes a database backup to it through
 * ConnectDb.backup. The browse button fills the path box from a save dialog. The backup button
 * checks and trims that path, then reports either success or the exception's message in a message
 * box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Reception
{
    /// <summary>
    /// Backup: writes a dump of the database named in App.config to the chosen file.
    /// </summary>
    public class Backup_Frm : Form
    {
        public Backup_Frm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// backup only reads the connection string from this instance, so no connect() call is
        /// needed before the dump runs.
        /// </summary>
        ConnectDb dbs = new ConnectDb();

        private void btn_browse_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "SQL (*.sql)|*.sql";
            if (dialog.ShowDialog() == DialogResult.OK) txt_path.Text = dialog.FileName;
        }

        private void btn_backup_Click(object sender, EventArgs e)
        {
            // A blank or all-space path is rejected before any process starts. The same trimmed
            // text is passed on, so " a.sql " becomes "a.sql".
            if (txt_path.Text.Trim() == "")
            {
                MessageBox.Show("مسیر فایل پشتیبان را انتخاب کنید");
                return;
            }
            try
            {
                // A failed dump, including mysqldump's nonzero exit with its error output as the
                // message, lands in the catch below.
                dbs.backup(txt_path.Text.Trim());
                MessageBox.Show("نسخه پشتیبان با موفقیت تهیه شد");
            }
            catch (Exception ex)
            {
                MessageBox.Show("خطا در تهیه نسخه پشتیبان: " + ex.Message);
            }
        }

        private IContainer components = null;
        private Panel panel1;
        private Label label1;
        private Label label2;
        private TextBox txt_path;
        private Button btn_browse;
        private Button btn_backup;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txt_path = new TextBox();
            this.btn_browse = new Button();
            this.btn_backup = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Black;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(474, 51);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("B Nazanin", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.label1.ForeColor = Color.Yellow;
            this.label1.Location = new Point(260, 5);
            this.label1.Name = "label1";
            this.label1.Text = "تهیه نسخه پشتیبان";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(400, 73);
            this.label2.Name = "label2";
            this.label2.Text = "مسیر فایل :";
            // 
            // txt_path
            // 
            this.txt_path.BackColor = Color.Khaki;
            this.txt_path.Location = new Point(50, 70);
            this.txt_path.Name = "txt_path";
            this.txt_path.Size = new Size(340, 21);
            this.txt_path.TabIndex = 1;
            // 
            // btn_browse
            // 
            this.btn_browse.Location = new Point(10, 69);
            this.btn_browse.Name = "btn_browse";
            this.btn_browse.Size = new Size(34, 23);
            this.btn_browse.TabIndex = 2;
            this.btn_browse.Text = "...";
            this.btn_browse.Click += new EventHandler(this.btn_browse_Click);
            // 
            // btn_backup
            // 
            this.btn_backup.Location = new Point(10, 106);
            this.btn_backup.Name = "btn_backup";
            this.btn_backup.Size = new Size(120, 28);
            this.btn_backup.TabIndex = 3;
            this.btn_backup.Text = "تهیه پشتیبان";
            this.btn_backup.Click += new EventHandler(this.btn_backup_Click);
            // 
            // Backup_Frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(474, 146);
            this.Controls.Add(this.btn_backup);
            this.Controls.Add(this.btn_browse);
            this.Controls.Add(this.txt_path);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Backup_Frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "تهیه نسخه پشتیبان";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
