/*
 * Runs the ring spring and leaf spring calculators and checks their results and refusals. Ring()
 * and Leaf() take material values from 材料数据 tables and leave loads, counts and dimensions to each
 * test. The two Calc overloads build the calculator, assert its return value and return Para. Each
 * leaf case gives all but one quantity and the calculator solves the remaining one, as the
 * two-unknowns refusal shows.
 */
using System;
using Xunit;

namespace 弹簧设计.Tests
{
    // 环形弹簧与板弹簧的Calculation()
    public class RingAndLeafSpringTests
    {
        // 60Si2MnA，许用应力取第二档：外环1000，内环1300
        static AS_Parameters Ring()
        {
            return new AS_Parameters
            {
                D1 = 200, Beta = 14 * Math.PI / 180, Theta = Math.Atan(0.14),
                E = 材料数据.AS_Material_E[0], Nu = 材料数据.AS_Material_Nu[0], Rou = 材料数据.AS_Material_Rou[0],
                Sigma1p = 材料数据.FindAS_SigmaS_Outer(1), Sigma2p = 材料数据.FindAS_SigmaS_Inner(1)
            };
        }

        // 硅锰钢 60Si2Mn，动载荷许用应力
        static LS_Parameters Leaf()
        {
            return new LS_Parameters { E = 材料数据.LS_Material_E[3], SigmaP = 材料数据.FindLS_SigmaP(3), Rou = 材料数据.LS_Material_Rou[3] };
        }

        static AS_Parameters Calc(AS_Parameters para, bool ok = true)
        {
            AnnularSpring spring = new AnnularSpring(para);
            Assert.Equal(ok, spring.Calculation());
            return spring.Para;
        }

        static LS_Parameters Calc(LS_Parameters para, bool ok = true)
        {
            LeafSpring spring = new LeafSpring(para);
            Assert.Equal(ok, spring.Calculation());
            return spring.Para;
        }

        [Fact]
        public void Ring_spring_is_computed_from_F2_and_the_ring_count()
        {
            AS_Parameters p = Ring();
            p.F2 = 150000; p.n0 = 10; p.F1 = 30000;
            // S1 = 4.3 matches S2 scaled by the load ratio to one decimal: 21.6 × 30000/150000 =
            // 4.32.
            p = Calc(p);
            Assert.Equal(21.6, p.S2);
            Assert.Equal(4.3, p.S1);
            Assert.Equal(235.78, p.Sigma1, 2);
            Assert.Equal(1116.58, p.Sigma2, 2);
            Assert.Equal("满足：1.16 >= 1", p.Sj1);
            // 5对内外环，每环为径向宽b、高hh的梯形截面圆环
            Assert.Equal(2504202.4, p.V, 1);
            // m = V × 7.85 / 1000 = 2504202.4 × 0.00785 ≈ 19657.99, the same factor the transverse
            // leaf test shows.
            Assert.Equal(19657.99, p.m, 2);
            Assert.Null(p.INFO);
        }

        [Fact]
        public void Rectangular_trapezoid_leaf_solves_its_deflection()
        {
            LS_Parameters p = Leaf();
            // Type 0 with b, h and F given leaves the deflection Sy as the only unknown, and Sigma
            // and the safety factor follow from it.
            p.Section = true; p.Type = 0; p.L = 500; p.b = 50; p.h = 5; p.F = 100;
            p = Calc(p);
            Assert.Equal(38.8727, p.Sy, 4);
            Assert.Equal(240, p.Sigma, 9);
            Assert.Equal("满足：1.72 >= 1", p.Sj);
            Assert.Equal(981.25, p.m, 9);
        }

        [Fact]
        public void Multi_leaf_spring_solves_its_leaf_count()
        {
            LS_Parameters p = Leaf();
            p.Section = true; p.Type = 2; p.L = 500; p.b = 50; p.h = 5; p.F = 1000; p.Sy = 50;
            // Here the leaf count n is the unknown, solved from Sy = 50 and F = 1000, and it is
            // not rounded to a whole number.
            p = Calc(p);
            Assert.Equal(11.6618, p.n, 4);
            Assert.Equal(205.8, p.Sigma, 9);
            Assert.Equal("满足：2.00 >= 1", p.Sj);
        }

        [Theory]
        [InlineData(0, false)]
        [InlineData(2, false)]
        [InlineData(3, false)]
        [InlineData(4, true)]
        [InlineData(5, false)]
        [InlineData(7, true)]
        [InlineData(10, false)]
        public void Every_round_leaf_type_solves_the_diameter_that_gives_back_its_deflection(int type, bool sx)
        {
            LS_Parameters p = Leaf();
            p.Type = type; p.L = 100; p.R = 50; p.n = 3; p.F = 20;
            if (sx) p.Sx = 10; else p.Sy = 10;
            // The first call solves the diameter h from the given deflection, Sx for types 4 and 7
            // and Sy otherwise.
            p = Calc(p);
            Assert.True(p.h > 0);
            p.Sx = 0; p.Sy = 0;
            // Clearing both deflections and calculating again from that h must give back 10, so
            // the forward and inverse solutions agree to six places.
            p = Calc(p);
            Assert.Equal(10, sx ? p.Sx : p.Sy, 6);
        }

        [Fact]
        public void Round_multi_leaf_spring_solves_its_leaf_count()
        {
            LS_Parameters p = Leaf();
            // With Section left false, h is the round section size, and n is again the unknown.
            p.Type = 2; p.L = 200; p.h = 4; p.F = 100; p.Sy = 10;
            p = Calc(p);
            Assert.Equal(15.4670, p.n, 4);
            Assert.Equal("满足：2.04 >= 1", p.Sj);
        }

        [Fact]
        public void Transverse_leaf_has_the_mass_of_its_beam()
        {
            LS_Parameters p = Leaf();
            p.Section = true; p.Type = 7; p.L = 200; p.b = 20; p.h = 4; p.F = 100;
            p = Calc(p);
            Assert.Equal(54.6647, p.Sx, 4);
            // V = L·b·h = 200 × 20 × 4 = 16000, and m = 16000 × 7.85 / 1000 = 125.6.
            Assert.Equal(16000, p.V, 9);
            Assert.Equal(125.6, p.m, 9);
        }

        [Fact]
        public void Ring_spring_without_its_data_is_refused()
        {
            AS_Parameters p = Ring();
            p.Beta = 0; p.F2 = 150000; p.n0 = 10;
            // The exact match shows that only these two lines, each ended by Environment.NewLine,
            // are written when Beta is zero.
            Assert.Equal("缺少参数！" + Environment.NewLine + "请输入圆锥斜角β和外环外径D1！" + Environment.NewLine, Calc(p, false).INFO);
            p = Ring();
            // F2 alone, or n0 alone below, lacks the second quantity the ring calculation needs.
            p.F2 = 150000;
            Assert.Contains("请输入最大变形S2或内外环对数n0。", Calc(p, false).INFO);
            p = Ring();
            p.n0 = 10;
            Assert.Contains("请输入最大载荷F2或最大变形S2。", Calc(p, false).INFO);
        }

        [Fact]
        public void Leaf_spring_with_two_unknowns_is_refused()
        {
            LS_Parameters p = Leaf();
            p.Section = true; p.Type = 0; p.L = 500; p.b = 50; p.F = 100;
            // Both h and Sy are unset, and INFO holds exactly this one message.
            Assert.Equal("只能有一个未知参数！", Calc(p, false).INFO);
        }
    }
}
