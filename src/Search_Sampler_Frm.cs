/*
 * Lets the user pick a sampler from the Sampler table and returns its identifier and full name.
 * Loading the form calls refresh, which binds every row, hides five columns and labels the rest by
 * position. Typing then refills that same bound table with the rows whose sh_doctor or lname
 * contains the text, so the search needs refresh to have run first. A double-click writes the
 * current row's values into sh_sampler and name and closes the form. Both fields stay null if the
 * form closes any other way.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Reception
{
    public class Search_Sampler_Frm : Form
    {
        public Search_Sampler_Frm()
        {
            InitializeComponent();
        }

        ConnectDb dbs = new ConnectDb();
        public string sh_sampler, name;
        public void refresh()
        {
            dbs.connect();
            Gridview_Sampler.DataSource = dbs.select("Select * From Sampler");
            dbs.disconnect();

            // Only columns 0 to 3 and 7 stay visible, so the order that Select * returns from
            // Sampler must match these indices.
            Gridview_Sampler.Columns[4].Visible = false;
            Gridview_Sampler.Columns[5].Visible = false;
            Gridview_Sampler.Columns[6].Visible = false;
            Gridview_Sampler.Columns[8].Visible = false;
            Gridview_Sampler.Columns[9].Visible = false;

            Gridview_Sampler.Columns[0].HeaderText = "ردیف";
            Gridview_Sampler.Columns[1].HeaderText = "شناسه نظام پزشکی";
            Gridview_Sampler.Columns[2].HeaderText = "نام";
            Gridview_Sampler.Columns[3].HeaderText = "نام خانوادگی";
            Gridview_Sampler.Columns[7].HeaderText = "تخصص";

            Gridview_Sampler.Columns[0].Width = 40;
            Gridview_Sampler.Columns[1].Width = 75;
            Gridview_Sampler.Columns[2].Width = 75;
            Gridview_Sampler.Columns[3].Width = 90;
            Gridview_Sampler.Columns[7].Width = 180;

        }
        private void txt_search_TextChanged(object sender, EventArgs e)
        {
            // The text is escaped once and reused in both LIKE tests, so a quote in it cannot end
            // either literal.
            string search = txt_search.Text.Replace("'", "''");
            dbs.connect();
            // The found rows replace those of the bound table, so the grid keeps the columns as
            // refresh set them; a new data source would make them anew.
            DataTable table = (DataTable)Gridview_Sampler.DataSource;
            table.Clear();
            table.Merge(dbs.select("Select * From Sampler Where sh_doctor Like N'%" + search + "%'" + " "+"or lname Like N'%"+ search + "%'"));
            dbs.disconnect();
        }
        private void Search_Sampler_Frm_Load(object sender, EventArgs e)
        {
            refresh();
        }

        private void Gridview_Sampler_DoubleClick(object sender, EventArgs e)
        {
            if (Gridview_Sampler.CurrentRow == null) return;
            sh_sampler = Gridview_Sampler[1, Gridview_Sampler.CurrentRow.Index].Value.ToString();
            // Columns 2 and 3 are joined with a space, so a first name X and a last name Y give "X
            // Y".
            name = Gridview_Sampler[2, Gridview_Sampler.CurrentRow.Index].Value.ToString() + " " + Gridview_Sampler[3, Gridview_Sampler.CurrentRow.Index].Value.ToString();
            Close();
        }

        private IContainer components = null;
        private Panel panel1;
        private Label label1;
        private PictureBox pictureBox1;
        private DataGridView Gridview_Sampler;
        private PictureBox pictureBox2;
        private TextBox txt_search;

        /// <summary>
        /// Releases designer-owned components only on an explicit dispose, then lets the form
        /// dispose its controls.
        /// </summary>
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
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.Gridview_Sampler = new DataGridView();
            this.pictureBox2 = new PictureBox();
            this.txt_search = new TextBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.Gridview_Sampler)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Black;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(474, 51);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Reception.Properties.Resources.search_head;
            this.pictureBox1.Location = new Point(4, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(56, 44);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("B Nazanin", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.label1.ForeColor = Color.Yellow;
            this.label1.Location = new Point(275, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(193, 38);
            this.label1.TabIndex = 1;
            this.label1.Text = "جستـجو نـمونه بردار";
            // 
            // Gridview_Sampler
            // 
            this.Gridview_Sampler.AllowUserToAddRows = false;
            this.Gridview_Sampler.AllowUserToDeleteRows = false;
            this.Gridview_Sampler.AllowUserToResizeColumns = false;
            this.Gridview_Sampler.AllowUserToResizeRows = false;
            this.Gridview_Sampler.BackgroundColor = Color.FromArgb(224, 224, 224);
            this.Gridview_Sampler.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Gridview_Sampler.Location = new Point(4, 98);
            this.Gridview_Sampler.Name = "Gridview_Sampler";
            this.Gridview_Sampler.RightToLeft = RightToLeft.Yes;
            this.Gridview_Sampler.Size = new Size(470, 241);
            this.Gridview_Sampler.TabIndex = 23;
            this.Gridview_Sampler.DoubleClick += new EventHandler(this.Gridview_Sampler_DoubleClick);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Reception.Properties.Resources.search;
            this.pictureBox2.Location = new Point(442, 65);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(28, 25);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 89;
            this.pictureBox2.TabStop = false;
            // 
            // txt_search
            // 
            this.txt_search.BackColor = Color.Khaki;
            this.txt_search.Location = new Point(4, 68);
            this.txt_search.Name = "txt_search";
            this.txt_search.RightToLeft = RightToLeft.Yes;
            this.txt_search.Size = new Size(430, 21);
            this.txt_search.TabIndex = 88;
            this.txt_search.TextChanged += new EventHandler(this.txt_search_TextChanged);
            // 
            // Search_Sampler_Frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(474, 343);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.txt_search);
            this.Controls.Add(this.Gridview_Sampler);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Search_Sampler_Frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "جستجو نـمونه بردار";
            this.Load += new EventHandler(this.Search_Sampler_Frm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.Gridview_Sampler)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
