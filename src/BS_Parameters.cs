using System.Drawing;

namespace 弹簧设计
{
    /// <summary>
    ///BS_Parameters结构体：定义与BS-碟簧本体构件相关的结构体
    /// Head:是否加入到备选池中
    /// D：最大外径,mm
    ///d:最小内径,mm
    ///t碟簧厚度,mm
    ///tp碟簧厚度附加值,mm
    ///H0弹簧自由高度,mm
    ///C弹簧高度,mm
    ///Dt弹簧自由高度,mm
    ///ht使用高度,mm
    ///h碟簧片压平位置的自由高度,mm
    ///hptp碟簧的极限允许变形量,mm
    ///hp极限工作高度,mm
    ///b1b2变形范围
    ///Fc尽圈后的最大负荷
    ///S25，S50，S75弹簧预压时，极限时，最大工作时的压缩位移
    ///F25，F50，F75弹簧位移值所对应的载荷
    ///S弹簧压至最大工作高度的压缩量
    ///F弹簧压至最大工作高度的负荷
    ///E弹性模量
    ///Nu泊松比
    ///SigmaS弹簧片的屈服极限
    ///W重量
    ///Sigma1最大工作负荷时弹簧底部压应力
    ///Sigma2极限负荷时弹簧顶部压应力
    ///Sigma3最大工作负荷时弹簧底部拉应力
    ///Sigma4最大工作负荷时弹簧顶部拉应力
    ///Material：以下待定
    ///Rou密度
    ///V体积
    ///m质量
    ///Data
    ///D D D0,N值离散值，在f_BS_PicDraw中调用
    ///l h值离散值，在该函数中调用
    ///hH h1值离散值，在该函数中调用
    ///S比值

    /// </summary>
    public struct BS_Parameters
    {
        /// <summary>
        /// Head is a bool here, while CS_Parameters and TS_Parameters keep Head as an int.
        /// </summary>
        public bool Head;
        public double
D,d,t,tp,H0,C,Dt,ht,h,hptp,hp,Fc,S25,S50,S75,F25,F50,F75,S,F,E,Nu,SigmaS,Fp,W,
SigmaOM,Sigma1,Sigma2,Sigma3,Sigma4;
        public int Material;
        public double Rou, V,m,Sj;
        /// <summary>
        /// Data is a one-dimensional PointF array. Copies of the struct share it, so replace the
        /// array rather than writing into it when a copy must differ.
        /// </summary>
        public PointF[] Data;
        public string INFO;
    }
}
