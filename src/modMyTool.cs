using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SK0501
{
    static class modMyTool
    {
        // JAN (8 桁 / 13 桁) とチェックデジットの確認。blnCancel の時はメッセージを出さない
        public static bool fncCheckJAN_Tool(string strJAN, bool blnCancel)
        {
            bool blnOK = (strJAN.Length == 8 || strJAN.Length == 13);
            int intSum = 0;
            for (int i = strJAN.Length - 1; blnOK && i >= 0; i--)
            {
                blnOK = strJAN[i] >= '0' && strJAN[i] <= '9';
                if (i < strJAN.Length - 1)
                    intSum += (strJAN[i] - '0') * ((strJAN.Length - i) % 2 == 0 ? 3 : 1);
            }
            if (blnOK)
                blnOK = (10 - intSum % 10) % 10 == strJAN[strJAN.Length - 1] - '0';

            if (!blnOK && !blnCancel)
                MessageBox.Show("JAN コードが正しくありません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return blnOK;
        }

        // 数値に変換。数値でなければ 0
        public static int fncCheck_CInt(string strText)
        {
            return Information.IsNumeric(strText) ? Conversions.ToInteger(strText) : 0;
        }

        // 税抜額 → 税込額 (部門の税率、税額は端数処理で丸める)
        public static decimal fncGet税込額(decimal decKIN, int int端数処理, int intBUMON)
        {
            return decKIN + fncRound(decKIN * fncGet税率(intBUMON) / 100, int端数処理);
        }

        // 税込額 → 税抜額
        public static decimal fncGet税抜額(decimal decKIN, int int端数処理, int intBUMON)
        {
            decimal dec税率 = fncGet税率(intBUMON);
            return decKIN - fncRound(decKIN * dec税率 / (100 + dec税率), int端数処理);
        }

        private static decimal fncGet税率(int intBUMON)
        {
            clsBUMON.mclsBUMON objBUMON = new clsBUMON.mclsBUMON();
            objBUMON.mudtBUMON = new clsBUMON.mclsBUMON.Data[1];
            objBUMON.mudtBUMON[0].mintKAISYA = modSK0501.gintIni会社;
            objBUMON.mudtBUMON[0].mintCD = intBUMON;
            objBUMON.fnc部門_get();
            return objBUMON.mudtBUMON[0].mdecZEIRITU;
        }

        // 0:切り捨て 1:四捨五入 2:切り上げ
        private static decimal fncRound(decimal decTAX, int int端数処理)
        {
            switch (int端数処理)
            {
                case 1:
                    return Math.Round(decTAX, MidpointRounding.AwayFromZero);
                case 2:
                    return Math.Sign(decTAX) * Math.Ceiling(Math.Abs(decTAX));
                default:
                    return decimal.Truncate(decTAX);
            }
        }
    }
}
