/*
 * Runs SQL with ? parameters against the SQLite database named by the HRConnection connection
 * string, opening a new connection for each call. Both public methods build their command through
 * CreateCommand, then dispose the command and its connection once the result is read.
 */
using System;
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

namespace BusinessAccessLayer
{
    public class DataAccess
    {
        // Values bind in order to the ? marks of the SQL.
        private static SqliteCommand CreateCommand(string strSql, object[] values)
        {
            SqliteConnection con = new SqliteConnection(ConfigurationManager.ConnectionStrings["HRConnection"].ConnectionString);
            con.Open();
            SqliteCommand cmd = new SqliteCommand(strSql, con);
            foreach (object value in values)
                cmd.Parameters.Add(new SqliteParameter { Value = value });
            return cmd;
        }

        public static DataSet GetDataSet(string strSql, params object[] values)
        {
            using (SqliteCommand cmd = CreateCommand(strSql, values))
            using (cmd.Connection)
            {
                DataSet ds = new DataSet();
                // Fill puts each result set into its own table, so callers read the first one as
                // Tables[0].
                new SqliteDataAdapter(cmd).Fill(ds);
                return ds;
            }
        }

        public static object ExecuteScalar(string strSql, params object[] values)
        {
            using (SqliteCommand cmd = CreateCommand(strSql, values))
            using (cmd.Connection)
                return cmd.ExecuteScalar();
        }
    }
}
