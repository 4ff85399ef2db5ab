namespace 弹簧设计.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Created on first use of ResourceManager and reused by every later lookup. There is no
        /// lock, so threads racing on the first access may each build a manager, and the last
        /// assignment is the one kept.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// While this is null, each lookup uses the thread's current UI culture to pick the
        /// satellite resources.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Everything useful here is static, so the internal constructor exists only to satisfy the
        /// class declaration.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // ReferenceEquals tests for null without going through any equality overload.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the manifest name of the embedded .resources file.
                    // If they differ, every property throws MissingManifestResourceException on
                    // its first lookup, not here.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("弹簧设计.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// The key is "1". A C# identifier cannot start with a digit, so the property name carries
        /// an underscore prefix while the key does not.
        /// </summary>
        internal static System.Drawing.Bitmap _1 {
            get {
                // GetObject returns null for an unknown key, and casting null yields null. A
                // missing image therefore reaches callers as a null Bitmap, not an exception.
                object obj = ResourceManager.GetObject("1", resourceCulture);
                // An entry that exists but holds something other than a Bitmap fails here with
                // InvalidCastException.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Each _逆扭/_顺扭 pair is two separate resource entries. A caller choosing between them must
        /// keep both keys present.
        /// </summary>
        internal static System.Drawing.Bitmap 中心距扭转弹簧尺寸_逆扭 {
            get {
                object obj = ResourceManager.GetObject("中心距扭转弹簧尺寸_逆扭", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 中心距扭转弹簧尺寸_顺扭 {
            get {
                object obj = ResourceManager.GetObject("中心距扭转弹簧尺寸_顺扭", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 内臂扭转弹簧尺寸_逆扭 {
            get {
                object obj = ResourceManager.GetObject("内臂扭转弹簧尺寸_逆扭", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 内臂扭转弹簧尺寸_顺扭 {
            get {
                object obj = ResourceManager.GetObject("内臂扭转弹簧尺寸_顺扭", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 初拉力 {
            get {
                object obj = ResourceManager.GetObject("初拉力", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 初拉力公式 {
            get {
                object obj = ResourceManager.GetObject("初拉力公式", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 半圆形片弹簧A {
            get {
                object obj = ResourceManager.GetObject("半圆形片弹簧A", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 半圆形片弹簧B {
            get {
                object obj = ResourceManager.GetObject("半圆形片弹簧B", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 单片碟簧特性曲线 {
            get {
                object obj = ResourceManager.GetObject("单片碟簧特性曲线", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 单臂弯曲扭转弹簧尺寸_逆扭 {
            get {
                object obj = ResourceManager.GetObject("单臂弯曲扭转弹簧尺寸_逆扭", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 单臂弯曲扭转弹簧尺寸_顺扭 {
            get {
                object obj = ResourceManager.GetObject("单臂弯曲扭转弹簧尺寸_顺扭", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Key and property name are identical, including the underscore, because the key string
        /// contains no character that would be illegal in an identifier.
        /// </summary>
        internal static System.Drawing.Bitmap 压缩_拉伸弹簧疲劳极限图 {
            get {
                object obj = ResourceManager.GetObject("压缩_拉伸弹簧疲劳极限图", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 压缩_拉伸弹簧疲劳极限图注释 {
            get {
                object obj = ResourceManager.GetObject("压缩_拉伸弹簧疲劳极限图注释", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 压缩弹簧尺寸 {
            get {
                object obj = ResourceManager.GetObject("压缩弹簧尺寸", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 四分之一圆形片弹簧A {
            get {
                object obj = ResourceManager.GetObject("四分之一圆形片弹簧A", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 四分之一圆形片弹簧B {
            get {
                object obj = ResourceManager.GetObject("四分之一圆形片弹簧B", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 外臂扭转弹簧尺寸_逆扭 {
            get {
                object obj = ResourceManager.GetObject("外臂扭转弹簧尺寸_逆扭", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 外臂扭转弹簧尺寸_顺扭 {
            get {
                object obj = ResourceManager.GetObject("外臂扭转弹簧尺寸_顺扭", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 导杆导套与弹簧的间隙 {
            get {
                object obj = ResourceManager.GetObject("导杆导套与弹簧的间隙", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 平列双扭弹簧尺寸_逆扭 {
            get {
                object obj = ResourceManager.GetObject("平列双扭弹簧尺寸_逆扭", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 平列双扭弹簧尺寸_顺扭 {
            get {
                object obj = ResourceManager.GetObject("平列双扭弹簧尺寸_顺扭", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 开槽碟簧尺寸 {
            get {
                object obj = ResourceManager.GetObject("开槽碟簧尺寸", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 开槽碟簧特性曲线 {
            get {
                object obj = ResourceManager.GetObject("开槽碟簧特性曲线", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 悬臂三角形片弹簧 {
            get {
                object obj = ResourceManager.GetObject("悬臂三角形片弹簧", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 悬臂叠加片弹簧 {
            get {
                object obj = ResourceManager.GetObject("悬臂叠加片弹簧", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 悬臂片弹簧 {
            get {
                object obj = ResourceManager.GetObject("悬臂片弹簧", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 成形片弹簧A {
            get {
                object obj = ResourceManager.GetObject("成形片弹簧A", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 成形片弹簧B {
            get {
                object obj = ResourceManager.GetObject("成形片弹簧B", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 成形片弹簧C {
            get {
                object obj = ResourceManager.GetObject("成形片弹簧C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 成形片弹簧D {
            get {
                object obj = ResourceManager.GetObject("成形片弹簧D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 扭转弹簧疲劳极限图 {
            get {
                object obj = ResourceManager.GetObject("扭转弹簧疲劳极限图", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 扭转弹簧疲劳极限图注释 {
            get {
                object obj = ResourceManager.GetObject("扭转弹簧疲劳极限图注释", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 拉伸弹簧尺寸 {
            get {
                object obj = ResourceManager.GetObject("拉伸弹簧尺寸", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 温度修正系数1 {
            get {
                object obj = ResourceManager.GetObject("温度修正系数1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 温度修正系数2 {
            get {
                object obj = ResourceManager.GetObject("温度修正系数2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 温度修正系数纵坐标 {
            get {
                object obj = ResourceManager.GetObject("温度修正系数纵坐标", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 环形弹簧尺寸 {
            get {
                object obj = ResourceManager.GetObject("环形弹簧尺寸", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 环形弹簧特性 {
            get {
                object obj = ResourceManager.GetObject("环形弹簧特性", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 直臂扭转弹簧尺寸_逆扭 {
            get {
                object obj = ResourceManager.GetObject("直臂扭转弹簧尺寸_逆扭", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 直臂扭转弹簧尺寸_顺扭 {
            get {
                object obj = ResourceManager.GetObject("直臂扭转弹簧尺寸_顺扭", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 碟簧 {
            get {
                object obj = ResourceManager.GetObject("碟簧", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 碟簧尺寸及计算应力位置 {
            get {
                object obj = ResourceManager.GetObject("碟簧尺寸及计算应力位置", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 碟簧摩擦系数 {
            get {
                object obj = ResourceManager.GetObject("碟簧摩擦系数", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 碟簧疲劳破坏关键部位 {
            get {
                object obj = ResourceManager.GetObject("碟簧疲劳破坏关键部位", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 碟簧的疲劳强度曲线图 {
            get {
                object obj = ResourceManager.GetObject("碟簧的疲劳强度曲线图", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
