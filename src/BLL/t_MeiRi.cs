/*
 * Lists the Id and Content columns of t_MeiRi through DbHelperSQLite.Query, optionally narrowed by
 * a where clause that the caller writes.
 */
using System.Data;
using System.Text;
using Maticsoft.DBUtility;

namespace Maticsoft.BLL
{
    /// <summary>
    /// 业务逻辑类t_MeiRi
    /// </summary>
    public class t_MeiRi
    {
        /// <summary>
        /// 获得数据列表，strWhere为空时取全部
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Id,Content FROM t_MeiRi ");
            // A blank or whitespace-only filter selects every row, and a null filter throws here
            // at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQLite.Query(strSql.ToString());
        }
    }
}
