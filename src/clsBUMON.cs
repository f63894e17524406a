using System;
using System.Data;

namespace clsBUMON
{
    // 部門マスター BUMON
    public class mclsBUMON
    {
        public struct Data
        {
            public int mintKAISYA;      // 会社
            public int mintCD;          // 部門
            public string mstrNM;       // 部門名 (アイテム)
            public int mintSIZEKUBN;    // サイズ区分
            public int mintURITAX;      // 売上税区分
            public decimal mdecZEIRITU; // 消費税率 (%)
        }

        public Data[] mudtBUMON;

        // mudtBUMON[0] の 会社, 部門 で読む。無ければ False
        public bool fnc部門_get()
        {
            DataTable dtb = SK0501.modSK0501MF_Get.fncGetTable("SELECT * FROM BUMON WHERE KAISYA = @p0 AND CD = @p1",
                mudtBUMON[0].mintKAISYA, mudtBUMON[0].mintCD);
            if (dtb.Rows.Count == 0)
            {
                return false;
            }

            DataRow dr = dtb.Rows[0];
            mudtBUMON[0].mstrNM = Convert.ToString(dr["NM"]);
            mudtBUMON[0].mintSIZEKUBN = Convert.ToInt32(dr["SIZEKUBN"]);
            mudtBUMON[0].mintURITAX = Convert.ToInt32(dr["URITAX"]);
            mudtBUMON[0].mdecZEIRITU = Convert.ToDecimal(dr["ZEIRITU"]);
            return true;
        }
    }
}
