/*
 * Lets the user pick a tariff from the Price table and hands its name and price back to the
 * caller. Loading the form calls refresh, which binds every row to the grid and labels the
 * columns. Each edit of the search box then refills that same bound table, so the search depends
 * on refresh having run first. A double-click stores the current row's name and price in the
 * public fields and closes the form, and the caller reads them afterwards. Both fields stay null
 * if the form is closed any other way.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Reception
{
    public class Search_Price_Frm : Form
    {
        public Search_Price_Frm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A single connection helper is opened and closed around each query.
        /// </summary>
        ConnectDb dbs = new ConnectDb();
        public string price, name;
        public void refresh()
        {
             dbs.connect();
            Gridview_Price.DataSource = dbs.select("Select * From Price");
            dbs.disconnect();


            // Columns are addressed by position, so these labels rely on the column order that
            // Select * returns from Price.
            Gridview_Price.Columns[0].HeaderText = "ردیف";
            Gridview_Price.Columns[1].HeaderText = "شناسه تعرفه";
            Gridview_Price.Columns[2].HeaderText = "نام تعرفه";
            Gridview_Price.Columns[3].HeaderText = "قیمت تعرفه";


            Gridview_Price.Columns[0].Width = 60;
            Gridview_Price.Columns[1].Width = 92;
            Gridview_Price.Columns[2].Width = 350;
            Gridview_Price.Columns[3].Width = 100;
        }

        private void txt_search_TextChanged(object sender, EventArgs e)
        {
            dbs.connect();
            // Only name is searched. Quotes are doubled so they stay inside the literal, and empty
            // text lists every row.
            // The found rows replace those of the bound table, so the grid keeps the columns as
            // refresh set them; a new data source would make them anew.
            DataTable table = (DataTable)Gridview_Price.DataSource;
            table.Clear();
            table.Merge(dbs.select("Select * From Price Where name Like N'%" + txt_search.Text.Replace("'", "''") + "%'"));
            dbs.disconnect();
        }
        private void Search_Price_Frm_Load(object sender, EventArgs e)
        {
            refresh();
        }

        private void Gridview_Price_DoubleClick(object sender, EventArgs e)
        {
            if (Gridview_Price.CurrentRow == null) return;
            // Columns 3 and 2 hold the price and the name, as labelled in refresh.
            price = Gridview_Price[3, Gridview_Price.CurrentRow.Index].Value.ToString();
            name = Gridview_Price[2, Gridview_Price.CurrentRow.Index].Value.ToString();
            Close();
        }

        private IContainer components = null;
        private Panel panel1;
        private Label label1;
        private PictureBox pictureBox1;
        private DataGridView Gridview_Price;
        private PictureBox pictureBox2;
        private TextBox txt_search;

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
            this.Gridview_Price = new DataGridView();
            this.pictureBox2 = new PictureBox();
            this.txt_search = new TextBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.Gridview_Price)).BeginInit();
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
            this.label1.Location = new Point(294, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(174, 38);
            this.label1.TabIndex = 1;
            this.label1.Text = "جستـجو تـعرفه ها";
            // 
            // Gridview_Price
            // 
            this.Gridview_Price.AllowUserToAddRows = false;
            this.Gridview_Price.AllowUserToDeleteRows = false;
            this.Gridview_Price.AllowUserToResizeColumns = false;
            this.Gridview_Price.AllowUserToResizeRows = false;
            this.Gridview_Price.BackgroundColor = Color.FromArgb(224, 224, 224);
            this.Gridview_Price.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Gridview_Price.Location = new Point(4, 98);
            this.Gridview_Price.Name = "Gridview_Price";
            this.Gridview_Price.RightToLeft = RightToLeft.Yes;
            this.Gridview_Price.Size = new Size(470, 255);
            this.Gridview_Price.TabIndex = 23;
            this.Gridview_Price.DoubleClick += new EventHandler(this.Gridview_Price_DoubleClick);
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
            // Search_Price_Frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(474, 357);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.txt_search);
            this.Controls.Add(this.Gridview_Price);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Search_Price_Frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "جستجو تـعرفه ها";
            this.Load += new EventHandler(this.Search_Price_Frm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.Gridview_Price)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
