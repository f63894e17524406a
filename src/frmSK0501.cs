/*
 * Validates each edit to a sales-detail grid and keeps a shared detail array in step with it. Grid
 * row r maps to element r + 1 of modSK0501.gudtMeisai and of modSK0501.gdec割引率Old.
 * fncCheckSet_MrsValue dispatches on the edited column. A JAN entry loads the product and its
 * department through fncCell_JAN, which fills the row through subSet_MeisaiArray. Quantity,
 * unit-price and discount-rate edits then recompute the line totals from the unit prices stored by
 * that load. subDisp_MeisaiArray copies a stored row back into the grid and records the rate that
 * the next discount-rate edit is compared against.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SK0501
{
    public partial class frmSK0501
    {
        /// <summary>
        /// Checks the active cell and applies it to the shared array. It returns false to reject
        /// the edit and true to accept it. The bln矢印key flag is passed on to fncCell_URKIN, where
        /// it decides whether an unchanged price is applied again.
        /// </summary>
        private bool fncCheckSet_MrsValue(object sender, bool bln矢印key)
        {
            decimal decKOSU;
            decimal decURKIN_NEW;
            decimal decURKIN_x;
            int intMR;
            int intIndex;
            string strMSG;
            intMR = mrsMEISAI.ActiveMRowIndex;
            strMSG = "";

            // The grid accepts at most 100 detail rows. From row index 100 on, the user is warned
            // and focus moves to the next cell with wrap-around.
            if (intMR >= 100)
            {
                strMSG = "登録は最大 " + Conversions.ToString(100) + "行までです。  追加出来ません。";
                MessageBox.Show(strMSG, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                mrsMEISAI.KeyAction(GrapeCity.Win.ElTabelle.MKeyAction.NextCellWithWrap);
                return false;
            }

            // 必要ならメモリーを追加
            if (modSK0501.gudtMeisai.Length <= mrsMEISAI.MaxMRows)
            {
                // The array is read at index intMR + 1, which can be as high as MaxMRows, so its
                // length must exceed MaxMRows. For example, with MaxMRows 10 and length 10 both
                // arrays grow to 16, which leaves five spare slots.
                Array.Resize(ref modSK0501.gudtMeisai, mrsMEISAI.MaxMRows + 5 + 1);
                Array.Resize(ref modSK0501.gdec割引率Old, mrsMEISAI.MaxMRows + 5 + 1);
            }

            switch (mrsMEISAI.ActiveCellKey ?? "")
            {
                // On success this case also turns the trailing placeholder row into a numbered row
                // and appends a new placeholder row.
                case "JAN":
                    // 商品 JAN  20標準 の時
                    if (string.CompareOrdinal(mrsMEISAI.ActiveCell.Text ?? "", "0") == 0)
                    {
                        // The last grid row is the "*" placeholder row set up further down. A JAN
                        // of "0" is accepted only there and is rejected on every other row.
                        if (intMR == mrsMEISAI.MaxMRows - 1)
                            return true;  // JAN が 0 でも 最後の行なら処理続行
                        else
                            return false;
                    }

                    // mblnChk_Cancel is passed to the JAN checker and also suppresses the lookup
                    // warning below.
                    if (!modMyTool.fncCheckJAN_Tool(mrsMEISAI.ActiveCell.Text, mblnChk_Cancel))
                    {
                        return false;
                    }

                    // If the JAN equals the one already stored for this row, the row is left
                    // untouched. Its quantity, price and rate are not reloaded or reset.
                    if (modSK0501.gudtMeisai[intMR + 1].lngJAN == Conversions.ToLong(mrsMEISAI.ActiveCell.Value))
                    {
                        return true;      // 同じ内容ならスルー
                    }


                    // fncCell_JAN returns an empty string on success or the message to show on
                    // failure. It overwrites the row's array element and name columns before
                    // returning.
                    strMSG = fncCell_JAN(intMR);
                    if ((strMSG ?? "") != "")
                    {
                        if (mblnChk_Cancel == false)
                            MessageBox.Show(strMSG, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    else if (intMR + 1 == mrsMEISAI.MaxMRows && mrsMEISAI.MaxMRows <= 100)
                    {
                        // 行番号確定
                        mrsMEISAI.RowHeaders[intMR, 0, 0].Caption = (intMR + 1).ToString();

                        // 最終行を追加
                        mrsMEISAI.MaxMRows += 1;
                        // The new last row shows "*" until a JAN is confirmed on it. Then it gets
                        // its row number and a further "*" row is added.
                        mrsMEISAI.RowHeaders[mrsMEISAI.MaxMRows - 1, 0, 0].Caption = "*";
                    }

                    break;

                case "KOSU":
                    // 数量
                    decKOSU = Conversions.ToDecimal(mrsMEISAI.ActiveCell.Text);

                    // 数量が０で、最終行
                    if (decimal.Compare(decKOSU, 0) == 0)
                    {
                        // A zero quantity is refused on any row above the placeholder row. On the
                        // last row it falls through and is stored like any other quantity.
                        if (intMR < mrsMEISAI.MaxMRows - 1)
                            return false;
                    }
                    // This only recomputes totals from the unit prices already stored for the row,
                    // so the row's JAN must have been loaded first.
                    subSet_CellKOSU(intMR, decKOSU);

                    break;

                case "URKIN":
                    // 売単価
                    decURKIN_NEW = Conversions.ToDecimal(mrsMEISAI.ActiveCell.Text);
                    // Only when the price was applied is the discount-rate column recalculated
                    // from the new discount. It is written as a whole percentage, for example NEBK
                    // 200 over UKEI 1000 gives 20.
                    if (fncCell_URKIN(intMR, decURKIN_NEW, bln矢印key))
                    {
                        intIndex = intMR + 1;
                        // Tax-exclusive rows (0) measure the rate against exclusive totals, and
                        // every other tax type uses the inclusive totals. A zero base total leaves
                        // the rate column as it was, so there is no division by zero.
                        if (modSK0501.gudtMeisai[intIndex].intTAXKUBN == 0)
                        {
                            if (decimal.Compare(0m, modSK0501.gudtMeisai[intIndex].decUKEI) != 0)
                            {
                                decURKIN_x = (modSK0501.gudtMeisai[intIndex].decNEBK * 100) / modSK0501.gudtMeisai[intIndex].decUKEI;
                                // Convert.ToInt32 rounds the decimal percentage to the nearest
                                // integer, so the rate shown can differ slightly from the exact
                                // ratio.
                                mrsMEISAI[intMR, "WARIBIKI"].Value = Convert.ToInt32(decURKIN_x);
                            }
                        }
                        else
                        {
                            if (decimal.Compare(0m, modSK0501.gudtMeisai[intIndex].decUKEIS) != 0)
                            {
                                decURKIN_x = (modSK0501.gudtMeisai[intIndex].decNEBKS * 100) / modSK0501.gudtMeisai[intIndex].decUKEIS;
                                mrsMEISAI[intMR, "WARIBIKI"].Value = Convert.ToInt32(decURKIN_x);
                            }
                        }
                    }

                    break;

                case "WARIBIKI":
                    // 割引率
                    decURKIN_NEW = Conversions.ToDecimal(mrsMEISAI.ActiveCell.Text);
                    // The rate is compared with the value recorded by subDisp_MeisaiArray. An
                    // unchanged rate, for example one re-confirmed when focus passes through the
                    // cell, does not rewrite the price.
                    if (decimal.Compare(decURKIN_NEW, modSK0501.gdec割引率Old[intMR + 1]) != 0)
                    {
                        decimal decHN定価 = Conversions.ToDecimal(mrsMEISAI[intMR, "HKIN"].Value);
                        // The discount amount is rounded up to a whole unit. For example, HKIN 999
                        // at 10 gives 99.9: Int yields 99, and because 9990 ≠ 9900 it becomes 100,
                        // so the price is 899. With HKIN 1980 at 15 the result 297 is exact and
                        // stays 297.
                        decURKIN_x = Conversion.Int(decHN定価 * decURKIN_NEW / 100);
                        if (decHN定価 * decURKIN_NEW != decURKIN_x * 100) decURKIN_x = decURKIN_x + 1;
                        decURKIN_NEW = decHN定価 - decURKIN_x;  // 売価
                        // The result is ignored here, and gdec割引率Old is not updated by this
                        // branch.
                        fncCell_URKIN(intMR, decURKIN_NEW, bln矢印key);
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Looks up the typed JAN for the current company and the store in txtTenpo, then the
        /// product's department. It fills the descriptive grid columns and rebuilds the row's array
        /// element. The product buffer in modSK0501.gobjSYOHN is replaced on every call.
        /// </summary>
        private string fncCell_JAN(int intMRow)
        {
            // デフォルト値の設定 SYOHN
            modSK0501.gobjSYOHN.mudtSYOHN = new clsSYOHN.mclsSYOHN.Data[1];
            modSK0501.gobjSYOHN.mudtSYOHN[0].mintKAISYA = modSK0501.gintIni会社;
            modSK0501.gobjSYOHN.mudtSYOHN[0].mintTENPO = modMyTool.fncCheck_CInt(txtTenpo.Text);
            modSK0501.gobjSYOHN.mudtSYOHN[0].mlngCD = Conversions.ToLong(mrsMEISAI.ActiveCell.Text);

            // The lookup runs on the one-element key array just built, and on success the found
            // product is read back from element 0.
            if (!modSK0501.gobjSYOHN.fnc商品_get())
            {
                return modMessage.gstrMsg商品未登録;
            }

            // デフォルト値の設定 BUMON
            modSK0501.gobjBumon.mudtBUMON = new clsBUMON.mclsBUMON.Data[1];
            modSK0501.gobjBumon.mudtBUMON[0].mintKAISYA = modSK0501.gintIni会社;
            modSK0501.gobjBumon.mudtBUMON[0].mintCD = modSK0501.gobjSYOHN.mudtSYOHN[0].mintBUMON;

            if (!modSK0501.gobjBumon.fnc部門_get())
            {
                // The department record supplies the item name, the size category used for size
                // names, and the fallback tax type.
                return "アイテム区分 未登録";
            }

            // Grid 項目名の処理
            mrsMEISAI[intMRow, "SIIRE_NM"].Value = modSK0501MF_Get.fncGetNM_MyTable(modSK0501MF_Get.gdtbSIIRE, modSK0501.gobjSYOHN.mudtSYOHN[0].mintSIIRE);
            mrsMEISAI[intMRow, "ITEM"].Value = modSK0501.gobjBumon.mudtBUMON[0].mstrNM;

            // When the selection flag is 0, the colour name is looked up in the colour table by
            // number. Otherwise the product's own colour text is shown. Size at the next branch
            // works the same way.
            if (modSK0501.gintColor_Select == 0)
            {
                mrsMEISAI[intMRow, "COLOR"].Value = modSK0501MF_Get.fncGetNM_MyTable(modSK0501MF_Get.gdtbCOLOR, modSK0501.gobjSYOHN.mudtSYOHN[0].mintCOLONO);
            }
            else
            {
                mrsMEISAI[intMRow, "COLOR"].Value = modSK0501.gobjSYOHN.mudtSYOHN[0].mstrCOLOR;
            }

            if (modSK0501.gintSize_Select == 0)
            {
                mrsMEISAI[intMRow, "SIZE_A"].Value = modSK_Tool.fncGetSIZE_NM(modSK0501.gobjBumon.mudtBUMON[0].mintSIZEKUBN, modSK0501.gobjSYOHN.mudtSYOHN[0].mintSIZENO, 0);
            }
            else
            {
                mrsMEISAI[intMRow, "SIZE_A"].Value = modSK0501.gobjSYOHN.mudtSYOHN[0].mstrSSIZE;
            }

            mrsMEISAI[intMRow, "JAN_NM"].Value = modSK0501.gobjSYOHN.mudtSYOHN[0].mstrNM;
            mrsMEISAI[intMRow, "KISETU"].Value = modSK0501MF_Get.fncGetNM_MyTable(modSK0501MF_Get.gdtb季節, modSK0501.gobjSYOHN.mudtSYOHN[0].mintKISETU);
            // The discount rate is reset for a newly entered product before subSet_MeisaiArray
            // reads it back from the grid.
            mrsMEISAI[intMRow, "WARIBIKI"].Value = 0;
            // A product tax type of 9 means "take it from the department". The department's value
            // is stored into the product buffer so that the array row gets a concrete type.
            if (modSK0501.gobjSYOHN.mudtSYOHN[0].mintURITAX == 9)
            {
                modSK0501.gobjSYOHN.mudtSYOHN[0].mintURITAX = modSK0501.gobjBumon.mudtBUMON[0].mintURITAX; // 消費税区分
            }

            subSet_MeisaiArray(intMRow, modSK0501.gobjSYOHN.mudtSYOHN[0], modSK0501.gobjBumon.mudtBUMON[0].mintSIZEKUBN);

            return "";
        }

        /// <summary>
        /// Builds array row intMRow + 1 from a product record, the grid's discount rate and
        /// quantity, and the text boxes for staff and customer type. Every total is derived here as
        /// unit price × quantity.
        /// </summary>
        private void subSet_MeisaiArray(int intMRow, clsSYOHN.mclsSYOHN.Data udtSYOHN, int intSIZEKUBN)
        {
            decimal decURKIN, decURKINS;
            decimal decURKIN_X, decURKINS_X, decWARI, decKOSU;
            int intIndex;

            decWARI = Conversions.ToDecimal(mrsMEISAI[intMRow, "WARIBIKI"].Value);
            decKOSU = Conversions.ToDecimal(mrsMEISAI[intMRow, "KOSU"].Value);

            // Tax type 0 applies the discount to the exclusive price. Any other value, including
            // non-taxable 2, applies it to the inclusive price.
            if (udtSYOHN.mintURITAX == 0)
            {
                // 外税
                decURKINS_X = Conversion.Int(udtSYOHN.mdecUKIN * decWARI / 100);
                decURKIN = udtSYOHN.mdecUKIN - decURKINS_X;
                // With no discount the master inclusive price is copied as is, so the row keeps
                // the master's figure rather than a recalculated one.
                if (decimal.Compare(decURKINS_X, 0m) == 0)
                {
                    decURKINS = udtSYOHN.mdecUKINS;
                }
                else
                {
                    decURKINS = modMyTool.fncGet税込額(decURKIN, modSK0501.gint端数処理, udtSYOHN.mintBUMON);
                }
            }
            else
            {
                // 内税
                decURKIN_X = Conversion.Int(udtSYOHN.mdecUKINS * decWARI / 100);
                decURKINS = udtSYOHN.mdecUKINS - decURKIN_X;
                if (decimal.Compare(decURKIN_X, 0m) == 0)
                {
                    decURKIN = udtSYOHN.mdecUKIN;
                }
                else
                {
                    decURKIN = modMyTool.fncGet税抜額(decURKINS, modSK0501.gint端数処理, udtSYOHN.mintBUMON);
                }
            }

            // 見出し部
            intIndex = intMRow + 1;
            modSK0501.gudtMeisai[intIndex].intLine = intMRow + 1; // 行番号
            modSK0501.gudtMeisai[intIndex].intMKUBN = udtSYOHN.mintSETKUB; // 変動区分
            modSK0501.gudtMeisai[intIndex].intBGYO = 0;           // 分類行
            modSK0501.gudtMeisai[intIndex].lngTANTO = Conversions.ToLong(txtTanto.Text); // 担当者
            modSK0501.gudtMeisai[intIndex].intSIIRE = udtSYOHN.mintSIIRE; // 仕入先
            modSK0501.gudtMeisai[intIndex].intMAKER = udtSYOHN.mintMAKER; // 分類メーカー
            modSK0501.gudtMeisai[intIndex].intBUMON = udtSYOHN.mintBUMON; // 分類部門

            // These counters and "previous" values are initialised only while intGYO is 0, and
            // this method never sets intGYO. A row with a non-zero intGYO keeps its earlier values
            // when its JAN is replaced.
            if (modSK0501.gudtMeisai[intIndex].intGYO == 0)
            {
                modSK0501.gudtMeisai[intIndex].intKYKSU = 1;// 客数
                modSK0501.gudtMeisai[intIndex].intMIX = 0;           // 分類ミックス
                modSK0501.gudtMeisai[intIndex].intTOKUBAI = 0;   // 分類特売
                modSK0501.gudtMeisai[intIndex].intNKUBN = 0;           // 分類下代
                modSK0501.gudtMeisai[intIndex].intKYKSO1 = 0m;            // 分類客層
                modSK0501.gudtMeisai[intIndex].intZKOSIN = 0;          // 表示修正区分
                modSK0501.gudtMeisai[intIndex].lngJan_Old = 0L;          // 一番最初のJAN の値を保管
                modSK0501.gudtMeisai[intIndex].decZKOSU_Old = 0m;         // 前回数量
                modSK0501.gudtMeisai[intIndex].decZDKEI_Old = 0m;        // 前回定価額
                modSK0501.gudtMeisai[intIndex].decZUKEI_Old = 0m;     // 前回売上額
            }
            // SYOHN テーブル
            modSK0501.gudtMeisai[intIndex].lngJAN = udtSYOHN.mlngCD; // JAN コード
            modSK0501.gudtMeisai[intIndex].intITAK = udtSYOHN.mintITAK;       // アイテム区分
            modSK0501.gudtMeisai[intIndex].intTAXKUBN = udtSYOHN.mintURITAX;  // 消費税区分
            modSK0501.gudtMeisai[intIndex].decKOSU = decKOSU; // 数量

            modSK0501.gudtMeisai[intIndex].decDKIN = udtSYOHN.mdecDKIN;
            modSK0501.gudtMeisai[intIndex].decDKINS = udtSYOHN.mdecDKINS;
            modSK0501.gudtMeisai[intIndex].decUKIN = udtSYOHN.mdecUKIN;
            modSK0501.gudtMeisai[intIndex].decUKINS = udtSYOHN.mdecUKINS;
            modSK0501.gudtMeisai[intIndex].decURKIN = decURKIN;
            modSK0501.gudtMeisai[intIndex].decURKINS = decURKINS;
            // Example: UKIN 1000, URKIN 900, KOSU 2 gives UKEI 2000, URKEN 1800 and NEBK 200. The
            // inclusive fields follow the same pattern.
            modSK0501.gudtMeisai[intIndex].decDKEI = modSK0501.gudtMeisai[intIndex].decDKIN * modSK0501.gudtMeisai[intIndex].decKOSU;
            modSK0501.gudtMeisai[intIndex].decDKEIS = modSK0501.gudtMeisai[intIndex].decDKINS * modSK0501.gudtMeisai[intIndex].decKOSU;
            modSK0501.gudtMeisai[intIndex].decUKEI = modSK0501.gudtMeisai[intIndex].decUKIN * modSK0501.gudtMeisai[intIndex].decKOSU;
            modSK0501.gudtMeisai[intIndex].decUKEIS = modSK0501.gudtMeisai[intIndex].decUKINS * modSK0501.gudtMeisai[intIndex].decKOSU;
            modSK0501.gudtMeisai[intIndex].decURKEN = modSK0501.gudtMeisai[intIndex].decURKIN * modSK0501.gudtMeisai[intIndex].decKOSU;
            modSK0501.gudtMeisai[intIndex].decURKES = modSK0501.gudtMeisai[intIndex].decURKINS * modSK0501.gudtMeisai[intIndex].decKOSU;
            // NEBK is the difference between the list total and the sale total.
            // fncCheckSet_MrsValue later derives the displayed rate from it.
            modSK0501.gudtMeisai[intIndex].decNEBK = modSK0501.gudtMeisai[intIndex].decUKEI - modSK0501.gudtMeisai[intIndex].decURKEN;
            modSK0501.gudtMeisai[intIndex].decNEBKS = modSK0501.gudtMeisai[intIndex].decUKEIS - modSK0501.gudtMeisai[intIndex].decURKES;
            modSK0501.gudtMeisai[intIndex].decSKEIANBN = 0m;
            modSK0501.gudtMeisai[intIndex].decMIXANBN = 0m;
            modSK0501.gudtMeisai[intIndex].decTAXANBN = 0m;
            // The customer type comes from the header text box at the moment the JAN is confirmed,
            // not from the product.
            modSK0501.gudtMeisai[intIndex].intKYKSO = modMyTool.fncCheck_CInt(txt客層.Text);       // 客層
            modSK0501.gudtMeisai[intIndex].strHINBAN = udtSYOHN.mstrHINBAN; // 品番コード
            modSK0501.gudtMeisai[intIndex].intCOLONO = udtSYOHN.mintCOLONO; // カラーNo
            modSK0501.gudtMeisai[intIndex].intSIZENO = udtSYOHN.mintSIZENO;     // サイズNo
            modSK0501.gudtMeisai[intIndex].intKISETU = udtSYOHN.mintKISETU;     // 季節
            modSK0501.gudtMeisai[intIndex].intKIKAKCD1 = udtSYOHN.mintKIKAKCD1; // 規格コード1
            modSK0501.gudtMeisai[intIndex].intKIKAKCD2 = udtSYOHN.mintKIKAKCD2; // 規格コード2
            modSK0501.gudtMeisai[intIndex].intKIKAKCD3 = udtSYOHN.mintKIKAKCD3; // 規格コード3
            modSK0501.gudtMeisai[intIndex].intKIKAKCD4 = udtSYOHN.mintKIKAKCD4; // 規格コード4
            modSK0501.gudtMeisai[intIndex].intKIKAKCD5 = udtSYOHN.mintKIKAKCD5; // 規格コード5
            modSK0501.gudtMeisai[intIndex].intKIKAKCD6 = udtSYOHN.mintKIKAKCD6; // 規格コード6
            modSK0501.gudtMeisai[intIndex].intHINKUBN1 = udtSYOHN.mintHINKUBN1; // 品区分1
            modSK0501.gudtMeisai[intIndex].intHINKUBN2 = udtSYOHN.mintHINKUBN2; // 品区分2
            modSK0501.gudtMeisai[intIndex].intGENKA = udtSYOHN.mintGENKA;       // 原価フラグ
            modSK0501.gudtMeisai[intIndex].intPRES = udtSYOHN.mintPRES;         // 値新フラグ
            modSK0501.gudtMeisai[intIndex].intJAN_Flag = 0;         // JAN 確定フラグ 取消判断に使います
            modSK0501.gudtMeisai[intIndex].strNAME = udtSYOHN.mstrNM;         // 名称
            // The stored colour and size names use the same selection flags as fncCell_JAN, so the
            // array and the grid show the same text.
            if (modSK0501.gintColor_Select == 0)
            {
                modSK0501.gudtMeisai[intIndex].strCOLONAME = modSK0501MF_Get.fncGetNM_MyTable(modSK0501MF_Get.gdtbCOLOR, udtSYOHN.mintCOLONO);// カラーNo名称
            }
            else
            {
                modSK0501.gudtMeisai[intIndex].strCOLONAME = udtSYOHN.mstrCOLOR;// カラーNo名称
            }

            if (modSK0501.gintSize_Select == 0)
            {
                modSK0501.gudtMeisai[intIndex].strSIZENAME = modSK_Tool.fncGetSIZE_NM(intSIZEKUBN, udtSYOHN.mintSIZENO, 0);  // サイズNo名称
            }
            else
            {
                modSK0501.gudtMeisai[intIndex].strSIZENAME = udtSYOHN.mstrSSIZE;  // サイズNo名称
            }
            modSK0501.gudtMeisai[intIndex].intSIRTAX = udtSYOHN.mintSIRTAX;     // 仕入税区分
        }

        /// <summary>
        /// Recomputes the six totals and both discounts of an existing row for a new quantity. Unit
        /// prices, tax type and the other fields stay as they were.
        /// </summary>
        private void subSet_CellKOSU(int intMRow, decimal decKOSU)
        {
            int intIndex;

            // 変動区分、税区分は、ＪＡＮコードの所されなっている。それを使用する
            intIndex = intMRow + 1;
            // With quantity 0, every total and discount of the row becomes 0.
            modSK0501.gudtMeisai[intIndex].decKOSU = decKOSU; // 数量
            modSK0501.gudtMeisai[intIndex].decDKEI = modSK0501.gudtMeisai[intIndex].decDKIN * modSK0501.gudtMeisai[intIndex].decKOSU;
            modSK0501.gudtMeisai[intIndex].decDKEIS = modSK0501.gudtMeisai[intIndex].decDKINS * modSK0501.gudtMeisai[intIndex].decKOSU;
            modSK0501.gudtMeisai[intIndex].decUKEI = modSK0501.gudtMeisai[intIndex].decUKIN * modSK0501.gudtMeisai[intIndex].decKOSU;
            modSK0501.gudtMeisai[intIndex].decUKEIS = modSK0501.gudtMeisai[intIndex].decUKINS * modSK0501.gudtMeisai[intIndex].decKOSU;
            modSK0501.gudtMeisai[intIndex].decURKEN = modSK0501.gudtMeisai[intIndex].decURKIN * modSK0501.gudtMeisai[intIndex].decKOSU;
            modSK0501.gudtMeisai[intIndex].decURKES = modSK0501.gudtMeisai[intIndex].decURKINS * modSK0501.gudtMeisai[intIndex].decKOSU;
            modSK0501.gudtMeisai[intIndex].decNEBK = modSK0501.gudtMeisai[intIndex].decUKEI - modSK0501.gudtMeisai[intIndex].decURKEN;
            modSK0501.gudtMeisai[intIndex].decNEBKS = modSK0501.gudtMeisai[intIndex].decUKEIS - modSK0501.gudtMeisai[intIndex].decURKES;
        }

        /// <summary>
        /// Applies a new sale unit price in the row's own tax mode and derives the price of the
        /// other mode from the discount. It returns true when the price was applied.
        /// </summary>
        private bool fncCell_URKIN(int intMRow, decimal decURKIN_N, bool bln矢印key)
        {
            bool fncCell_URKINRet = false;
            int intIndex;
            decimal decURKIN, decURKINS;

            intIndex = intMRow + 1;

            switch (modSK0501.gudtMeisai[intIndex].intTAXKUBN)
            {
                // For tax type 0 the input is the exclusive price.
                case 0:
                    // 売上外税の時
                    // 外税売単価と内税売単価を求める。
                    if ((decimal.Compare(modSK0501.gudtMeisai[intIndex].decURKIN, decURKIN_N) != 0 | bln矢印key == false))
                    {
                        fncCell_URKINRet = true;
                        modSK0501.gudtMeisai[intIndex].decURKIN = decURKIN_N;
                        // A price equal to the list price takes the master inclusive price
                        // directly, which avoids rounding drift.
                        if (decimal.Compare(modSK0501.gudtMeisai[intIndex].decURKIN, modSK0501.gudtMeisai[intIndex].decUKIN) == 0)
                        {
                            modSK0501.gudtMeisai[intIndex].decURKINS = modSK0501.gudtMeisai[intIndex].decUKINS;
                        }
                        else
                        {
                            // The discount is converted rather than the price. For example, UKIN
                            // 1000, UKINS 1100 and new URKIN 900 give discount 100. If fncGet税込額
                            // returns 110 for it, URKINS becomes 990.
                            decURKIN = modMyTool.fncGet税込額(modSK0501.gudtMeisai[intIndex].decUKIN - modSK0501.gudtMeisai[intIndex].decURKIN, modSK0501.gint端数処理, modSK0501.gudtMeisai[intIndex].intBUMON);
                            modSK0501.gudtMeisai[intIndex].decURKINS = modSK0501.gudtMeisai[intIndex].decUKINS - decURKIN;
                        }
                    }
                    break;

                // Tax type 1 mirrors case 0. The input is the inclusive price, and the exclusive
                // price is derived through fncGet税抜額.
                case 1:
                    // 売上内税の時
                    // 外税売単価と内税売単価を求める。
                    if ((decimal.Compare(modSK0501.gudtMeisai[intIndex].decURKINS, decURKIN_N) != 0 | bln矢印key == false))
                    {
                        fncCell_URKINRet = true;
                        modSK0501.gudtMeisai[intIndex].decURKINS = decURKIN_N;
                        if (decimal.Compare(modSK0501.gudtMeisai[intIndex].decURKINS, modSK0501.gudtMeisai[intIndex].decUKINS) == 0)
                        {
                            modSK0501.gudtMeisai[intIndex].decURKIN = modSK0501.gudtMeisai[intIndex].decUKIN;
                        }
                        else
                        {
                            decURKINS = modMyTool.fncGet税抜額(modSK0501.gudtMeisai[intIndex].decUKINS - modSK0501.gudtMeisai[intIndex].decURKINS, modSK0501.gint端数処理, modSK0501.gudtMeisai[intIndex].intBUMON);
                            modSK0501.gudtMeisai[intIndex].decURKIN = modSK0501.gudtMeisai[intIndex].decUKIN - decURKINS;
                        }
                    }
                    break;

                // A non-taxable row stores the same value as both prices and always reports the
                // price as applied.
                case 2:
                    // 非課税の時
                    fncCell_URKINRet = true;
                    modSK0501.gudtMeisai[intIndex].decURKIN = decURKIN_N;
                    modSK0501.gudtMeisai[intIndex].decURKINS = decURKIN_N;
                    break;

                // An unknown tax type shows a warning and leaves both prices unchanged, so the
                // method returns false.
                default:
                    // エラー
                    string strMSG = "税区分データが不正です。  TAXKUBN = " + modSK0501.gudtMeisai[intIndex].intTAXKUBN.ToString();
                    MessageBox.Show(strMSG, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
            }

            // The totals are recomputed in every case, whether or not a price was applied, using
            // the row's stored quantity and list totals.
            modSK0501.gudtMeisai[intIndex].decURKEN = modSK0501.gudtMeisai[intIndex].decURKIN * modSK0501.gudtMeisai[intIndex].decKOSU;
            modSK0501.gudtMeisai[intIndex].decURKES = modSK0501.gudtMeisai[intIndex].decURKINS * modSK0501.gudtMeisai[intIndex].decKOSU;
            modSK0501.gudtMeisai[intIndex].decNEBK = modSK0501.gudtMeisai[intIndex].decUKEI - modSK0501.gudtMeisai[intIndex].decURKEN;
            modSK0501.gudtMeisai[intIndex].decNEBKS = modSK0501.gudtMeisai[intIndex].decUKEIS - modSK0501.gudtMeisai[intIndex].decURKES;

            return fncCell_URKINRet;
        }

        /// <summary>
        /// Writes a stored array row back to the grid, choosing exclusive or inclusive amounts from
        /// the row's tax type. The same split is used by fncCheckSet_MrsValue when it derives the
        /// rate.
        /// </summary>
        private void subDisp_MeisaiArray(int intMRow)
        {
            int intIndex;

            intIndex = intMRow + 1;

            // Only type 0 shows exclusive amounts. Types 1, 2 and any other value show the
            // inclusive fields.
            if (modSK0501.gudtMeisai[intIndex].intTAXKUBN == 0)
            {
                // 外税の時
                mrsMEISAI[intMRow, "HKIN"].Value = modSK0501.gudtMeisai[intIndex].decUKIN;   // 売上額
                mrsMEISAI[intMRow, "URKIN"].Value = modSK0501.gudtMeisai[intIndex].decURKIN; // 売単価
                mrsMEISAI[intMRow, "NEBIKI"].Value = modSK0501.gudtMeisai[intIndex].decNEBK; // 値引
                mrsMEISAI[intMRow, "URKEI"].Value = modSK0501.gudtMeisai[intIndex].decURKEN; // 売上計
            }
            else
            {
                // 内税の時
                mrsMEISAI[intMRow, "HKIN"].Value = modSK0501.gudtMeisai[intIndex].decUKINS;   // 売上額
                mrsMEISAI[intMRow, "URKIN"].Value = modSK0501.gudtMeisai[intIndex].decURKINS; // 売単価
                mrsMEISAI[intMRow, "NEBIKI"].Value = modSK0501.gudtMeisai[intIndex].decNEBKS; // 値引
                mrsMEISAI[intMRow, "URKEI"].Value = modSK0501.gudtMeisai[intIndex].decURKES;  // 売上計
            }

            mrsMEISAI[intMRow, "KOSU"].Value = modSK0501.gudtMeisai[intIndex].decKOSU; // 数量
            mrsMEISAI[intMRow, "JAN"].Value = modSK0501.gudtMeisai[intIndex].lngJAN;  // JAN
            mrsMEISAI[intMRow, "JAN_NM"].Value = modSK0501.gudtMeisai[intIndex].strNAME;  // 商品名称
            mrsMEISAI[intMRow, "HINBAN_CD"].Value = modSK0501.gudtMeisai[intIndex].strHINBAN;  // 品番コード
            mrsMEISAI[intMRow, "SIZE_A"].Value = modSK0501.gudtMeisai[intIndex].strSIZENAME; // サイズ名称
            mrsMEISAI[intMRow, "COLOR"].Value = modSK0501.gudtMeisai[intIndex].strCOLONAME; // カラー名称
            // Records the rate now in the grid as the baseline for the WARIBIKI case of
            // fncCheckSet_MrsValue. A later edit that leaves the rate unchanged then does not
            // recompute the price.
            modSK0501.gdec割引率Old[intMRow + 1] = Conversions.ToDecimal(mrsMEISAI[intMRow, "WARIBIKI"].Value); // はずみ対策
        }
    }
}
