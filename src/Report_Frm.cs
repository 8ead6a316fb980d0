using System;
using System.Data;

namespace Reception
{
    /// <summary>A report: an information screen that only shows its table.</summary>
    public class Report_Frm : Info_Frm
    {
        public Report_Frm(string title, string sql, string[] headers) : base(title, sql, headers)
        {
            Gridview_Info.ReadOnly = true;
            btn_new.Visible = false;
            Gridview_Info.AllowUserToDeleteRows = false;
            btn_save.Visible = false;
        }
    }

    /// <summary>Patients report: every patient, read-only, and their number.</summary>
    public class BimarReport_Frm : Report_Frm
    {
        public BimarReport_Frm() : base("فرم گزارش اطلاعات بیماران", "Select * From Patient", patient_headers) { }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lbl_total.Text = "تعداد بیماران : " + Gridview_Info.Rows.Count;
        }
    }

    /// <summary>Financial report: the receptions saved by Reception_Frm and the sum of their amounts.</summary>
    public class AccountReport_Frm : Report_Frm
    {
        public AccountReport_Frm() : base("فرم گزارش مالی آزمایشگاه", "Select date, name, sampler, tests, price From Reception", new[] { "تاریخ", "بیمار", "پزشک نمونه بردار", "آزمایش ها", "مبلغ" }) { }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Gridview_Info.Columns[0].DefaultCellStyle.Format = "yyyy/MM/dd";
            lbl_total.Text = "جمع کل : " + (Gridview_Info.Rows.Count == 0 ? 0 : ((DataTable)Gridview_Info.DataSource).Compute("Sum(price)", "")) + " ریال";
        }
    }
}
