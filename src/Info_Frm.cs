/*
 * Shows every row returned by a fixed SELECT in an editable grid and writes the user's inserts,
 * edits and deletes back through ConnectDb.update with that same SELECT. refresh reloads the
 * table, then renames the columns by position from the headers array, so each subclass passes a
 * title, a query and a header list in matching column order. New rows are appended to the bound
 * DataTable directly. Save commits any pending cell edit first, then updates and reloads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Reception
{
    /// <summary>
    /// Information screen over one table: the user adds, changes and deletes rows in the grid and
    /// saves them. Doctor_Frm, Sampler_Frm, Recepter_Frm, Patient_Frm and Price_Frm differ only in
    /// title, table and headers; the reports show a table read-only.
    /// </summary>
    public class Info_Frm : Form
    {
        /// <summary>
        /// doctor_headers serves both Doctor_Frm and Sampler_Frm, so those two tables need the same
        /// column layout.
        /// </summary>
        public static readonly string[] doctor_headers = { "ردیف", "شناسه نظام پزشکی", "نام", "نام خانوادگی", "تلفن", "موبایل", "آدرس", "تخصص", "ایمیل", "توضیحات" };
        public static readonly string[] patient_headers = { "ردیف", "شناسه بیمار", "نام", "نام خانوادگی", "نام پدر", "کد ملی", "سن", "جنسیت", "تلفن", "آدرس", "نوع بیمه", "نوع بیماری" };

        public Info_Frm(string title, string sql, string[] headers)
        {
            InitializeComponent();
            label1.Text = Text = title;
            this.sql = sql;
            this.headers = headers;
        }

        ConnectDb dbs = new ConnectDb();
        string sql;
        string[] headers;

        public void refresh()
        {
            dbs.connect();
            Gridview_Info.DataSource = dbs.select(sql);
            dbs.disconnect();
            // Headers are applied by index. The array must not be longer than the query's column
            // count, or Columns[i] throws, and any extra columns keep their database names. For
            // example, Price_Frm's four headers cover columns 0 to 3.
            for (int i = 0; i < headers.Length; i++) Gridview_Info.Columns[i].HeaderText = headers[i];
            // Column 0 is made read-only again after each rebinding, because replacing the
            // DataSource gives the grid a fresh set of columns.
            Gridview_Info.Columns[0].ReadOnly = true;
        }

        private void Info_Frm_Load(object sender, EventArgs e)
        {
            refresh();
        }

        /// <summary>
        /// Adds the new row that the user fills in the grid. The grid's own last line for new rows
        /// is off: under Mono, leaving it when a table is bound throws.
        /// </summary>
        private void btn_new_Click(object sender, EventArgs e)
        {
            DataTable table = (DataTable)Gridview_Info.DataSource;
            table.Rows.Add(table.NewRow());
            // Rows.Count - 1 is the row just added, since the grid has no user-added row of its
            // own. Editing starts in column 1 because column 0 is read-only.
            Gridview_Info.CurrentCell = Gridview_Info.Rows[Gridview_Info.Rows.Count - 1].Cells[1];
            Gridview_Info.BeginEdit(true);
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // Both the grid's cell edit and the binding manager's current-row edit are committed
            // here. Without them, the last typed value could still be pending and miss the
            // DataTable passed to update.
            Gridview_Info.EndEdit();
            BindingContext[Gridview_Info.DataSource].EndCurrentEdit();
            try
            {
                dbs.connect();
                dbs.update(sql, (DataTable)Gridview_Info.DataSource);
                // Reloading only after a successful save makes the grid show what the database now
                // holds. refresh opens and closes the connection itself.
                refresh();
            }
            catch (Exception ex)
            {
                // The rows stay in the grid as typed, so the user can correct them.
                MessageBox.Show("ذخیره نشد: " + ex.Message);
            }
            finally
            {
                dbs.disconnect();
            }
        }

        private IContainer components = null;
        private Panel panel1;
        private Label label1;
        /// <summary>
        /// These controls are protected so that derived forms can reach the grid, the buttons and
        /// the total label.
        /// </summary>
        protected DataGridView Gridview_Info;
        protected Button btn_new;
        protected Button btn_save;
        protected Label lbl_total;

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
            this.Gridview_Info = new DataGridView();
            this.btn_new = new Button();
            this.btn_save = new Button();
            this.lbl_total = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.Gridview_Info)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Black;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(900, 51);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("B Nazanin", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.label1.ForeColor = Color.Yellow;
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Gridview_Info
            // 
            this.Gridview_Info.AllowUserToAddRows = false;
            this.Gridview_Info.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Gridview_Info.BackgroundColor = Color.FromArgb(224, 224, 224);
            this.Gridview_Info.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Gridview_Info.Location = new Point(4, 57);
            this.Gridview_Info.Name = "Gridview_Info";
            this.Gridview_Info.RightToLeft = RightToLeft.Yes;
            this.Gridview_Info.Size = new Size(892, 400);
            this.Gridview_Info.TabIndex = 2;
            // 
            // btn_new
            // 
            this.btn_new.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btn_new.Location = new Point(110, 463);
            this.btn_new.Name = "btn_new";
            this.btn_new.Size = new Size(100, 28);
            this.btn_new.TabIndex = 5;
            this.btn_new.Text = "ردیف جدید";
            this.btn_new.UseVisualStyleBackColor = true;
            this.btn_new.Click += new EventHandler(this.btn_new_Click);
            // 
            // btn_save
            // 
            this.btn_save.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btn_save.Location = new Point(4, 463);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new Size(100, 28);
            this.btn_save.TabIndex = 3;
            this.btn_save.Text = "ذخیره";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            // 
            // lbl_total
            // 
            this.lbl_total.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lbl_total.AutoSize = true;
            this.lbl_total.Location = new Point(700, 470);
            this.lbl_total.Name = "lbl_total";
            this.lbl_total.RightToLeft = RightToLeft.Yes;
            this.lbl_total.TabIndex = 4;
            // 
            // Info_Frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(900, 497);
            this.Controls.Add(this.lbl_total);
            this.Controls.Add(this.btn_new);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.Gridview_Info);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.Name = "Info_Frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.Info_Frm_Load);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.Gridview_Info)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public class Doctor_Frm : Info_Frm
    {
        public Doctor_Frm() : base("فرم اطلاعات پزشکان", "Select * From Doctor", doctor_headers) { }
    }

    public class Sampler_Frm : Info_Frm
    {
        public Sampler_Frm() : base("فرم پزشک نمونه بردار", "Select * From Sampler", doctor_headers) { }
    }

    public class Recepter_Frm : Info_Frm
    {
        public Recepter_Frm() : base("فرم پذیرش کننده", "Select * From Recepter", new[] { "ردیف", "شناسه پذیرش کننده", "نام", "نام خانوادگی", "تلفن", "نام کاربری", "رمز عبور" }) { }
    }

    public class Patient_Frm : Info_Frm
    {
        public Patient_Frm() : base("فرم اطلاعات بیمار", "Select * From Patient", patient_headers) { }
    }

    public class Price_Frm : Info_Frm
    {
        public Price_Frm() : base("فرم تعرفه های آزمایشگاه", "Select * From Price", new[] { "ردیف", "شناسه تعرفه", "نام تعرفه", "قیمت تعرفه" }) { }
    }
}
