using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Reception;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the forms as a user would: types, clicks, double-clicks and answers dialogs.</summary>
static class Ui
{
    public static Control Get(Form form, string name) => form.Controls.Find(name, true)[0];

    public static void Type(Form form, string name, string text) => Get(form, name).Text = text;

    public static void Click(Form form, string name) => Rethrow(((Button)Get(form, name)).PerformClick);

    public static void ShowDialog(Form form) => Rethrow(() => form.ShowDialog());

    static Exception failure;

    /// <summary>Runs act, then throws what failed in a dialog that act showed.</summary>
    static void Rethrow(Action act)
    {
        act();
        Exception error = failure;
        failure = null;
        if (error != null) throw error;
    }

    public static DataGridView Grid(Form form) => form.Controls.OfType<DataGridView>().First();

    /// <summary>
    /// Does act on the next form of type T shown, from inside its modal loop; when act fails, the
    /// form is closed and Click or ShowDialog throws the failure.
    /// </summary>
    public static void When<T>(Action<T> act) where T : Form
    {
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
            if (form == null) return;
            timer.Dispose();
            try { act(form); }
            catch (Exception ex) { failure = ex; form.Close(); }
        };
        timer.Start();
    }

    /// <summary>Runs act and tells whether it showed a message box, which is then closed.</summary>
    public static bool Message(Action act)
    {
        bool shown = false;
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box == null) return;
            shown = true;
            box.Close();
        };
        timer.Start();
        act();
        timer.Dispose();
        return shown;
    }

    /// <summary>Double-clicks the picker's row whose second column is sh.</summary>
    public static void Pick(Form picker, string sh)
    {
        DataGridView grid = Grid(picker);
        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].Value.ToString() == sh).Cells[1];
        typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
    }

    public static DataTable Sql(string sql, params object[] values)
    {
        ConnectDb dbs = new ConnectDb();
        dbs.connect();
        DataTable table = dbs.select(sql, values);
        dbs.disconnect();
        return table;
    }
}
