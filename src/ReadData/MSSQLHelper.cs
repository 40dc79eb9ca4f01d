/*
 * Runs SQL text on one shared SqlConnection. MSSQLConnSTR must be set and InitialMSSQLDB called
 * first, and every query method then uses that open connection.
 */
using System.Data;
using System.Data.SqlClient;

namespace ReadData
{
    /// <summary>
    /// 一个 SQL Server 连接上的查询与执行
    /// </summary>
    public class MSSQLHelper
    {
        public string MSSQLConnSTR = "";
        public SqlConnection MSSQLConn = new SqlConnection();

        public void InitialMSSQLDB()
        {
            // Closing the earlier connection first lets the helper be reinitialised after the
            // connection string changes; Close on a connection that was never opened does nothing.
            MSSQLConn.Close();
            MSSQLConn = new SqlConnection(MSSQLConnSTR);
            MSSQLConn.Open();
        }

        /// <summary>
        /// 第一行第一列
        /// </summary>
        public object ReadSingleValue(string sql)
        {
            using (SqlCommand Com = new SqlCommand(sql, MSSQLConn))
            {
                // ExecuteScalar gives null when the query returns no row and DBNull.Value when
                // that cell is NULL.
                return Com.ExecuteScalar();
            }
        }

        public DataTable SelectDT(string sql)
        {
            DataTable DT = new DataTable();
            using (SqlDataAdapter DA = new SqlDataAdapter(sql, MSSQLConn))
            {
                DA.Fill(DT);
            }
            return DT;
        }

        /// <summary>
        /// 由调用者关闭
        /// </summary>
        public SqlDataReader ReadSingleRow(string sql)
        {
            // The open reader keeps the connection busy, so without MARS other commands on
            // MSSQLConn fail until the reader is closed.
            return new SqlCommand(sql, MSSQLConn).ExecuteReader();
        }

        /// <summary>
        /// 返回受影响的行数
        /// </summary>
        public int DoExe(string sql)
        {
            using (SqlCommand Com = new SqlCommand(sql, MSSQLConn))
            {
                return Com.ExecuteNonQuery();
            }
        }
    }
}
