using System.Drawing;

namespace 弹簧设计


{
    /// <summary>
    /// BSZ+Parameters结构体：定义与BSZ-盘簧相关的变量
    /// BS_Para：关联BS_Parameters结构体的变量，用来处理数据和计算
    /// Series:盘簧的系列4mm，6mm
    /// Method：工作负荷的确定方式，以钢丝直径判定; 以工作负荷的备圈数判定
    /// num:单组盘簧的圆周备圈数
    /// n：盘簧的组数
    /// I:单组盘簧最外侧的圈数
    /// Hz:盘簧的两端支座间的自由高度,mm
    /// hP:盘簧的极限工作高度
    /// FC:盘簧并满圈后的最大负荷,N
    /// S1:弹簧预压高度时的长度,mm
    /// S2:各试验载荷间的长度,mm
    /// H1:弹簧预压至小负荷载荷时的高度
    /// H2:弹簧压至大负荷时的高度
    /// hh:工作高度,mm
    /// Rw:工作班高度,文字形式
    /// F1:弹簧预压时的负荷,N
    /// F2:弹簧预压至工作高度时的负荷,N
    /// fM:低温下的负荷,N
    /// fR:高温下的负荷,N
    /// AutoSize:自动查找满足最大载荷的参数
    /// Head:复选框判默认!=False
    /// fl:弹簧的极限负荷,N
    /// fu:弹簧的极限负荷,kg
    /// FP:1000HZ频率下实际负荷
    /// W2:弹簧的劳动量
    /// SigmaM:最大应力
    /// Sigma1:弹簧预压时切应力最大点的应力
    /// Sigma2:弹簧小负荷时切应力最大点的应力
    /// Sigma3:弹簧大负荷时切应力最大点的应力
    /// Sigma4:弹簧满圈后切应力最大点的应力
    /// SJ:弹簧的备圈数
    /// Lf:弹簧的检验弹簧代号
    /// V:盘簧半径分割圆圈数，游标值
    /// M:盘簧组数循环游标值
    /// Delta:行程字符串
    /// Data:采用double型的二维数组存储离散值，用于显示弹簧的特性曲线
    /// INFO:字符串类型，用于弹簧信息显示与输出
    /// </summary>
    public struct BSZ_Parameters
    {
        /// <summary>
        /// BS_Para is a nested struct held by value. Each BSZ_Parameters therefore carries its own
        /// copy, and edits made through a copy of the outer struct never reach the original.
        /// BS_Para.Data is still an array, so copies share it.
        /// </summary>
        public BS_Parameters BS_Para;
        public int Series;
        public bool Method;
        /// <summary>
        /// num, n and i are whole counts, so fractional values cannot be stored here.
        /// </summary>
        public int num, n, i;
        public double Hz, hp, Fc, S1, S2, H1, H2, h;
        public string Rw;
        public double F1,F2,fM,fR;
        public bool AutoSize, Head;
        public double fl, ful, Fp, W2, SigmaOM, Sigma1, Sigma2, Sigma3, Sigma4, Sj;
        public string Lf;
        public double V, m;
        public string Delta;
        /// <summary>
        /// This Data is two-dimensional, unlike the one-dimensional Data in BS_Parameters. Copies
        /// of the struct share it, and it is null until assigned.
        /// </summary>
        public PointF[,] Data;
        public string INFO;
    }
}
