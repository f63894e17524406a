using System.Linq;
using SK0501;
using Xunit;

namespace SK0501.Tests
{
    public class JanTests
    {
        [Fact]
        public void JanFillsTheRowAndAddsANewLine()
        {
            using (Screen scr = new Screen())
            {
                Assert.Equal("*", scr.Grid.RowHeaders[0, 0, 0].Caption);
                Assert.True(scr.Type(0, "JAN", "4900000000016"));
                Assert.Equal(new[] { "4900000000016", "Tシャツ", "T-001", "東西商事", "衣料", "ホワイト", "M", "春夏", "0", "1000", "0", "1000", "0", "0" },
                    new[] { "JAN", "JAN_NM", "HINBAN_CD", "SIIRE_NM", "ITEM", "COLOR", "SIZE_A", "KISETU", "KOSU", "HKIN", "WARIBIKI", "URKIN", "NEBIKI", "URKEI" }.Select(k => scr[0, k]));
                Assert.Equal("1", scr.Grid.RowHeaders[0, 0, 0].Caption);
                Assert.Equal("*", scr.Grid.RowHeaders[1, 0, 0].Caption);

                Assert.True(scr.Type(1, "JAN", "4900000000023"));
                Assert.Equal("緑茶", scr[1, "JAN_NM"]);
                Assert.Equal("2", scr.Grid.RowHeaders[1, 0, 0].Caption);
                Assert.Equal(3, scr.Grid.MaxMRows);
                Assert.Empty(scr.Messages);
            }
        }

        [Fact]
        public void RefusedJanWarnsAndKeepsTheCell()
        {
            using (Screen scr = new Screen())
            {
                Assert.False(scr.Type(0, "JAN", "4900000000017"));  // チェックデジット違い
                Assert.False(scr.Type(0, "JAN", "4900000000092"));  // 商品マスターに無い
                Assert.False(scr.Type(0, "JAN", "4900000000061"));  // 部門マスターに無い
                Assert.Equal(3, scr.Messages.Count);
                Assert.Contains("JAN", scr.Messages[0]);
                Assert.Contains(modMessage.gstrMsg商品未登録, scr.Messages[1]);
                Assert.Contains("アイテム区分 未登録", scr.Messages[2]);
                Assert.Equal(1, scr.Grid.MaxMRows);

                Assert.True(scr.Type(0, "JAN", "4900000000016"));
                Assert.False(scr.Type(0, "JAN", ""));  // JAN 0 は最後の行だけ
                Assert.True(scr.Type(0, "JAN", "4900000000016"));
                Assert.True(scr.Type(1, "JAN", ""));
            }
        }

        [Fact]
        public void Uritax9TakesTheDepartmentsTaxClass()
        {
            using (Screen scr = new Screen())
            {
                Assert.True(scr.Type(0, "JAN", "4900000000047"));
                Assert.Equal(1, modSK0501.gudtMeisai[1].intTAXKUBN);
                Assert.Equal("540", scr[0, "HKIN"]);  // 内税の売価
            }
        }

        [Fact]
        public void ColourAndSizeComeFromTheMastersOrTheProduct()
        {
            using (Screen scr = new Screen())
            {
                Assert.True(scr.Type(0, "JAN", "4900000000030"));  // カラー 0, サイズ 0 はマスターに無い
                Assert.Equal(new[] { "", "", "通年" }, new[] { scr[0, "COLOR"], scr[0, "SIZE_A"], scr[0, "KISETU"] });
                Assert.Equal("", modSK0501.gudtMeisai[1].strSIZENAME);

                modSK0501.gintColor_Select = 1;
                modSK0501.gintSize_Select = 1;
                Assert.True(scr.Type(1, "JAN", "4900000000016"));
                Assert.Equal(new[] { "白", "中" }, new[] { scr[1, "COLOR"], scr[1, "SIZE_A"] });
                Assert.Equal("白", modSK0501.gudtMeisai[2].strCOLONAME);
            }
        }

        [Fact]
        public void JanCheckDigitAndLength()
        {
            Assert.True(modMyTool.fncCheckJAN_Tool("49000016", true));
            Assert.True(modMyTool.fncCheckJAN_Tool("4900000000016", true));
            Assert.False(modMyTool.fncCheckJAN_Tool("49000017", true));
            Assert.False(modMyTool.fncCheckJAN_Tool("490000000001", true));
            Assert.False(modMyTool.fncCheckJAN_Tool("4900000000O16", true));
            Assert.Equal(0, modMyTool.fncCheck_CInt(""));
            Assert.Equal(12, modMyTool.fncCheck_CInt("12"));
        }
    }
}
