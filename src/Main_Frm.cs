/*
 * Shows the main menu as a borderless, centered window with a header picture over a grid of image
 * buttons and white caption labels. Most buttons open another form modally with ShowDialog, so the
 * menu waits until that form closes. The exit button ends the application, and the lock button
 * hides the menu behind a login dialog. InitializeComponent, called once from the constructor,
 * builds, places and wires every control.
 */
namespace Reception
{
    using Reception.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Main_Frm : Form
    {
        private IContainer components = null;
        private Button btn_account;
        private Button btn_doctor;
        private Button btn_exit;
        private Button btn_lock;
        private Button btn_price;
        private Button btn_reception;
        private Button btn_recepter;
        private Button btn_sampler;
        private Button button11;
        private Button button4;
        private Button button5;
        private Button button6;
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private PictureBox pictureBox1;
        private StatusStrip statusStrip1;

        public Main_Frm()
        {
            // Must run before the form is shown, since every control field stays null until
            // InitializeComponent creates it.
            this.InitializeComponent();
        }

        private void btn_account_Click(object sender, EventArgs e)
        {
            new AccountReport_Frm().ShowDialog();
        }

        private void btn_doctor_Click(object sender, EventArgs e)
        {
            new Doctor_Frm().ShowDialog();
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The menu is hidden before the login dialog opens, so only the dialog is visible while it
        /// runs; this handler does not show the menu again after the dialog returns.
        /// </summary>
        private void btn_lock_Click(object sender, EventArgs e)
        {
            Login_Frm frm = new Login_Frm();
            base.Hide();
            frm.ShowDialog();
        }

        private void btn_price_Click(object sender, EventArgs e)
        {
            new Price_Frm().ShowDialog();
        }

        private void btn_reception_Click(object sender, EventArgs e)
        {
            new Reception_Frm().ShowDialog();
        }

        private void btn_recepter_Click(object sender, EventArgs e)
        {
            new Recepter_Frm().ShowDialog();
        }

        private void btn_sampler_Click(object sender, EventArgs e)
        {
            new Sampler_Frm().ShowDialog();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            new Backup_Frm().ShowDialog();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            new Patient_Frm().ShowDialog();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            new BimarReport_Frm().ShowDialog();
        }

        /// <summary>
        /// Disposes the container only on an explicit Dispose, not from the finalizer; components
        /// is never assigned in InitializeComponent, so the null check skips that step here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three docked panels and the status strip frame the client area, while the buttons and
        /// labels sit at fixed pixel positions; SuspendLayout and ResumeLayout hold off layout
        /// until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Main_Frm));
            this.panel1 = new Panel();
            this.statusStrip1 = new StatusStrip();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.btn_exit = new Button();
            this.btn_lock = new Button();
            this.button11 = new Button();
            this.btn_account = new Button();
            this.button5 = new Button();
            this.button6 = new Button();
            this.btn_reception = new Button();
            this.btn_price = new Button();
            this.button4 = new Button();
            this.btn_recepter = new Button();
            this.btn_sampler = new Button();
            this.btn_doctor = new Button();
            this.pictureBox1 = new PictureBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.panel1.BackColor = Color.SeaGreen;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x4c4, 0x74);
            this.panel1.TabIndex = 0;
            this.statusStrip1.BackColor = Color.SeaGreen;
            this.statusStrip1.Location = new Point(0, 0x2b5);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(0x4c4, 0x16);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            this.panel2.BackColor = Color.SeaGreen;
            this.panel2.Dock = DockStyle.Left;
            this.panel2.Location = new Point(0, 0x74);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(10, 0x241);
            this.panel2.TabIndex = 2;
            this.panel3.BackColor = Color.SeaGreen;
            this.panel3.Dock = DockStyle.Right;
            this.panel3.Location = new Point(0x4ba, 0x74);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(10, 0x241);
            this.panel3.TabIndex = 3;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("B Yekan", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0xb2);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(0x3d1, 0x113);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xb8, 0x1d);
            this.label1.TabIndex = 0x10;
            this.label1.Text = "فـرم اطلاعـات پزشکـان";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("B Yekan", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0xb2);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(0x29f, 0x113);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0xcf, 0x1d);
            this.label2.TabIndex = 0x11;
            this.label2.Text = "فـرم پـزشک نـمونه بـردار";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("B Yekan", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0xb2);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(0x17a, 0x113);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0xa7, 0x1d);
            this.label3.TabIndex = 0x12;
            this.label3.Text = "فـرم پـذیرش کننده";
            this.label4.AutoSize = true;
            this.label4.Font = new Font("B Yekan", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0xb2);
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(0x41, 0x113);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0xa2, 0x1d);
            this.label4.TabIndex = 0x13;
            this.label4.Text = "فـرم اطلاعـات بیـمار";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("B Yekan", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0xb2);
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(0x3b6, 0x1cf);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0xe1, 0x1d);
            this.label5.TabIndex = 20;
            this.label5.Text = "فـرم تعـرفه های آزمـایشگاه";
            this.label6.AutoSize = true;
            this.label6.Font = new Font("B Yekan", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0xb2);
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(0x2a6, 0x1cf);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0xa3, 0x1d);
            this.label6.TabIndex = 0x15;
            this.label6.Text = "فـرم پـذیرش بیـمار";
            this.label7.AutoSize = true;
            this.label7.Font = new Font("B Yekan", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0xb2);
            this.label7.ForeColor = Color.White;
            this.label7.Location = new Point(0x169, 0x1cf);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0xa9, 0x1d);
            this.label7.TabIndex = 0x16;
            this.label7.Text = "فـرم جـواب آزمـایش";
            this.label8.AutoSize = true;
            this.label8.Font = new Font("B Yekan", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0xb2);
            this.label8.ForeColor = Color.White;
            this.label8.Location = new Point(0x15, 0x1cf);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0xf1, 0x1d);
            this.label8.TabIndex = 0x17;
            this.label8.Text = "فـرم گـزارش اطلاعات بـیماران";
            this.label9.AutoSize = true;
            this.label9.Font = new Font("B Yekan", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0xb2);
            this.label9.ForeColor = Color.White;
            this.label9.Location = new Point(0x3b3, 0x28f);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0xee, 0x1d);
            this.label9.TabIndex = 0x18;
            this.label9.Text = "فـرم گـزارش مـالی آزمایشگاه";
            this.label10.AutoSize = true;
            this.label10.Font = new Font("B Yekan", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0xb2);
            this.label10.ForeColor = Color.White;
            this.label10.Location = new Point(0x2a8, 0x28f);
            this.label10.Name = "label10";
            this.label10.Size = new Size(180, 0x1d);
            this.label10.TabIndex = 0x19;
            this.label10.Text = "تهـیه نسخـه پشتیـبان";
            this.label11.AutoSize = true;
            this.label11.Font = new Font("B Yekan", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0xb2);
            this.label11.ForeColor = Color.White;
            this.label11.Location = new Point(0x169, 0x28f);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0xb6, 0x1d);
            this.label11.TabIndex = 0x1a;
            this.label11.Text = "قفـل کـردن نـرم افزار";
            this.label12.AutoSize = true;
            this.label12.Font = new Font("B Yekan", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0xb2);
            this.label12.ForeColor = Color.White;
            this.label12.Location = new Point(0x41, 0x28d);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x9f, 0x1d);
            this.label12.TabIndex = 0x1b;
            this.label12.Text = "خـروج از نـرم افزار";
            this.btn_exit.FlatStyle = FlatStyle.Flat;
            this.btn_exit.Image = Resources.Exit;
            this.btn_exit.Location = new Point(0x3e, 0x1f9);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new Size(0xa5, 0x91);
            this.btn_exit.TabIndex = 15;
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);
            this.btn_lock.FlatStyle = FlatStyle.Flat;
            this.btn_lock.Image = Resources.Lock;
            this.btn_lock.Location = new Point(0x170, 0x1f9);
            this.btn_lock.Name = "btn_lock";
            this.btn_lock.Size = new Size(0xa5, 0x91);
            this.btn_lock.TabIndex = 14;
            this.btn_lock.UseVisualStyleBackColor = true;
            this.btn_lock.Click += new EventHandler(this.btn_lock_Click);
            this.button11.FlatStyle = FlatStyle.Flat;
            this.button11.Image = Resources.backup;
            this.button11.Location = new Point(0x2a2, 0x1f9);
            this.button11.Name = "button11";
            this.button11.Size = new Size(0xa5, 0x91);
            this.button11.TabIndex = 13;
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new EventHandler(this.button11_Click);
            this.btn_account.FlatStyle = FlatStyle.Flat;
            this.btn_account.Image = Resources.Report_Mali;
            this.btn_account.Location = new Point(0x3d4, 0x1f9);
            this.btn_account.Name = "btn_account";
            this.btn_account.Size = new Size(0xa5, 0x91);
            this.btn_account.TabIndex = 12;
            this.btn_account.UseVisualStyleBackColor = true;
            this.btn_account.Click += new EventHandler(this.btn_account_Click);
            this.button5.FlatStyle = FlatStyle.Flat;
            this.button5.Image = Resources.report_patient;
            this.button5.Location = new Point(0x3e, 0x13b);
            this.button5.Name = "button5";
            this.button5.Size = new Size(0xa5, 0x91);
            this.button5.TabIndex = 11;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            this.button6.FlatStyle = FlatStyle.Flat;
            this.button6.Image = Resources.lab_report;
            this.button6.Location = new Point(0x170, 0x13b);
            this.button6.Name = "button6";
            this.button6.Size = new Size(0xa5, 0x91);
            this.button6.TabIndex = 10;
            this.button6.UseVisualStyleBackColor = true;
            this.btn_reception.FlatStyle = FlatStyle.Flat;
            this.btn_reception.Image = Resources.recept_bimar;
            this.btn_reception.Location = new Point(0x2a2, 0x13b);
            this.btn_reception.Name = "btn_reception";
            this.btn_reception.Size = new Size(0xa5, 0x91);
            this.btn_reception.TabIndex = 9;
            this.btn_reception.UseVisualStyleBackColor = true;
            this.btn_reception.Click += new EventHandler(this.btn_reception_Click);
            this.btn_price.FlatStyle = FlatStyle.Flat;
            this.btn_price.Image = Resources.price;
            this.btn_price.Location = new Point(0x3d4, 0x13b);
            this.btn_price.Name = "btn_price";
            this.btn_price.Size = new Size(0xa5, 0x91);
            this.btn_price.TabIndex = 8;
            this.btn_price.UseVisualStyleBackColor = true;
            this.btn_price.Click += new EventHandler(this.btn_price_Click);
            this.button4.FlatStyle = FlatStyle.Flat;
            this.button4.Image = Resources.patient;
            this.button4.Location = new Point(0x3e, 0x7c);
            this.button4.Name = "button4";
            this.button4.Size = new Size(0xa5, 0x91);
            this.button4.TabIndex = 7;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            this.btn_recepter.FlatStyle = FlatStyle.Flat;
            this.btn_recepter.Image = Resources.reception;
            this.btn_recepter.Location = new Point(0x170, 0x7c);
            this.btn_recepter.Name = "btn_recepter";
            this.btn_recepter.Size = new Size(0xa5, 0x91);
            this.btn_recepter.TabIndex = 6;
            this.btn_recepter.UseVisualStyleBackColor = true;
            this.btn_recepter.Click += new EventHandler(this.btn_recepter_Click);
            this.btn_sampler.FlatStyle = FlatStyle.Flat;
            this.btn_sampler.Image = Resources.sampler;
            this.btn_sampler.Location = new Point(0x2a2, 0x7c);
            this.btn_sampler.Name = "btn_sampler";
            this.btn_sampler.Size = new Size(0xa5, 0x91);
            this.btn_sampler.TabIndex = 5;
            this.btn_sampler.UseVisualStyleBackColor = true;
            this.btn_sampler.Click += new EventHandler(this.btn_sampler_Click);
            this.btn_doctor.FlatStyle = FlatStyle.Flat;
            this.btn_doctor.Image = Resources.doctor;
            this.btn_doctor.Location = new Point(0x3d4, 0x7c);
            this.btn_doctor.Name = "btn_doctor";
            this.btn_doctor.Size = new Size(0xa5, 0x91);
            this.btn_doctor.TabIndex = 4;
            this.btn_doctor.UseVisualStyleBackColor = true;
            this.btn_doctor.Click += new EventHandler(this.btn_doctor_Click);
            this.pictureBox1.Image = Resources.Header;
            this.pictureBox1.Location = new Point(14, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x4aa, 110);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            base.ClientSize = new Size(0x4c4, 0x2cb);
            base.Controls.Add(this.label12);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btn_exit);
            base.Controls.Add(this.btn_lock);
            base.Controls.Add(this.button11);
            base.Controls.Add(this.btn_account);
            base.Controls.Add(this.button5);
            base.Controls.Add(this.button6);
            base.Controls.Add(this.btn_reception);
            base.Controls.Add(this.btn_price);
            base.Controls.Add(this.button4);
            base.Controls.Add(this.btn_recepter);
            base.Controls.Add(this.btn_sampler);
            base.Controls.Add(this.btn_doctor);
            base.Controls.Add(this.panel3);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.statusStrip1);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "Main_Frm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Main_Frm";
            base.Load += new EventHandler(this.Main_Frm_Load);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void Main_Frm_Load(object sender, EventArgs e)
        {
        }
    }
}
