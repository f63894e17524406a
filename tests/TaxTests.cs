using SK0501;
using Xunit;

namespace SK0501.Tests
{
    public class TaxTests
    {
        [Theory]
        [InlineData(true, 105, 0, 10, 115)]   // 10%: 税 10.5 切り捨て
        [InlineData(true, 105, 1, 10, 116)]   // 四捨五入
        [InlineData(true, 104, 1, 10, 114)]
        [InlineData(true, 104, 2, 10, 115)]   // 切り上げ
        [InlineData(true, 500, 2, 30, 500)]   // 非課税の部門
        [InlineData(false, 100, 0, 20, 93)]   // 8%: 税 7.41
        [InlineData(false, 100, 2, 20, 92)]
        [InlineData(false, 1080, 1, 20, 1000)]
        public void TaxByDepartmentRateAndRounding(bool bln税込, int intKIN, int int端数処理, int intBUMON, int intExpected)
        {
            using (new Screen())
            {
                decimal decKIN = bln税込 ? modMyTool.fncGet税込額(intKIN, int端数処理, intBUMON) : modMyTool.fncGet税抜額(intKIN, int端数処理, intBUMON);
                Assert.Equal(intExpected, decKIN);
            }
        }
    }
}
