/*
 * Lets the user pick a patient from the Patient table. On load the grid is filled, and its columns
 * are hidden, renamed and sized by position. Each keystroke in the search box refills the same
 * bound table with the matching rows. A double-click copies cells of the current row into the
 * public fields and closes the form. Every query goes through the one ConnectDb instance,
 * bracketed by connect and disconnect.
 */
namespace Reception
{
    using Reception.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class Search_Patient_Frm : Form
    {
        private IContainer components = null;
        private ConnectDb dbs = new ConnectDb();
        private DataGridView Gridview_Patient;
        private Label label1;
        private Panel panel1;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        /// <summary>
        /// Set only by the double-click handler, so they stay null when the form closes without a
        /// row being picked.
        /// </summary>
        public string sh_bimar;
        public string name;
        public string bimari;
        public string bime;
        private TextBox txt_search;

        public Search_Patient_Frm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Cells are read by column index, so this depends on the column order of Select * From
        /// Patient. Index 1 goes to sh_bimar, indexes 2 and 3 are joined with a space into name, 10
        /// goes to bime and 11 to bimari. The null check covers an empty grid, where no row is
        /// current.
        /// </summary>
        private void Gridview_Patient_DoubleClick(object sender, EventArgs e)
        {
            if (this.Gridview_Patient.CurrentRow == null)
            {
                return;
            }
            this.sh_bimar = this.Gridview_Patient[1, this.Gridview_Patient.CurrentRow.Index].Value.ToString();
            this.name = this.Gridview_Patient[2, this.Gridview_Patient.CurrentRow.Index].Value.ToString() + " " + this.Gridview_Patient[3, this.Gridview_Patient.CurrentRow.Index].Value.ToString();
            this.bimari = this.Gridview_Patient[11, this.Gridview_Patient.CurrentRow.Index].Value.ToString();
            this.bime = this.Gridview_Patient[10, this.Gridview_Patient.CurrentRow.Index].Value.ToString();
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.Gridview_Patient = new DataGridView();
            this.pictureBox2 = new PictureBox();
            this.txt_search = new TextBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            ((ISupportInitialize) this.Gridview_Patient).BeginInit();
            ((ISupportInitialize) this.pictureBox2).BeginInit();
            base.SuspendLayout();
            this.panel1.BackColor = Color.Black;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x1da, 0x33);
            this.panel1.TabIndex = 0;
            this.pictureBox1.Image = Resources.search_head;
            this.pictureBox1.Location = new Point(4, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x38, 0x2c);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("B Nazanin", 18f, FontStyle.Bold, GraphicsUnit.Point, 0xb2);
            this.label1.ForeColor = Color.Yellow;
            this.label1.Location = new Point(0x142, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x92, 0x26);
            this.label1.TabIndex = 1;
            this.label1.Text = "جستـجو بیـمار";
            this.Gridview_Patient.AllowUserToAddRows = false;
            this.Gridview_Patient.AllowUserToDeleteRows = false;
            this.Gridview_Patient.AllowUserToResizeColumns = false;
            this.Gridview_Patient.AllowUserToResizeRows = false;
            this.Gridview_Patient.BackgroundColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.Gridview_Patient.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Gridview_Patient.Location = new Point(4, 0x62);
            this.Gridview_Patient.Name = "Gridview_Patient";
            this.Gridview_Patient.RightToLeft = RightToLeft.Yes;
            this.Gridview_Patient.Size = new Size(0x1d6, 0xf1);
            this.Gridview_Patient.TabIndex = 0x17;
            this.Gridview_Patient.DoubleClick += new EventHandler(this.Gridview_Patient_DoubleClick);
            this.pictureBox2.Image = Resources.search;
            this.pictureBox2.Location = new Point(0x1ba, 0x41);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(0x1c, 0x19);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 0x59;
            this.pictureBox2.TabStop = false;
            this.txt_search.BackColor = Color.Khaki;
            this.txt_search.Location = new Point(4, 0x44);
            this.txt_search.Name = "txt_search";
            this.txt_search.RightToLeft = RightToLeft.Yes;
            this.txt_search.Size = new Size(430, 0x15);
            this.txt_search.TabIndex = 0x58;
            this.txt_search.TextChanged += new EventHandler(this.txt_search_TextChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x1da, 0x157);
            base.Controls.Add(this.pictureBox2);
            base.Controls.Add(this.txt_search);
            base.Controls.Add(this.Gridview_Patient);
            base.Controls.Add(this.panel1);
            base.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.Name = "Search_Patient_Frm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "جستجو بـیمار";
            base.Load += new EventHandler(this.Search_Patient_Frm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            ((ISupportInitialize) this.Gridview_Patient).EndInit();
            ((ISupportInitialize) this.pictureBox2).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Binds the grid to a fresh result, then shapes its columns by index. Columns 4 to 9 are
        /// hidden, and columns 0 to 3, 10 and 11 get headers and widths. The Patient table needs at
        /// least 12 columns, or the indexing throws. This must run before any search, which reuses
        /// the table bound here.
        /// </summary>
        public void refresh()
        {
            this.dbs.connect();
            this.Gridview_Patient.DataSource = this.dbs.select("Select * From Patient");
            this.dbs.disconnect();
            this.Gridview_Patient.Columns[4].Visible = false;
            this.Gridview_Patient.Columns[5].Visible = false;
            this.Gridview_Patient.Columns[6].Visible = false;
            this.Gridview_Patient.Columns[7].Visible = false;
            this.Gridview_Patient.Columns[8].Visible = false;
            this.Gridview_Patient.Columns[9].Visible = false;
            this.Gridview_Patient.Columns[0].HeaderText = "ردیف";
            this.Gridview_Patient.Columns[1].HeaderText = "شناسه بیمار";
            this.Gridview_Patient.Columns[2].HeaderText = "نام";
            this.Gridview_Patient.Columns[3].HeaderText = "نام خانوادگی";
            this.Gridview_Patient.Columns[10].HeaderText = "نوع بیمه";
            this.Gridview_Patient.Columns[11].HeaderText = "نوع بیماری";
            this.Gridview_Patient.Columns[0].Width = 40;
            this.Gridview_Patient.Columns[1].Width = 0x4b;
            this.Gridview_Patient.Columns[2].Width = 0x4b;
            this.Gridview_Patient.Columns[3].Width = 90;
            this.Gridview_Patient.Columns[10].Width = 110;
            this.Gridview_Patient.Columns[11].Width = 150;
        }

        private void Search_Patient_Frm_Load(object sender, EventArgs e)
        {
            this.refresh();
        }

        private void txt_search_TextChanged(object sender, EventArgs e)
        {
            // Doubling each single quote keeps the text inside the N'...' literals: O'Neil becomes
            // O''Neil.
            string text = this.txt_search.Text.Replace("'", "''");
            this.dbs.connect();
            // Filters on every keystroke by substring in the id, last name or disease. An empty
            // box matches all rows with a value in any of those columns.
            // The found rows replace those of the bound table, so the grid keeps the columns as
            // refresh set them; a new data source would make them anew.
            DataTable table = (DataTable) this.Gridview_Patient.DataSource;
            // Clear drops the previous matches before the new rows are merged in, so the grid
            // shows only the latest search. The cast above holds only if refresh bound a
            // DataTable.
            table.Clear();
            table.Merge(this.dbs.select("Select * From Patient Where sh_bimar Like N'%" + text + "%' or lname Like N'%" + text + "%' or bimari Like N'%" + text + "%'"));
            this.dbs.disconnect();
        }
    }
}
