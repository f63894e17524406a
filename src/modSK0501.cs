namespace SK0501
{
    static class modSK0501
    {
        // 明細行
        public struct typMeisai
        {
            public int intLine;          // 行番号
            public int intMKUBN;         // 変動区分
            public int intBGYO;          // 分類行
            public long lngTANTO;        // 担当者
            public int intSIIRE;         // 仕入先
            public int intMAKER;         // 分類メーカー
            public int intBUMON;         // 分類部門
            public int intGYO;           // 登録済の行 (0: 新規)
            public int intKYKSU;         // 客数
            public int intMIX;           // 分類ミックス
            public int intTOKUBAI;       // 分類特売
            public int intNKUBN;         // 分類下代
            public decimal intKYKSO1;    // 分類客層
            public int intZKOSIN;        // 表示修正区分
            public long lngJan_Old;      // 一番最初のJAN
            public decimal decZKOSU_Old; // 前回数量
            public decimal decZDKEI_Old; // 前回定価額
            public decimal decZUKEI_Old; // 前回売上額
            public long lngJAN;          // JAN コード
            public int intITAK;          // アイテム区分
            public int intTAXKUBN;       // 消費税区分 0:外税 1:内税 2:非課税
            public decimal decKOSU;      // 数量
            public decimal decDKIN, decDKINS;   // 定価 (税抜, 税込)
            public decimal decUKIN, decUKINS;   // 売価 (税抜, 税込)
            public decimal decURKIN, decURKINS; // 売単価 (税抜, 税込)
            public decimal decDKEI, decDKEIS;   // 定価額
            public decimal decUKEI, decUKEIS;   // 売価額
            public decimal decURKEN, decURKES;  // 売上計
            public decimal decNEBK, decNEBKS;   // 値引
            public decimal decSKEIANBN, decMIXANBN, decTAXANBN; // 按分
            public decimal intKYKSO;     // 客層
            public string strHINBAN;     // 品番コード
            public int intCOLONO;        // カラーNo
            public int intSIZENO;        // サイズNo
            public int intKISETU;        // 季節
            public int intKIKAKCD1, intKIKAKCD2, intKIKAKCD3, intKIKAKCD4, intKIKAKCD5, intKIKAKCD6; // 規格コード
            public int intHINKUBN1, intHINKUBN2; // 品区分
            public int intGENKA;         // 原価フラグ
            public int intPRES;          // 値新フラグ
            public int intJAN_Flag;      // JAN 確定フラグ
            public string strNAME;       // 名称
            public string strCOLONAME;   // カラー名称
            public string strSIZENAME;   // サイズ名称
            public int intSIRTAX;        // 仕入税区分
        }

        public static typMeisai[] gudtMeisai;   // 添字 = 行 + 1
        public static decimal[] gdec割引率Old;
        public static clsSYOHN.mclsSYOHN gobjSYOHN;
        public static clsBUMON.mclsBUMON gobjBumon;

        // 設定ファイル (App.config)
        public static string gstrConnect;       // 接続文字列
        public static int gintIni会社;
        public static int gintColor_Select;     // 0:カラーマスター名 1:商品の COLOR
        public static int gintSize_Select;      // 0:サイズマスター名 1:商品の SSIZE
        public static int gint端数処理;          // 0:切り捨て 1:四捨五入 2:切り上げ
    }
}
