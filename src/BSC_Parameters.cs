using System.Drawing;

namespace 弹簧设计
{
    /// <summary>
    ///  BSCParameters结构体：定义与BSC-弹簧本体相关联的变量
    /// D钢丝直径,mm
    /// Dm弹簧中径,mm
    /// d心轴直径,mm
    /// b1最小工作时高度
    /// b2最大工作时轴向高度
    /// t弹簧节距,mm
    /// L0弹簧自由长度,mm
    /// Z弹簧圈数
    /// H两端支座间自由长度,mm
    /// L心轴长度,mm
    /// Dd弹簧内径,mm
    /// DDm弹簧外径,mm
    /// Dt弹簧自由高度,mm
    /// ht使用高度,mm
    /// b1b2变形范围
    /// F25弹簧预压时的负荷,N
    /// F50弹簧预压至实际工作高度时的负荷,N
    /// F75弹簧压至最大工作高度时的负荷,N
    /// Fc压并时的负荷,N
    /// S25预压负荷下的压缩量,mm
    /// S50极限载荷下的压缩量,mm
    /// S75着力点位移,mm
    /// Sc最大工作压缩量,mm
    /// F1弹簧预压时的负荷,N
    /// F2弹簧压至最大工作高度时的负荷,N
    /// S1弹簧预压高度时的长度,mm
    /// S2各试验载荷间的长度,mm
    /// hh工作高度,mm
    /// Sw工作高度(用文字形式存储)
    /// E弹性模量，M_Pa
    /// Nu泊松比
    /// SigmaS屈服极限，M_Pa
    /// Sigma弯曲应力,M_Pa
    /// Fp极限载荷，N值
    /// W重量(kg)
    /// m齿数
    /// Rou密度,kg/mm^3
    /// Data
    /// INFO字符串，用于弹簧信息显示
    /// </summary>
    public struct BSC_Parameters
    {
        /// <summary>
        /// All these fields default to 0 in a new struct, so an unfilled dimension reads as zero
        /// rather than as missing.
        /// </summary>
        public double
D, Dm, d, t, L0, b1, b2, Z, H, L, Dd, DDm, Dt, Ht,
b1b2, F25, F50, F75, Fc, S25, S50, S75, Sc, F1, F2, S1, S2, hh;

        public string Rw;
        public double E, Nu, SigmaS, Sigma, Fp, W2, Sj;
        public int Material;
        public double Rou, V, m;
        /// <summary>
        /// Data is an array, which is a reference type. Copies of the struct share the same array,
        /// so writing a point through one copy shows in every copy. It is null until assigned.
        /// </summary>
        public PointF[,] Data;
        public string INFO;
    }
}
