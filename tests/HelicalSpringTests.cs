/*
 * Runs the compression, extension and torsion spring designs end to end through Calculation() and
 * checks the rounded dimensions, safety-factor strings, life bands and warnings they produce. The
 * factory methods share one material index and load class. Each Calc overload builds its
 * calculator, asserts the expected return value and returns Para, so INFO can be examined
 * afterwards. The cases cover full designs from loads and travel, single rules such as the
 * curvature factor, end coils and life bands, and input combinations that are refused or partly
 * dropped.
 */
using Xunit;

namespace 弹簧设计.Tests
{
    // 压缩、拉伸、扭转弹簧的Calculation()
    public class HelicalSpringTests
    {
        // 碳素弹簧钢丝SM型，Ⅲ类载荷
        static CS_Parameters CS()
        {
            return new CS_Parameters { Material = 1, G = 材料数据.Material_G[1], E = 材料数据.Material_E[1], Rou = 材料数据.Material_Rou[1], Kt = 1, Ks = 1, LoadType = 1 };
        }

        static ES_Parameters ES()
        {
            return new ES_Parameters { Material = 1, G = 材料数据.Material_G[1], E = 材料数据.Material_E[1], Rou = 材料数据.Material_Rou[1], Kt = 1, Ks = 1, LoadType = 1 };
        }

        static TS_Parameters TS()
        {
            // Unlike CS() and ES(), no G is set for the torsion spring; only E is supplied.
            return new TS_Parameters { Material = 1, E = 材料数据.Material_E[1], Rou = 材料数据.Material_Rou[1], Kt = 1, Ks = 1, LoadType = 1 };
        }

        /// <summary>
        /// ok is the expected return value. A warning can sit in INFO even when Calculation()
        /// returns true, and several tests below rely on that.
        /// </summary>
        static CS_Parameters Calc(CS_Parameters para, bool ok = true)
        {
            CompressionSpring spring = new CompressionSpring(para);
            Assert.Equal(ok, spring.Calculation());
            return spring.Para;
        }

        static ES_Parameters Calc(ES_Parameters para, bool ok = true)
        {
            ExtensionSpring spring = new ExtensionSpring(para);
            Assert.Equal(ok, spring.Calculation());
            return spring.Para;
        }

        static TS_Parameters Calc(TS_Parameters para, bool ok = true)
        {
            TorsionSpring spring = new TorsionSpring(para);
            Assert.Equal(ok, spring.Calculation());
            return spring.Para;
        }

        [Fact]
        public void Compression_spring_is_designed_from_loads_and_travel()
        {
            CS_Parameters p = CS();
            p.F1 = 100; p.F2 = 300; p.h = 20;
            // From loads and travel alone the design chooses d, D and n, and the stability line
            // uses H0/D = 80.944/19.1 ≈ 4.24.
            p = Calc(p);
            Assert.Equal(3.1, p.d);
            Assert.Equal(19.1, p.D);
            Assert.Equal(13.01, p.n);
            Assert.Equal(80.944, p.H0);
            Assert.Equal("满足:1.51>(1.1～1.3)", p.Sp);
            Assert.Equal("满足:1.18>(1.1～1.3)", p.Sj1);
            Assert.Equal("合格:高径比=4.24<5.3", p.Stability);
            Assert.Equal(">1E7(耐疲劳钢丝)", p.Life);
            Assert.Equal("0.27～0.80", p.Rw);
            Assert.Null(p.INFO);
        }

        [Fact]
        public void Extension_spring_is_designed_with_initial_tension()
        {
            ES_Parameters p = ES();
            // isF0 asks for an initial tension to be designed in; it comes out as 34.97, below F1
            // = 50.
            p.F1 = 50; p.F2 = 150; p.h = 20; p.isF0 = true;
            p = Calc(p);
            Assert.Equal(2.4, p.d);
            Assert.Equal(15, p.D);
            Assert.Equal(19.29, p.n);
            Assert.Equal(34.97, p.F0);
            Assert.Equal("满足:1.83>(1.1～1.3)", p.Sp);
            Assert.Equal("满足:1.47>(1.1～1.3)", p.Sj1);
            Assert.Equal(">1E7(耐疲劳钢丝)", p.Life);
            Assert.Equal("0.24～0.71", p.Rw);
            Assert.Null(p.INFO);
        }

        [Fact]
        public void Torsion_spring_is_designed_from_torques_and_working_angle()
        {
            TS_Parameters p = TS();
            p.T1 = 1000; p.T2 = 3000; p.FaiH = 60;
            // St reports a failure here, yet Calculation() still returns true, because ok defaults
            // to true.
            p = Calc(p);
            Assert.Equal(3.4, p.d);
            Assert.Equal(20.4, p.D);
            Assert.Equal(11.04, p.n);
            Assert.Equal(345.6, p.Alpha0);
            Assert.Equal("满足:1.48>(1.1～1.3)", p.Sj);
            Assert.Equal("不合格:Nmin=235.60>n=11.04", p.St);
            Assert.Equal(">1E7(耐疲劳钢丝)", p.Life);
            Assert.Equal("0.23～0.68", p.Rw);
        }

        [Fact]
        public void Torsion_curvature_factor_follows_the_spring_index()
        {
            TS_Parameters p = TS();
            // C = D/d = 12/2 = 6, so the curvature factor is (144 − 6 − 1)/(4·6·5) = 137/120 ≈
            // 1.1417.
            p.d = 2; p.D = 12; p.n = 5.25; p.T2 = 600;
            p = Calc(p);
            // (4C² − C − 1) / (4C(C − 1))，C = 6
            Assert.Equal(137.0 / 120, p.K, 9);
            Assert.Equal("满足:1.67>(1.1～1.3)", p.Sj);
        }

        [Fact]
        public void Stainless_wire_at_infinite_life_gets_the_lower_fatigue_limit()
        {
            CS_Parameters c = CS();
            // Material 20 under the same loads gives lower factors than the default material: 1.41
            // against 1.51 and 1.71 against 1.83.
            c.Material = 20; c.F1 = 100; c.F2 = 300; c.h = 20;
            Assert.Equal("满足:1.41>(1.1～1.3)", Calc(c).Sp);
            ES_Parameters e = ES();
            e.Material = 20; e.F1 = 50; e.F2 = 150; e.h = 20;
            Assert.Equal("满足:1.71>(1.1～1.3)", Calc(e).Sp);
        }

        [Fact]
        public void Mean_diameter_for_a_given_wire_is_sized_from_the_increased_load()
        {
            CS_Parameters c = CS();
            // With d fixed, only D is sized, from the increased load F2·lamda1 = 300 × 1.25 = 375.
            // The extension case sizes D for d = 2.5 in the same way.
            c.F1 = 100; c.F2 = 300; c.h = 20; c.d = 3;
            c = Calc(c);
            Assert.Equal(17.5, c.D);
            Assert.Equal("满足:1.16>(1.1～1.3)", c.Sj1);
            ES_Parameters e = ES();
            e.F1 = 50; e.F2 = 150; e.h = 20; e.d = 2.5;
            e = Calc(e);
            Assert.Equal(16.8, e.D);
            Assert.Equal("满足:1.50>(1.1～1.3)", e.Sj1);
        }

        [Fact]
        public void Each_tapered_end_is_checked_with_its_own_end_coils()
        {
            ES_Parameters p = ES();
            // nr = 2 with end diameter De = 10 matches the mean diameter and yields H0 59.094. nr
            // = 0.5 is reported as a mismatch while the calculation still returns true.
            p.F1 = 50; p.F2 = 150; p.h = 20; p.Head_R = 7; p.nr = 2; p.De = 10;
            p = Calc(p);
            Assert.Equal(59.094, p.H0, 3);
            Assert.Null(p.INFO);
            p = ES();
            p.F1 = 50; p.F2 = 150; p.h = 20; p.Head_R = 7; p.nr = 0.5; p.De = 10;
            Assert.Contains("弹簧末端中径和无效圈数与弹簧中径不匹配！", Calc(p).INFO);
        }

        [Fact]
        public void Double_torsion_spring_checks_the_coils_of_each_side()
        {
            TS_Parameters p = TS();
            // Head 3 is the double torsion case. Halving n gives 4.9 coils per side for 9.8, which
            // passes, but 2.8 for 5.6, which falls below three.
            p.Head = 3; p.d = 2; p.D = 12; p.n = 9.8; p.T1 = 200; p.T2 = 600;
            p = Calc(p);
            Assert.Equal(9.8, p.n, 9);
            Assert.DoesNotContain("平列双扭弹簧两边有效圈数应各不少于3圈！", p.INFO);
            p = TS();
            p.Head = 3; p.d = 2; p.D = 12; p.n = 5.6; p.T1 = 200; p.T2 = 600;
            Assert.Contains("平列双扭弹簧两边有效圈数应各不少于3圈！", Calc(p).INFO);
        }

        [Fact]
        public void Life_above_the_lower_stress_ratio_reads_its_Goodman_band()
        {
            CS_Parameters c = CS();
            // With d, D and n all fixed, nothing is sized; the loads alone set the stress ratios
            // that select the life band.
            c.d = 3; c.D = 18; c.n = 10; c.F1 = 163; c.F2 = 391;
            c = Calc(c);
            // Gama1 = 0.20，Gama2 = 0.48 在b6与b7之间
            Assert.Equal("2.69E4(耐疲劳钢丝)", c.Life);
        }

        [Fact]
        public void A_working_length_under_solid_length_is_dropped_when_H0_comes_from_H1()
        {
            CS_Parameters c = CS();
            // H0 comes from H1 because no H0 is given. H2 = 30 falls under the solid length, so F2
            // and H2 are both cleared to 0 with a warning, and the design continues.
            c.d = 3; c.D = 18; c.n = 10; c.F2 = 200; c.H1 = 40; c.H2 = 30;
            c = Calc(c);
            Assert.Contains("工作载荷长度F2应大于压并长度！", c.INFO);
            Assert.Equal(0, c.F2);
            Assert.Equal(0, c.H2);
        }

        [Fact]
        public void A_travel_with_one_working_length_is_accepted()
        {
            CS_Parameters c = CS();
            // One working length plus travel is enough: H1 ≈ H2 + h = 80, and H0 = 90.01 follows.
            // The extension spring keeps its given H2 = 80.
            c.F1 = 100; c.F2 = 300; c.h = 20; c.H2 = 60;
            c = Calc(c);
            Assert.Equal(80.007, c.H1, 3);
            Assert.Equal(90.01, c.H0);
            ES_Parameters e = ES();
            e.F1 = 50; e.F2 = 150; e.h = 20; e.H2 = 80;
            Assert.Equal(80, Calc(e).H2);
        }

        [Fact]
        public void A_design_without_load_is_refused()
        {
            // Only the travel or angle is set, so every spring kind lacks a load and returns
            // false.
            CS_Parameters c = CS();
            c.h = 20;
            Assert.Contains("请输入工作载荷！", Calc(c, false).INFO);
            ES_Parameters e = ES();
            e.h = 20;
            Assert.Contains("请输入工作载荷！", Calc(e, false).INFO);
            TS_Parameters t = TS();
            t.FaiH = 60;
            Assert.Contains("请输入工作载荷！", Calc(t, false).INFO);
        }

        [Fact]
        public void A_mean_diameter_not_above_the_wire_is_refused()
        {
            CS_Parameters c = CS();
            // D equal to d is refused as well as D below d, so D must strictly exceed d.
            c.d = 5; c.D = 5; c.F2 = 300; c.h = 20;
            Assert.Contains("弹簧中径D应大于钢丝直径d！", Calc(c, false).INFO);
            ES_Parameters e = ES();
            e.d = 5; e.D = 4; e.F2 = 150; e.h = 20;
            Assert.Contains("弹簧中径D应大于钢丝直径d！", Calc(e, false).INFO);
            TS_Parameters t = TS();
            t.d = 5; t.D = 5; t.T2 = 3000; t.FaiH = 60;
            Assert.Contains("弹簧中径D应大于钢丝直径d！", Calc(t, false).INFO);
        }

        [Fact]
        public void A_travel_that_disagrees_with_the_working_lengths_is_refused()
        {
            CS_Parameters c = CS();
            // H1 − H2 = 50 − 30 = 20 disagrees with h = 10. The extension case gives H2 − H1 = 20,
            // and the torsion case gives Fai2 − Fai1 = 40 against FaiH = 10.
            c.F1 = 100; c.F2 = 300; c.H1 = 50; c.H2 = 30; c.h = 10;
            Assert.Contains("输入工作行程与由工作载荷长度计算的行程不一致！", Calc(c, false).INFO);
            ES_Parameters e = ES();
            e.F1 = 50; e.F2 = 150; e.H1 = 50; e.H2 = 70; e.h = 10;
            Assert.Contains("输入工作行程与由工作载荷长度计算的行程不一致！", Calc(e, false).INFO);
            TS_Parameters t = TS();
            t.T1 = 1000; t.T2 = 3000; t.Fai1 = 10; t.Fai2 = 50; t.FaiH = 10;
            Assert.Contains("输入工作扭转角度与由工作扭矩角度计算的行程不一致！", Calc(t, false).INFO);
        }
    }
}
