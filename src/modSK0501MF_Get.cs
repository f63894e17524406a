using System;
using System.Data;
using Npgsql;

namespace SK0501
{
    static class modSK0501MF_Get
    {
        public static DataTable gdtbSIIRE;  // 仕入先 (CD, NM)
        public static DataTable gdtbCOLOR;  // カラー (CD, NM)
        public static DataTable gdtb季節;    // 季節 (CD, NM)

        // 起動時にマスターを読む
        public static void subMF_Get()
        {
            gdtbSIIRE = fncGetTable("SELECT CD, NM FROM SIIRE");
            gdtbCOLOR = fncGetTable("SELECT CD, NM FROM COLOR");
            gdtb季節 = fncGetTable("SELECT CD, NM FROM KISETU");
        }

        // コードの名称。無ければ ""
        public static string fncGetNM_MyTable(DataTable dtbTable, int intCD)
        {
            foreach (DataRow dr in dtbTable.Rows)
            {
                if (Convert.ToInt32(dr[0]) == intCD)
                    return Convert.ToString(dr[1]);
            }
            return "";
        }

        // SQL の @p0, @p1 … に objParam を渡して読む
        public static DataTable fncGetTable(string strSQL, params object[] objParam)
        {
            DataTable dtb = new DataTable();
            using (NpgsqlConnection con = new NpgsqlConnection(modSK0501.gstrConnect))
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(strSQL, con))
            {
                for (int i = 0; i < objParam.Length; i++)
                    da.SelectCommand.Parameters.AddWithValue("p" + i, objParam[i]);
                da.Fill(dtb);
            }
            return dtb;
        }
    }
}
