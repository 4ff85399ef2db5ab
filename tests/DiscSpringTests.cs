/*
 * Exercises the disc spring calculators with xUnit: a single disc, stacks built from a given or
 * auto-sized disc, a slotted disc, and the inputs they refuse. Each case fills a parameter object,
 * builds the calculator with it, asserts the bool that Calculation() returns, then checks the
 * results on the calculator's Para. Disc() supplies only material values from the first entry of
 * each 材料数据 disc table, and DiscA50() adds fixed dimensions on top of it. Tests that start from
 * Disc() alone therefore leave the dimensions for auto-sizing to choose.
 */
using System;
using Xunit;

namespace 弹簧设计.Tests
{
    // 单片碟簧、碟簧组、开槽碟簧的Calculation()
    public class DiscSpringTests
    {
        // 60Si2MnA
        static BS_Parameters Disc()
        {
            // Only material values are set here; D, d, t and H0 stay zero, and the auto-sizing
            // tests need them that way.
            return new BS_Parameters { E = 材料数据.BS_Material_E[0], Nu = 材料数据.BS_Material_Nu[0], SigmaS = 材料数据.FindBS_SigmaS(0), Rou = 材料数据.BS_Material_Rou[0] };
        }

        // A系列 D 50
        static BS_Parameters DiscA50()
        {
            BS_Parameters p = Disc();
            p.D = 50; p.d = 25.4; p.t = 3; p.H0 = 4.1;
            return p;
        }

        /// <summary>
        /// ok is the expected return value of Calculation(), so refusal tests pass false and then
        /// read INFO on the returned Para.
        /// </summary>
        static BSZ_Parameters Calc(BSZ_Parameters para, bool ok = true)
        {
            BellevilleSpringZu spring = new BellevilleSpringZu(para);
            Assert.Equal(ok, spring.Calculation());
            return spring.Para;
        }

        [Fact]
        public void Single_disc_gives_deflection_and_curve_under_a_load()
        {
            BS_Parameters p = DiscA50();
            p.F = 9000;
            BellevilleSpring spring = new BellevilleSpring(p);
            Assert.True(spring.Calculation());
            p = spring.Para;
            // The curve runs from the origin to the flat deflection H0 − t = 4.1 − 3 = 1.1, in 101
            // points (data_num + 1 with the default 100 segments), and its last load equals Fc.
            Assert.Equal(0.606, p.S, 6);
            Assert.Equal(11976.45, p.F75, 2);
            Assert.Equal(15640.05, p.Fc, 2);
            Assert.Equal(0.9, p.Sj);
            Assert.Equal(101, p.Data.Length);
            Assert.Equal(new System.Drawing.PointF(0, 0), p.Data[0]);
            Assert.Equal(1.1, p.Data[100].X, 5);
            Assert.Equal(15640.05, p.Data[100].Y, 2);
        }

        [Fact]
        public void Given_stack_gives_deflections_under_two_loads()
        {
            BSZ_Parameters p = new BSZ_Parameters { BS_Para = DiscA50(), n = 2, i = 4, F1 = 8000, F2 = 16000 };
            p = Calc(p);
            // Hz = i·(H0 + (n − 1)·t) = 4·(4.1 + 3) = 28.4, and Fc is n times the single-disc
            // value: 2 × 15640.05 = 31280.10.
            Assert.Equal(28.4, p.Hz, 9);
            Assert.Equal(31280.10, p.Fc, 2);
            Assert.Equal(1.032, p.S1, 6);
            Assert.Equal(2.14, p.S2, 6);
            Assert.Equal("0.23～0.49", p.Rw);
            Assert.Equal(">2E6,σⅡmin:396.6,σⅢmin:384.5", p.Lf);
            Assert.Equal("内:0.4；外:0.6", p.Delta);
            Assert.Null(p.INFO);
        }

        [Fact]
        public void Stack_is_auto_sized_from_series_B()
        {
            BSZ_Parameters p = new BSZ_Parameters { BS_Para = Disc(), AutoSize = true, Series = 4, F2 = 5000, S2 = 6 };
            // AutoSize with Series 4 picks the 25/12.2/0.9/1.6 disc from a standard table and the
            // counts n = 6 and i = 12 for F2 and S2. F2 is then replaced by the load the stack
            // actually gives, 5002.19.
            p = Calc(p);
            Assert.Equal(25, p.BS_Para.D);
            Assert.Equal(12.2, p.BS_Para.d);
            Assert.Equal(0.9, p.BS_Para.t);
            Assert.Equal(1.6, p.BS_Para.H0);
            Assert.Equal(6, p.n);
            Assert.Equal(12, p.i);
            Assert.Equal(5002.19, p.F2, 2);
            Assert.Equal("0.00～0.71", p.Rw);
        }

        [Fact]
        public void Stack_with_reduced_thickness_is_auto_sized_from_the_combined_table()
        {
            // 先找到的与最合适的
            foreach (bool method in new[] { false, true })
            {
                // Series 0 with Head = true uses the combined table. Both values of Method must
                // land on the same D 225 disc, with reduced thickness tp 11.25 under t 12, one
                // disc in parallel and five in series.
                BSZ_Parameters p = new BSZ_Parameters { BS_Para = Disc(), AutoSize = true, Series = 0, Head = true, Method = method, F2 = 100000, S2 = 10 };
                p = Calc(p);
                Assert.Equal(225, p.BS_Para.D);
                Assert.Equal(12, p.BS_Para.t);
                Assert.Equal(11.25, p.BS_Para.tp);
                Assert.True(p.BS_Para.Head);
                Assert.Equal(1, p.n);
                Assert.Equal(5, p.i);
            }
        }

        [Fact]
        public void Given_disc_without_n_and_i_takes_its_parallel_count_from_F2_and_F75()
        {
            // F2 / (F75·1.15) = 25000 / 13772.9 → n = 2
            BSZ_Parameters p = new BSZ_Parameters { BS_Para = DiscA50(), F2 = 25000, S2 = 4 };
            // Only F2 and S2 accompany the disc, yet both counts come out of the calculation: n
            // from the load ratio and i = 5 alongside it.
            p = Calc(p);
            Assert.Equal(2, p.n);
            Assert.Equal(5, p.i);
            Assert.Equal("0.00～0.73", p.Rw);
        }

        [Fact]
        public void Slotted_disc_gives_deflections_and_stress_under_two_loads()
        {
            // With F1 and F2 given, the slotted disc gets a deflection for each load and a stress
            // Sigma. INFO stays null because nothing was dropped or warned about.
            BSC_Parameters p = new BSC_Parameters { D = 80, Dm = 40, d = 20, t = 2, L0 = 4, b1 = 3, Z = 6, E = 206000, Nu = 0.3, SigmaS = 1500, Rou = 7.85, F1 = 500, F2 = 1000 };
            BellevilleSpring_Cao spring = new BellevilleSpring_Cao(p);
            Assert.True(spring.Calculation());
            p = spring.Para;
            Assert.Equal(1460.59, p.Fc, 2);
            Assert.Equal(0.5696, p.S1, 4);
            Assert.Equal(1.2936, p.S2, 4);
            Assert.Equal(349.61, p.Sigma, 2);
            Assert.Equal("0.27～0.61", p.Rw);
            Assert.Null(p.INFO);
        }

        [Theory]
        [InlineData(22, 3, 1.1395)]   // b1/b2 = 0.55，介于0.6与0.5之间
        [InlineData(2, 0.5, 1.4455)]  // b1/b2 = 0.05，介于0.1与表末0之间
        public void Slot_factor_is_interpolated_between_its_table_neighbours(double d, double b1, double C)
        {
            // Only d and b1 change between rows while Z and the other dimensions stay fixed, so
            // b1/b2 alone selects the table rows the factor lies between.
            BSC_Parameters p = new BSC_Parameters { D = 80, Dm = 40, d = d, t = 2, L0 = 4, b1 = b1, Z = 6, E = 206000, Nu = 0.3, SigmaS = 1500 };
            BellevilleSpring_Cao spring = new BellevilleSpring_Cao(p);
            Assert.True(spring.Calculation());
            p = spring.Para;
            // Sc = 碟簧部分的压平变形 + 开槽部分变形，后者与C成正比
            double slot = Math.Pow(p.Dm - p.d, 3) * (1 - p.Nu * p.Nu) * p.Fc / (2 * p.E * Math.Pow(p.t, 3) * p.b2 * p.Z);
            // Subtracting the flat disc part from Sc and dividing by slot recovers the
            // calculator's C; the 9-place tolerance expects linear interpolation rather than the
            // nearer row's value.
            Assert.Equal(C, (p.Sc - (1 - p.d / p.D) * p.H / (1 - p.Dm / p.D)) / slot, 9);
        }

        [Fact]
        public void A_missing_dimension_is_refused()
        {
            BS_Parameters disc = DiscA50();
            // t = 0 leaves the single disc without a required dimension, and the slotted disc
            // below omits Z. Both return false with the message in INFO.
            disc.t = 0;
            BellevilleSpring single = new BellevilleSpring(disc);
            Assert.False(single.Calculation());
            Assert.Contains("缺少参数！", single.Para.INFO);
            BellevilleSpring_Cao slotted = new BellevilleSpring_Cao(new BSC_Parameters { D = 80, Dm = 40, d = 20, t = 2, L0 = 4, b1 = 3, E = 206000, Nu = 0.3, SigmaS = 1500 });
            Assert.False(slotted.Calculation());
            Assert.Contains("缺少参数！", slotted.Para.INFO);
        }

        [Fact]
        public void A_deflection_past_flat_is_reported_and_dropped()
        {
            BS_Parameters p = DiscA50();
            // S = 2 exceeds the flat deflection 1.1, yet Calculation() still returns true. The
            // excess is reported in INFO and S is reset to 0.
            p.S = 2;
            BellevilleSpring spring = new BellevilleSpring(p);
            Assert.True(spring.Calculation());
            Assert.Contains("指定变形超过了压平变形！", spring.Para.INFO);
            Assert.Equal(0, spring.Para.S);
        }

        [Fact]
        public void Auto_sizing_needs_both_working_values_and_a_standard_series()
        {
            // The first case lacks S2. The second gives both working values but Series 2, which
            // cannot be auto-sized.
            BSZ_Parameters p = new BSZ_Parameters { BS_Para = Disc(), AutoSize = true, Series = 4, F2 = 5000 };
            Assert.Contains("缺少工作参数！", Calc(p, false).INFO);
            p = new BSZ_Parameters { BS_Para = Disc(), AutoSize = true, Series = 2, F2 = 5000, S2 = 6 };
            Assert.Contains("自定义碟簧系列不能执行自动计算碟簧尺寸！", Calc(p, false).INFO);
        }
    }
}
