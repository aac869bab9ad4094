/*
 * Reads one configuration row from the t_Config table by its MySoft key and copies four text
 * columns into a Maticsoft.Model.t_Config. The query goes through DbHelperSQLite.Query with a
 * bound parameter. A missing row comes back as null, not as an empty model.
 */
using System.Data;
using System.Text;
using Maticsoft.DBUtility;
using Mono.Data.Sqlite;

namespace Maticsoft.BLL
{
    /// <summary>
    /// 业务逻辑类t_Config
    /// </summary>
    public class t_Config
    {
        /// <summary>
        /// 得到一个对象实体，没有该行时为null
        /// </summary>
        public Maticsoft.Model.t_Config GetModel(int MySoft)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select AboutUs,LinkUs,BlackImg,Skin from t_Config ");
            strSql.Append(" where MySoft=@MySoft");
            SqliteParameter[] parameters = {
                    new SqliteParameter("@MySoft", DbType.Int32)};
            parameters[0].Value = MySoft;

            DataSet ds = DbHelperSQLite.Query(strSql.ToString(), parameters);
            // Zero rows gives null, so callers must check the result before reading its fields.
            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            // If several rows share the key, only the first one is used.
            DataRow row = ds.Tables[0].Rows[0];
            Maticsoft.Model.t_Config model = new Maticsoft.Model.t_Config();
            // A NULL column arrives as DBNull, whose ToString is the empty string, so no property
            // is left null.
            model.AboutUs = row["AboutUs"].ToString();
            model.LinkUs = row["LinkUs"].ToString();
            model.BlackImg = row["BlackImg"].ToString();
            model.Skin = row["Skin"].ToString();
            return model;
        }
    }
}
