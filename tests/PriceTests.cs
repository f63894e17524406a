using System.Linq;
using System.Windows.Forms;
using SK0501;
using Xunit;

namespace SK0501.Tests
{
    public class PriceTests
    {
        private static string[] Line(Screen scr, int row) => new[] { "URKIN", "WARIBIKI", "NEBIKI", "URKEI" }.Select(k => scr[row, k]).ToArray();

        [Fact]
        public void QuantityGivesTheLineTotals()
        {
            using (Screen scr = new Screen())
            {
                Assert.True(scr.Type(0, "JAN", "4900000000016"));
                Assert.True(scr.Type(0, "KOSU", "3"));
                Assert.Equal(new[] { "1000", "0", "0", "3000" }, Line(scr, 0));
                Assert.False(scr.Type(0, "KOSU", "0"));  // 最後の行でなければ 0 は不可
                Assert.True(scr.Type(0, "KOSU", "2"));
                Assert.True(scr.Type(1, "KOSU", "0"));
            }
        }

        [Fact]
        public void SellingPriceGivesBothPricesAndTheRate()
        {
            using (Screen scr = new Screen())
            {
                Assert.True(scr.Type(0, "JAN", "4900000000016"));  // 外税 1000 / 1100, 10%
                Assert.True(scr.Type(0, "KOSU", "3"));
                Assert.True(scr.Type(0, "URKIN", "900"));
                Assert.Equal(new[] { "900", "10", "300", "2700" }, Line(scr, 0));
                Assert.Equal(990m, modSK0501.gudtMeisai[1].decURKINS);

                Assert.True(scr.Type(1, "JAN", "4900000000023"));  // 内税 1000 / 1080, 8%
                Assert.True(scr.Type(1, "KOSU", "2"));
                Assert.True(scr.Type(1, "URKIN", "972"));
                Assert.Equal(new[] { "972", "10", "216", "1944" }, Line(scr, 1));
                Assert.Equal(900m, modSK0501.gudtMeisai[2].decURKIN);

                Assert.True(scr.Type(2, "JAN", "4900000000030"));  // 非課税
                Assert.True(scr.Type(2, "URKIN", "450"));
                Assert.Equal(new[] { 450m, 450m }, new[] { modSK0501.gudtMeisai[3].decURKIN, modSK0501.gudtMeisai[3].decURKINS });
            }
        }

        [Fact]
        public void RateGivesTheSellingPriceRoundedUp()
        {
            using (Screen scr = new Screen())
            {
                Assert.True(scr.Type(0, "JAN", "4900000000016"));
                Assert.True(scr.Type(0, "KOSU", "3"));
                Assert.True(scr.Type(0, "WARIBIKI", "15"));
                Assert.Equal(new[] { "850", "15", "450", "2550" }, Line(scr, 0));

                Assert.True(scr.Type(1, "JAN", "4900000000054"));  // 30 円
                Assert.True(scr.Type(1, "KOSU", "1"));
                Assert.True(scr.Type(1, "WARIBIKI", "5"));
                Assert.Equal("28", scr[1, "URKIN"]);
                Assert.True(scr.Type(1, "URKIN", "28", Keys.Down));  // 矢印キーで通過: 割引率はそのまま
                Assert.Equal("5", scr[1, "WARIBIKI"]);
                Assert.True(scr.Type(1, "URKIN", "28"));             // Tab: 売単価から計算し直す
                Assert.Equal("7", scr[1, "WARIBIKI"]);
            }
        }

        [Fact]
        public void The101stRowIsRefusedAndTheCursorMovesOn()
        {
            using (Screen scr = new Screen())
            {
                Assert.True(scr.Type(0, "JAN", "4900000000016"));
                scr.Grid.MaxMRows = 101;
                Assert.True(scr.Type(100, "JAN", "4900000000016"));
                Assert.Contains("登録は最大 100行までです。", scr.Messages.Single());
                Assert.Equal((100, "JAN_NM"), (scr.Grid.ActiveMRowIndex, scr.Grid.ActiveCellKey));
                Assert.Equal("0", scr[100, "JAN"]);
            }
        }
    }
}
