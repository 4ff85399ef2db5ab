using System;

namespace 弹簧设计
{
    /// <summary>
    /// 定义组织弹簧本体的结构体
    /// Beta：旋绕比
    /// D1：内径
    /// Dm1：外径
    /// n0:弹簧总圈数
    /// n:弹簧有效圈数
    /// d2:钢丝直径
    /// Delta0：最大轴向变形
    /// Delta2:承受载荷时的变形量
    /// DeltaJ:并紧时的变形量
    /// H0:弹簧自由高度
    /// H2:弹簧承受载荷时的高度
    /// S2p:极限载荷阶段变形量
    /// b1min：自由状态下高度
    /// b2min:承受载荷时最小高度
    /// b1max:自由状态下高度
    /// b2max：承受载荷时最大高度（图示B2）
    /// D0:空心园柱体直径
    /// Gama1:自由状态下弹簧圈的螺旋升角
    /// Gama2:承受载荷时弹簧圈的螺旋升角
    /// A1:弹簧工作圈展开长度
    /// A2:弹簧过渡圈展开长度
    /// F1:弹簧最小工作载荷
    /// F2:弹簧最大工作载荷
    /// Fj:弹簧未端并紧时的载荷
    /// S1:弹簧最小工作载荷时的变形量
    /// S2:弹簧最大工作载荷时的变形量
    /// Sj:弹簧未端并紧时的变形量
    /// Sh:满足最大工作载荷下的变形量，此时的极限载荷P点位移不变
    /// Rw:变形量（添加文字）
    /// Miu:制动力矩
    /// Theta:初始势能
    /// E:弹性模量
    /// Nu:泊松比
    /// Sigma1p:弹簧的最小工作载荷时的切应力
    /// Sigma2p:弹簧的最大工作载荷时的切应力
    /// Sigma1:最小工作载荷的弯曲应力
    /// Sigma2:最大工作载荷的弯曲应力
    /// Sigma1max：受极限载荷作用下的弯曲应力
    /// Fp:极限载荷
    /// Sj1:弯曲疲劳强度不足，超过的应力倍数
    /// W:弹簧质量
    /// hh:弹簧工作高度
    /// Rou:弹簧的材料密度
    /// INFO:弹簧的相关参数所组成的字符串，为了弹簧文件的保存和粘贴显示
    /// </summary>
    public struct AS_Parameters
    {
        /// <summary>
        /// AS_Parameters is a struct, so assignment copies every field, and changing the copy
        /// leaves the original untouched. A new instance starts with every number at 0 and every
        /// string null.
        /// </summary>
        public int Type;
        public double Beta, D1, Dm1, Dm2, hh, n0, n, d2, Delta0, Delta2, DeltaJ, H0, H2, S2p, b1min, b2min, b1max, b2max, D0, Gama1, Gama2, A1, A2,
            F1, F2, Fj, FR, S1, S2, Sj, Sh;
        /// <summary>
        /// Rw is kept as text, not as a number, so it is null until set and needs a null check
        /// before display.
        /// </summary>
        public string Rw;
        public double Miu, Theta, E, Nu, Sigma1p, Sigma2p, Sigma1, Sigma2, Sigma1max, Fp, W, WR;
        /// <summary>
        /// Sj1 stores the overstress multiple as text, not as a double.
        /// </summary>
        public string Sj1;
        public int Material;
        public double Rou, V, m;
        /// <summary>
        /// Nothing in this struct keeps INFO in step with the numeric fields. Rebuild it after
        /// changing any value that it shows.
        /// </summary>
        public string INFO;
    }
}
