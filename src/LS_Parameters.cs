using System;

namespace 弹簧设计
{
    /// <summary>
    /// 定义组织弹簧本体的结构体
    /// Section:新建(TRUE)/编辑(FALSE)=判断方式
    /// Type：串连/并联/串连-并联
    /// L：弹簧简支长度
    /// R：弹簧与下平面夹角（度）
    /// b：上钢板宽度
    /// h：上钢板厚度
    /// n：弹簧片数
    /// F：单根弹簧受到的负荷
    /// Fc：单根弹簧受到的最大负荷
    /// Sy：承受最大负荷时弹簧的垂直挠度（mm）
    /// Sx：承受最大负荷时弹簧的水平挠度（mm）
    /// Scy：尽圈后的垂直挠度（垂直堆叠）（mm）
    /// Scx：尽圈后的水平挠度（串连堆叠）（mm）
    /// E：弹簧材料的弹性模量
    /// Fp：极限负荷
    /// SigmaP：极限负荷时的弯曲应力
    /// Sigma：弹簧承受负荷F时弯曲应力
    /// W：质量
    /// Sj：弯曲疲劳强度不足，超过的应力倍数
    /// Material：弹簧材料
    /// Rou:材料密度
    /// V:体积
    /// m:质量
    /// INFO：字符串，用于弹簧信息显示
    /// </summary>
    public struct LS_Parameters
    {
        /// <summary>
        /// Section is true for a new record and false when editing, so a default instance reads as
        /// editing.
        /// </summary>
        public bool Section;
        public int Type;
        public double L, R, b, h, n, F, Fc, Sy, Sx, Scy, Scx, E, Fp, SigmaP, Sigma, W;
        /// <summary>
        /// Sj is text here, unlike the numeric Sj in BS_Parameters.
        /// </summary>
        public string Sj;
        public int Material;
        public double Rou, V, m;

        public string INFO;
    }
}
