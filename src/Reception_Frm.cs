/*
 * Builds one patient reception from three modal pickers and saves it as a single Reception row.
 * The patient and sampler pickers fill read-only boxes, and each picked test adds a grid row and
 * adds its price to a running total. Save joins the test names with an Arabic comma and inserts
 * them with the boxes, the total and today's date. It then clears every box, the grid and the
 * total for the next patient.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Reception
{
    /// <summary>
    /// Patient reception: the patient, the sampling doctor and the tests are chosen with the three
    /// pickers, and save writes one Reception row with the tests' names and their total.
    /// </summary>
    public class Reception_Frm : Form
    {
        public Reception_Frm()
        {
            InitializeComponent();
        }

        ConnectDb dbs = new ConnectDb();
        /// <summary>
        /// Running sum of the picked prices. It stays in step with the grid because rows cannot be
        /// deleted, and it is reset together with the grid after a save.
        /// </summary>
        int total;

        private void btn_patient_Click(object sender, EventArgs e)
        {
            Search_Patient_Frm frm = new Search_Patient_Frm();
            frm.ShowDialog();
            // When the picker leaves sh_bimar null, nothing is copied and the boxes keep their
            // earlier values.
            if (frm.sh_bimar == null) return;
            txt_sh_bimar.Text = frm.sh_bimar;
            txt_name.Text = frm.name;
            txt_bime.Text = frm.bime;
            txt_bimari.Text = frm.bimari;
        }

        private void btn_sampler_Click(object sender, EventArgs e)
        {
            Search_Sampler_Frm frm = new Search_Sampler_Frm();
            frm.ShowDialog();
            if (frm.sh_sampler == null) return;
            txt_sh_sampler.Text = frm.sh_sampler;
            txt_sampler.Text = frm.name;
        }

        private void btn_price_Click(object sender, EventArgs e)
        {
            Search_Price_Frm frm = new Search_Price_Frm();
            frm.ShowDialog();
            if (frm.price == null) return;
            Gridview_Tests.Rows.Add(frm.name, frm.price);
            // The price text is parsed as an int. For example, tests priced 150000 and 80000 give
            // a total of 230000, which is shown in txt_total.
            total += int.Parse(frm.price);
            txt_total.Text = total.ToString();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // Only the patient and at least one test are required. The sampler may stay blank and
            // is then saved as empty text.
            if (txt_sh_bimar.Text == "" || Gridview_Tests.Rows.Count == 0)
            {
                MessageBox.Show("بیمار و دست کم یک آزمایش را انتخاب کنید");
                return;
            }
            // Cell 0 holds each test's name. Prices are not stored per test, only their sum in
            // total.
            string tests = string.Join("، ", Gridview_Tests.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value));
            dbs.connect();
            dbs.execute("Insert Into Reception (sh_bimar, name, bime, bimari, sh_sampler, sampler, tests, price, date) Values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                txt_sh_bimar.Text, txt_name.Text, txt_bime.Text, txt_bimari.Text, txt_sh_sampler.Text, txt_sampler.Text, tests, total, DateTime.Today);
            dbs.disconnect();
            // Only text boxes placed directly on the form are cleared. That covers all seven here,
            // since the header panel holds only a label.
            foreach (TextBox txt in Controls.OfType<TextBox>()) txt.Clear();
            Gridview_Tests.Rows.Clear();
            total = 0;
        }

        private IContainer components = null;
        private Panel panel1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private TextBox txt_sh_bimar;
        private TextBox txt_name;
        private TextBox txt_bime;
        private TextBox txt_bimari;
        private TextBox txt_sh_sampler;
        private TextBox txt_sampler;
        private TextBox txt_total;
        private Button btn_patient;
        private Button btn_sampler;
        private Button btn_price;
        private Button btn_save;
        private DataGridView Gridview_Tests;
        private DataGridViewTextBoxColumn col_name;
        private DataGridViewTextBoxColumn col_price;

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
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.txt_sh_bimar = new TextBox();
            this.txt_name = new TextBox();
            this.txt_bime = new TextBox();
            this.txt_bimari = new TextBox();
            this.txt_sh_sampler = new TextBox();
            this.txt_sampler = new TextBox();
            this.txt_total = new TextBox();
            this.btn_patient = new Button();
            this.btn_sampler = new Button();
            this.btn_price = new Button();
            this.btn_save = new Button();
            this.Gridview_Tests = new DataGridView();
            this.col_name = new DataGridViewTextBoxColumn();
            this.col_price = new DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.Gridview_Tests)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Black;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(600, 51);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("B Nazanin", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.label1.ForeColor = Color.Yellow;
            this.label1.Location = new Point(400, 5);
            this.label1.Name = "label1";
            this.label1.Text = "فـرم پـذیرش بیـمار";
            // 
            // label2 .. label8
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(505, 73);
            this.label2.Text = "شناسه بیمار :";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(320, 73);
            this.label3.Text = "نام بیمار :";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(505, 103);
            this.label4.Text = "نوع بیمه :";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(320, 103);
            this.label5.Text = "نوع بیماری :";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(505, 143);
            this.label6.Text = "شناسه نمونه بردار :";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(320, 143);
            this.label7.Text = "نمونه بردار :";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(505, 398);
            this.label8.Text = "جمع کل :";
            // 
            // txt_sh_bimar .. txt_total
            // 
            this.txt_sh_bimar.Location = new Point(400, 70);
            this.txt_sh_bimar.Name = "txt_sh_bimar";
            this.txt_sh_bimar.ReadOnly = true;
            this.txt_sh_bimar.Size = new Size(100, 21);
            this.txt_name.Location = new Point(130, 70);
            this.txt_name.Name = "txt_name";
            this.txt_name.ReadOnly = true;
            this.txt_name.Size = new Size(180, 21);
            this.txt_bime.Location = new Point(400, 100);
            this.txt_bime.Name = "txt_bime";
            this.txt_bime.ReadOnly = true;
            this.txt_bime.Size = new Size(100, 21);
            this.txt_bimari.Location = new Point(130, 100);
            this.txt_bimari.Name = "txt_bimari";
            this.txt_bimari.ReadOnly = true;
            this.txt_bimari.Size = new Size(180, 21);
            this.txt_sh_sampler.Location = new Point(400, 140);
            this.txt_sh_sampler.Name = "txt_sh_sampler";
            this.txt_sh_sampler.ReadOnly = true;
            this.txt_sh_sampler.Size = new Size(100, 21);
            this.txt_sampler.Location = new Point(130, 140);
            this.txt_sampler.Name = "txt_sampler";
            this.txt_sampler.ReadOnly = true;
            this.txt_sampler.Size = new Size(180, 21);
            this.txt_total.Location = new Point(400, 395);
            this.txt_total.Name = "txt_total";
            this.txt_total.ReadOnly = true;
            this.txt_total.Size = new Size(100, 21);
            // 
            // btn_patient
            // 
            this.btn_patient.Location = new Point(10, 68);
            this.btn_patient.Name = "btn_patient";
            this.btn_patient.Size = new Size(110, 25);
            this.btn_patient.TabIndex = 1;
            this.btn_patient.Text = "انتخاب بیمار";
            this.btn_patient.Click += new EventHandler(this.btn_patient_Click);
            // 
            // btn_sampler
            // 
            this.btn_sampler.Location = new Point(10, 138);
            this.btn_sampler.Name = "btn_sampler";
            this.btn_sampler.Size = new Size(110, 25);
            this.btn_sampler.TabIndex = 2;
            this.btn_sampler.Text = "انتخاب نمونه بردار";
            this.btn_sampler.Click += new EventHandler(this.btn_sampler_Click);
            // 
            // btn_price
            // 
            this.btn_price.Location = new Point(10, 178);
            this.btn_price.Name = "btn_price";
            this.btn_price.Size = new Size(110, 25);
            this.btn_price.TabIndex = 3;
            this.btn_price.Text = "افزودن آزمایش";
            this.btn_price.Click += new EventHandler(this.btn_price_Click);
            // 
            // btn_save
            // 
            this.btn_save.Location = new Point(10, 393);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new Size(110, 25);
            this.btn_save.TabIndex = 4;
            this.btn_save.Text = "ثبت پذیرش";
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            // 
            // Gridview_Tests
            // 
            this.Gridview_Tests.AllowUserToAddRows = false;
            this.Gridview_Tests.AllowUserToDeleteRows = false;
            this.Gridview_Tests.BackgroundColor = Color.FromArgb(224, 224, 224);
            this.Gridview_Tests.Columns.AddRange(new DataGridViewColumn[] { this.col_name, this.col_price });
            this.Gridview_Tests.Location = new Point(10, 213);
            this.Gridview_Tests.Name = "Gridview_Tests";
            this.Gridview_Tests.ReadOnly = true;
            this.Gridview_Tests.RightToLeft = RightToLeft.Yes;
            this.Gridview_Tests.Size = new Size(580, 170);
            this.Gridview_Tests.TabIndex = 5;
            this.col_name.HeaderText = "نام آزمایش";
            this.col_name.Width = 400;
            this.col_price.HeaderText = "قیمت";
            this.col_price.Width = 120;
            // 
            // Reception_Frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(600, 430);
            this.Controls.AddRange(new Control[] { this.Gridview_Tests, this.btn_save, this.btn_price, this.btn_sampler, this.btn_patient,
                this.txt_total, this.txt_sampler, this.txt_sh_sampler, this.txt_bimari, this.txt_bime, this.txt_name, this.txt_sh_bimar,
                this.label8, this.label7, this.label6, this.label5, this.label4, this.label3, this.label2, this.panel1 });
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Reception_Frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "فرم پذیرش بیمار";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.Gridview_Tests)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
