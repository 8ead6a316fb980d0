/*
 * These tests drive the reception forms end to end through the Ui helper against a shared
 * database. Each test seeds rows with Ui.Sql, opens a form, types and clicks, then checks grids,
 * labels and the stored rows. A modal picker or login is answered by registering an action with
 * Ui.When before the click or ShowDialog that opens it, because that call blocks until the form
 * closes. Message boxes are detected and closed by wrapping the action in Ui.Message, whose result
 * tells whether the form complained.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Reception;
using Xunit;

public class ReceptionTests
{
    /// <summary>
    /// Returns whether pressing login showed a message box; the tests read true as a refused login
    /// and false as a login that went through.
    /// </summary>
    static bool LogIn(Login_Frm login, string username, string password)
    {
        Ui.Type(login, "txt_username", username);
        Ui.Type(login, "txt_password", password);
        return Ui.Message(() => Ui.Click(login, "btn_login"));
    }

    /// <summary>
    /// SingleOrDefault gives null when no menu is open and throws when two are, so each test must
    /// close every menu it opens.
    /// </summary>
    static Main_Frm Menu() => Application.OpenForms.OfType<Main_Frm>().SingleOrDefault();

    [Fact]
    public void Login_RefusesWrongAccount_OpensMenuForRightOne()
    {
        Login_Frm login = new Login_Frm();
        login.Show();
        // A wrong password shows a message, keeps the login visible and opens no menu.
        Assert.True(LogIn(login, "admin", "wrong"));
        Assert.True(login.Visible);
        Assert.Null(Menu());

        Assert.False(LogIn(login, "admin", "admin"));
        Assert.False(login.Visible);
        Assert.True(Menu().Visible);
        // Both forms are closed so Menu() in later tests does not find leftovers.
        Menu().Close();
        login.Close();
    }

    [Fact]
    public void Lock_HidesMenu_GoodLoginBringsSameMenuBack()
    {
        Main_Frm menu = new Main_Frm();
        menu.Show();
        bool hidden = false;
        // The action runs while the lock click is still in progress, so it records whether the
        // menu was hidden at the moment the login appeared, then logs in again.
        Ui.When<Login_Frm>(login => { hidden = !menu.Visible; LogIn(login, "admin", "admin"); });
        Ui.Click(menu, "btn_lock");
        Assert.True(hidden);
        Assert.True(menu.Visible);
        // Same checks that the existing menu instance comes back rather than a new one.
        Assert.Same(menu, Menu());
        menu.Close();
    }

    [Fact]
    public void PatientPicker_ListsFiltersWithQuoteAndPicks()
    {
        Ui.Sql("Insert Into Patient (sh_bimar, name, lname, bime, bimari) Values ('P1', N'علی', N'O''Neil', N'تامین', N'دیابت')");
        Search_Patient_Frm picker = new Search_Patient_Frm();
        // Expected: header of column 1 before the search, one row left after filtering by a text
        // containing an apostrophe, the same header after, and six visible columns.
        Assert.Equal(new object[] { "شناسه بیمار", 1, "شناسه بیمار", 6 }, Pick(picker, 1, "O'Ne", "P1"));
        // The picked name is first name and last name joined by a space.
        Assert.Equal(new[] { "P1", "علی O'Neil", "تامین", "دیابت" }, new[] { picker.sh_bimar, picker.name, picker.bime, picker.bimari });
    }

    [Fact]
    public void SamplerPicker_ListsFiltersWithQuoteAndPicks()
    {
        Ui.Sql("Insert Into Sampler (sh_doctor, name, lname, takhasos) Values ('S1', N'رضا', N'D''Amato', N'پاتولوژی')");
        Search_Sampler_Frm picker = new Search_Sampler_Frm();
        Assert.Equal(new object[] { "تخصص", 1, "تخصص", 5 }, Pick(picker, 7, "D'Am", "S1"));
        Assert.Equal(new[] { "S1", "رضا D'Amato" }, new[] { picker.sh_sampler, picker.name });
    }

    [Fact]
    public void PricePicker_ListsFiltersWithQuoteAndPicks()
    {
        // The doubled quote in the SQL literal stores a single apostrophe, which the search and
        // the picked name must keep.
        Ui.Sql("Insert Into Price (sh_price, name, price) Values ('T1', N'قند خون''ناشتا', 45000)");
        Search_Price_Frm picker = new Search_Price_Frm();
        Assert.Equal(new object[] { "قیمت تعرفه", 1, "قیمت تعرفه", 4 }, Pick(picker, 3, "خون'نا", "T1"));
        // The price is read back as the string "45000".
        Assert.Equal(new[] { "45000", "قند خون'ناشتا" }, new[] { picker.price, picker.name });
    }

    /// <summary>
    /// Shows the picker as Reception_Frm does, types search and picks sh; returns the header of
    /// column before the search, then the number of rows, that header and the number of visible
    /// columns after it.
    /// </summary>
    static object[] Pick<T>(T picker, int column, string search, string sh) where T : Form
    {
        // Slots are filled inside the picker's modal loop and read after ShowDialog returns.
        object[] seen = new object[4];
        // Registered before ShowDialog, which blocks until the picker closes; the double-click in
        // Ui.Pick is expected to close it, as the next assert checks.
        Ui.When<T>(frm =>
        {
            seen[0] = Ui.Grid(frm).Columns[column].HeaderText;
            Ui.Type(frm, "txt_search", search);
            seen[1] = Ui.Grid(frm).Rows.Count;
            seen[2] = Ui.Grid(frm).Columns[column].HeaderText;
            seen[3] = Ui.Grid(frm).Columns.Cast<DataGridViewColumn>().Count(c => c.Visible);
            Ui.Pick(frm, sh);
        });
        Ui.ShowDialog(picker);
        Assert.False(picker.Visible);
        return seen;
    }

    /// <summary>Presses the new row button and types values into the row's cells from the second on.</summary>
    static DataGridViewRow NewRow(Form screen, params string[] values)
    {
        Ui.Click(screen, "btn_new");
        // Commits any edit the new row opened before its cells are written directly.
        Ui.Grid(screen).EndEdit();
        DataGridViewRow row = Ui.Grid(screen).CurrentRow;
        // Cell 0 is skipped; it holds the key that saving fills in, which the receptionist test
        // checks is an int.
        for (int i = 0; i < values.Length; i++) row.Cells[i + 1].Value = values[i];
        return row;
    }

    [Fact]
    public void InfoScreen_SavedReceptionistCanLogIn()
    {
        Recepter_Frm screen = new Recepter_Frm();
        screen.Show();
        Assert.Equal("نام کاربری", Ui.Grid(screen).Columns[5].HeaderText);
        // The null leaves the fourth field empty; "maryam" lands in column 5, the username column.
        DataGridViewRow row = NewRow(screen, "R2", "مریم", "احمدی", null, "maryam", "1234");
        // No message box on save means the row was accepted.
        Assert.False(Ui.Message(() => Ui.Click(screen, "btn_save")));
        Assert.IsType<int>(Ui.Grid(screen).Rows[row.Index].Cells[0].Value);
        screen.Close();

        Login_Frm login = new Login_Frm();
        login.Show();
        // Logging in with the saved account proves the credentials reached the database.
        Assert.False(LogIn(login, "maryam", "1234"));
        Menu().Close();
        login.Close();
    }

    [Fact]
    public void InfoScreen_RefusedRowGivesMessageAndStaysInGrid()
    {
        Doctor_Frm screen = new Doctor_Frm();
        screen.Show();
        // An empty id with a name must be refused: a message, the values left in the grid and no
        // Doctor row written.
        DataGridViewRow row = NewRow(screen, "", "حسن");
        Assert.True(Ui.Message(() => Ui.Click(screen, "btn_save")));
        Assert.Equal(new object[] { "", "حسن" }, new[] { row.Cells[1].Value, row.Cells[2].Value });
        Assert.Empty(Ui.Sql("Select * From Doctor Where name = N'حسن'").Rows);
        screen.Close();
    }

    [Fact]
    public void Reception_SavesPickedPatientSamplerAndTestsWithTotal()
    {
        Ui.Sql("Insert Into Patient (sh_bimar, name, lname, bime, bimari) Values ('P7', N'زهرا', N'کریمی', N'آزاد', N'کم خونی')");
        Ui.Sql("Insert Into Sampler (sh_doctor, name, lname) Values ('S7', N'امیر', N'نوری')");
        Ui.Sql("Insert Into Price (sh_price, name, price) Values ('T7', N'CBC', 120000), ('T8', N'فریتین', 80000)");
        Reception_Frm screen = new Reception_Frm();
        screen.Show();
        // One When is registered per picker, right before the click that opens it, since each
        // timer stops after its first match.
        Ui.When<Search_Patient_Frm>(picker => Ui.Pick(picker, "P7"));
        Ui.Click(screen, "btn_patient");
        Ui.When<Search_Sampler_Frm>(picker => Ui.Pick(picker, "S7"));
        Ui.Click(screen, "btn_sampler");
        // Two tests are picked one after another: 120000 + 80000 gives the expected total of
        // 200000.
        foreach (string test in new[] { "T7", "T8" })
        {
            Ui.When<Search_Price_Frm>(picker => Ui.Pick(picker, test));
            Ui.Click(screen, "btn_price");
        }
        Assert.Equal("200000", Ui.Get(screen, "txt_total").Text);
        Ui.Click(screen, "btn_save");

        // Single also fails if saving wrote more than one row for P7.
        DataRow row = Ui.Sql("Select * From Reception Where sh_bimar = 'P7'").Rows.Cast<DataRow>().Single();
        // Test names are joined with a Persian comma and a space, and the date is today's.
        Assert.Equal(new object[] { "زهرا کریمی", "آزاد", "کم خونی", "S7", "امیر نوری", "CBC، فریتین", 200000, DateTime.Today },
            new[] { row["name"], row["bime"], row["bimari"], row["sh_sampler"], row["sampler"], row["tests"], row["price"], row["date"] });
        // After saving, the form clears the patient and the test grid.
        Assert.Equal("", Ui.Get(screen, "txt_sh_bimar").Text);
        Assert.Empty(Ui.Grid(screen).Rows);
        screen.Close();
    }

    [Fact]
    public void Reception_PickerClosedWithoutPick_ThenSaveWithNoPatientSavesNothing()
    {
        Reception_Frm screen = new Reception_Frm();
        screen.Show();
        // Closing the picker without a pick must leave the patient id empty.
        Ui.When<Search_Patient_Frm>(picker => picker.Close());
        Ui.Click(screen, "btn_patient");
        Assert.Equal("", Ui.Get(screen, "txt_sh_bimar").Text);
        int before = Ui.Sql("Select * From Reception").Rows.Count;
        // Saving with no patient shows a message and adds no Reception row.
        Assert.True(Ui.Message(() => Ui.Click(screen, "btn_save")));
        Assert.Equal(before, Ui.Sql("Select * From Reception").Rows.Count);
        screen.Close();
    }

    [Fact]
    public void BimarReport_ShowsEveryPatientAndTheirNumber()
    {
        // The table is emptied first so the expected count is exactly the two inserted rows.
        Ui.Sql("Delete From Patient");
        Ui.Sql("Insert Into Patient (sh_bimar, name, lname) Values ('B1', N'سارا', N'رحیمی'), ('B2', N'نیما', N'صادقی')");
        BimarReport_Frm report = new BimarReport_Frm();
        report.Show();
        Assert.Equal(2, Ui.Grid(report).Rows.Count);
        Assert.Equal("نوع بیماری", Ui.Grid(report).Columns[11].HeaderText);
        Assert.Equal("تعداد بیماران : 2", Ui.Get(report, "lbl_total").Text);
        report.Close();
    }

    [Fact]
    public void AccountReport_ShowsReceptionsAndTheSumOfTheirAmounts()
    {
        Ui.Sql("Delete From Reception");
        // The label must show the sum 120000 + 45000 = 165000.
        Ui.Sql("Insert Into Reception (sh_bimar, name, tests, price, date) Values ('A1', N'سارا', N'CBC', 120000, '2026-12-01'), ('A2', N'نیما', N'قند', 45000, '2026-12-02')");
        AccountReport_Frm report = new AccountReport_Frm();
        report.Show();
        Assert.Equal(2, Ui.Grid(report).Rows.Count);
        Assert.Equal("جمع کل : 165000 ریال", Ui.Get(report, "lbl_total").Text);
        report.Close();
    }

    [Fact]
    public void Backup_NeedsPath_ThenDumpsTheDatabase()
    {
        Ui.Sql("Insert Into Patient (sh_bimar, name) Values ('K1', N'پشتیبان')");
        string file = Path.GetTempFileName();
        Backup_Frm screen = new Backup_Frm();
        screen.Show();
        // Both clicks show a message: the first with no path typed, the second after the dump is
        // written to the temporary file.
        Assert.True(Ui.Message(() => Ui.Click(screen, "btn_backup")));
        Ui.Type(screen, "txt_path", file);
        Assert.True(Ui.Message(() => Ui.Click(screen, "btn_backup")));
        string dump = File.ReadAllText(file);
        // The dump must hold the Patient table's creation statement and the row inserted above.
        Assert.Contains("CREATE TABLE `Patient`", dump);
        Assert.Contains("'K1','پشتیبان'", dump);
        screen.Close();
        File.Delete(file);
    }
}
