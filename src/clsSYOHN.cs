using System;
using System.Data;

namespace clsSYOHN
{
    // 商品マスター SYOHN
    public class mclsSYOHN
    {
        public struct Data
        {
            public int mintKAISYA;    // 会社
            public int mintTENPO;     // 店舗
            public long mlngCD;       // JAN
            public string mstrNM;     // 商品名
            public int mintBUMON;     // 部門
            public int mintSIIRE;     // 仕入先
            public int mintMAKER;     // メーカー
            public int mintITAK;      // アイテム区分
            public int mintSETKUB;    // 変動区分
            public int mintURITAX;    // 売上税区分 0:外税 1:内税 2:非課税 9:部門の区分
            public int mintSIRTAX;    // 仕入税区分
            public int mintCOLONO;    // カラーNo
            public string mstrCOLOR;  // カラー
            public int mintSIZENO;    // サイズNo
            public string mstrSSIZE;  // サイズ
            public int mintKISETU;    // 季節
            public string mstrHINBAN; // 品番
            public int mintKIKAKCD1, mintKIKAKCD2, mintKIKAKCD3, mintKIKAKCD4, mintKIKAKCD5, mintKIKAKCD6; // 規格コード
            public int mintHINKUBN1, mintHINKUBN2; // 品区分
            public int mintGENKA;     // 原価フラグ
            public int mintPRES;      // 値新フラグ
            public decimal mdecDKIN, mdecDKINS;  // 定価 (税抜, 税込)
            public decimal mdecUKIN, mdecUKINS;  // 売価 (税抜, 税込)
        }

        public Data[] mudtSYOHN;

        // mudtSYOHN[0] の 会社, 店舗, JAN で読む。無ければ False
        public bool fnc商品_get()
        {
            DataTable dtb = SK0501.modSK0501MF_Get.fncGetTable("SELECT * FROM SYOHN WHERE KAISYA = @p0 AND TENPO = @p1 AND CD = @p2",
                mudtSYOHN[0].mintKAISYA, mudtSYOHN[0].mintTENPO, mudtSYOHN[0].mlngCD);
            if (dtb.Rows.Count == 0)
            {
                return false;
            }

            DataRow dr = dtb.Rows[0];
            mudtSYOHN[0].mstrNM = Convert.ToString(dr["NM"]);
            mudtSYOHN[0].mintBUMON = Convert.ToInt32(dr["BUMON"]);
            mudtSYOHN[0].mintSIIRE = Convert.ToInt32(dr["SIIRE"]);
            mudtSYOHN[0].mintMAKER = Convert.ToInt32(dr["MAKER"]);
            mudtSYOHN[0].mintITAK = Convert.ToInt32(dr["ITAK"]);
            mudtSYOHN[0].mintSETKUB = Convert.ToInt32(dr["SETKUB"]);
            mudtSYOHN[0].mintURITAX = Convert.ToInt32(dr["URITAX"]);
            mudtSYOHN[0].mintSIRTAX = Convert.ToInt32(dr["SIRTAX"]);
            mudtSYOHN[0].mintCOLONO = Convert.ToInt32(dr["COLONO"]);
            mudtSYOHN[0].mstrCOLOR = Convert.ToString(dr["COLOR"]);
            mudtSYOHN[0].mintSIZENO = Convert.ToInt32(dr["SIZENO"]);
            mudtSYOHN[0].mstrSSIZE = Convert.ToString(dr["SSIZE"]);
            mudtSYOHN[0].mintKISETU = Convert.ToInt32(dr["KISETU"]);
            mudtSYOHN[0].mstrHINBAN = Convert.ToString(dr["HINBAN"]);
            mudtSYOHN[0].mintKIKAKCD1 = Convert.ToInt32(dr["KIKAKCD1"]);
            mudtSYOHN[0].mintKIKAKCD2 = Convert.ToInt32(dr["KIKAKCD2"]);
            mudtSYOHN[0].mintKIKAKCD3 = Convert.ToInt32(dr["KIKAKCD3"]);
            mudtSYOHN[0].mintKIKAKCD4 = Convert.ToInt32(dr["KIKAKCD4"]);
            mudtSYOHN[0].mintKIKAKCD5 = Convert.ToInt32(dr["KIKAKCD5"]);
            mudtSYOHN[0].mintKIKAKCD6 = Convert.ToInt32(dr["KIKAKCD6"]);
            mudtSYOHN[0].mintHINKUBN1 = Convert.ToInt32(dr["HINKUBN1"]);
            mudtSYOHN[0].mintHINKUBN2 = Convert.ToInt32(dr["HINKUBN2"]);
            mudtSYOHN[0].mintGENKA = Convert.ToInt32(dr["GENKA"]);
            mudtSYOHN[0].mintPRES = Convert.ToInt32(dr["PRES"]);
            mudtSYOHN[0].mdecDKIN = Convert.ToDecimal(dr["DKIN"]);
            mudtSYOHN[0].mdecDKINS = Convert.ToDecimal(dr["DKINS"]);
            mudtSYOHN[0].mdecUKIN = Convert.ToDecimal(dr["UKIN"]);
            mudtSYOHN[0].mdecUKINS = Convert.ToDecimal(dr["UKINS"]);
            return true;
        }
    }
}
