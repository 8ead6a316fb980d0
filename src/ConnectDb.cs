using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using MySqlConnector;

namespace Reception
{
    /// <summary>
    /// The database connection, to the MariaDB named by the "Reception" connection string in
    /// App.config. Values in new SQL go in as @p0, @p1, ... in the order they are given.
    /// </summary>
    public class ConnectDb
    {
        MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["Reception"].ConnectionString);

        public void connect()
        {
            if (con.State != ConnectionState.Open) con.Open();
        }

        public void disconnect()
        {
            con.Close();
        }

        public DataTable select(string sql, params object[] values)
        {
            DataTable table = new DataTable();
            new MySqlDataAdapter(command(sql, values)).Fill(table);
            return table;
        }

        public int execute(string sql, params object[] values)
        {
            return command(sql, values).ExecuteNonQuery();
        }

        /// <summary>
        /// Writes the rows added, changed or deleted in a table read by select(sql) back to the
        /// database.
        /// </summary>
        public void update(string sql, DataTable table)
        {
            MySqlDataAdapter adapter = new MySqlDataAdapter(sql, con);
            new MySqlCommandBuilder(adapter);
            adapter.Update(table);
        }

        /// <summary>
        /// Dumps the whole database to file with mysqldump; throws with its error when it fails.
        /// </summary>
        public void backup(string file)
        {
            MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder(con.ConnectionString);
            ProcessStartInfo info = new ProcessStartInfo("mysqldump", string.Format("-h \"{0}\" -P {1} -u \"{2}\" --result-file=\"{3}\" \"{4}\"", b.Server, b.Port, b.UserID, file, b.Database));
            info.EnvironmentVariables["MYSQL_PWD"] = b.Password;
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            info.CreateNoWindow = true;
            using (Process dump = Process.Start(info))
            {
                string error = dump.StandardError.ReadToEnd();
                dump.WaitForExit();
                if (dump.ExitCode != 0) throw new Exception(error);
            }
        }

        MySqlCommand command(string sql, object[] values)
        {
            MySqlCommand cmd = new MySqlCommand(sql, con);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd;
        }
    }
}
