/*
 * Checks the typed username and password against the Recepter table and, on a match, shows the
 * main menu. At program start the form is hidden after a login, while as the lock dialog it
 * returns OK instead. Closing it without a successful last attempt ends the application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Reception
{
    /// <summary>
    /// Login screen. Program starts it; the menu's lock button shows it again as a dialog.
    /// A receptionist's username and password from the Recepter table open the menu.
    /// </summary>
    public class Login_Frm : Form
    {
        public Login_Frm()
        {
            InitializeComponent();
        }

        ConnectDb dbs = new ConnectDb();
        /// <summary>
        /// Set on every attempt, so a failed try after an earlier success is false again.
        /// FormClosed reads it to decide whether to exit.
        /// </summary>
        bool login;

        private void btn_login_Click(object sender, EventArgs e)
        {
            dbs.connect();
            // The username and password go in as @p0 and @p1 in that order, and any matching row
            // counts as a successful login.
            login = dbs.select("Select * From Recepter Where username = @p0 and password = @p1", txt_username.Text, txt_password.Text).Rows.Count > 0;
            dbs.disconnect();
            if (!login)
            {
                MessageBox.Show("نام کاربری یا رمز عبور اشتباه است");
                return;
            }
            // After a lock the menu is still open, only hidden: show that one again.
            Form menu = Application.OpenForms["Main_Frm"] ?? new Main_Frm();
            menu.Show();
            // Modal separates the lock dialog from the start screen. Setting DialogResult closes
            // the dialog, while Hide keeps the start form alive so the program does not end.
            if (Modal) DialogResult = DialogResult.OK;
            else Hide();
        }

        private void Login_Frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closed without logging in: nothing else may be reached, so the program ends.
            if (!login) Application.Exit();
        }

        private IContainer components = null;
        private Panel panel1;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txt_username;
        private TextBox txt_password;
        private Button btn_login;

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
            this.label3 = new Label();
            this.txt_username = new TextBox();
            this.txt_password = new TextBox();
            this.btn_login = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Black;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(320, 51);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("B Nazanin", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.label1.ForeColor = Color.Yellow;
            this.label1.Location = new Point(130, 5);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "ورود به نـرم افزار";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(240, 72);
            this.label2.Name = "label2";
            this.label2.Text = "نام کاربری :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(240, 104);
            this.label3.Name = "label3";
            this.label3.Text = "رمز عبور :";
            // 
            // txt_username
            // 
            this.txt_username.BackColor = Color.Khaki;
            this.txt_username.Location = new Point(20, 69);
            this.txt_username.Name = "txt_username";
            this.txt_username.Size = new Size(210, 21);
            this.txt_username.TabIndex = 1;
            // 
            // txt_password
            // 
            this.txt_password.BackColor = Color.Khaki;
            this.txt_password.Location = new Point(20, 101);
            this.txt_password.Name = "txt_password";
            this.txt_password.PasswordChar = '*';
            this.txt_password.Size = new Size(210, 21);
            this.txt_password.TabIndex = 2;
            // 
            // btn_login
            // 
            this.btn_login.Location = new Point(20, 136);
            this.btn_login.Name = "btn_login";
            this.btn_login.Size = new Size(100, 28);
            this.btn_login.TabIndex = 3;
            this.btn_login.Text = "ورود";
            this.btn_login.UseVisualStyleBackColor = true;
            this.btn_login.Click += new EventHandler(this.btn_login_Click);
            // 
            // Login_Frm
            // 
            this.AcceptButton = this.btn_login;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(320, 180);
            this.Controls.Add(this.btn_login);
            this.Controls.Add(this.txt_password);
            this.Controls.Add(this.txt_username);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Login_Frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ورود به نـرم افزار";
            this.FormClosed += new FormClosedEventHandler(this.Login_Frm_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
