using System;
using System.Data;

namespace SK0501
{
    static class modSK_Tool
    {
        // サイズ区分 + サイズNo のサイズ名。無ければ ""  (intMode は呼び出し側が常に 0)
        public static string fncGetSIZE_NM(int intSIZEKUBN, int intSIZENO, int intMode)
        {
            DataTable dtb = modSK0501MF_Get.fncGetTable("SELECT NM FROM SIZE WHERE SIZEKUBN = @p0 AND SIZENO = @p1", intSIZEKUBN, intSIZENO);
            return dtb.Rows.Count == 0 ? "" : Convert.ToString(dtb.Rows[0][0]);
        }
    }
}
