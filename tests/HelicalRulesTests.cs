/*
 * Calls the static rounding helpers and the 材料数据 lookups directly, without running a design. Each
 * rounding helper takes its value by ref and overwrites it in place, and its bool arguments choose
 * the series used.
 */
using Xunit;

namespace 弹簧设计.Tests
{
    // 圆柱螺旋弹簧尺寸圆整与材料查表的规则
    public class HelicalRulesTests
    {
        [Fact]
        public void Wire_diameter_rounds_up_to_the_series_or_the_first_series()
        {
            double d = 1.65;
            // The same 1.65 rounds up to 1.8 with the first flag and to 2 with the second, so the
            // flags change the series while the direction stays upward.
            HelicalSpring.Spring_d_Round(ref d, true, false);
            Assert.Equal(1.8, d);
            d = 1.65;
            HelicalSpring.Spring_d_Round(ref d, false, true);
            Assert.Equal(2, d);
        }

        [Fact]
        public void Mean_diameter_rounds_down_to_the_series()
        {
            double D = 24.9;
            HelicalSpring.Spring_D_Round(ref D, true, false);
            Assert.Equal(22, D);
        }

        [Fact]
        public void Free_height_and_compression_coils_take_the_nearest_series_value()
        {
            double H0 = 61.2;
            // 61.2 goes up to 62 and 6.64 goes down to 6.5, so these helpers take the nearest
            // series value in either direction.
            HelicalSpring.Spring_H0_Round(ref H0, true);
            Assert.Equal(62, H0);
            double n = 6.64;
            CompressionSpring.Spring_n_Round(ref n, true);
            Assert.Equal(6.5, n);
        }

        [Fact]
        public void Ranged_table_entries_give_their_midpoint()
        {
            // 碳素弹簧钢丝SM型，d = 0.31取0.32档"2350～2630"
            Assert.Equal(2490, 材料数据.FindRm(1, 0, 0.31));
            // "(0.38～0.45)σb"，拉伸弹簧再乘0.8
            Assert.Equal(0.415, 材料数据.FindTaoP("CS", 2, 0), 6);
            Assert.Equal(0.332, 材料数据.FindTaoP("ES", 2, 0), 6);
        }
    }
}
