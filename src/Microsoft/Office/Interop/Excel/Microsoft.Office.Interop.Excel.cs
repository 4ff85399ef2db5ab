/*
 * Declares the late-bound COM interfaces that drive Excel cell formatting and page setup. Each
 * member is dispatched by its DispId, so a member's number must match the one Excel expects. The
 * runtime supplies every body, which is why the members carry InternalCall. A Range hands out the
 * Font, Interior and Borders objects that its caller formats, and a Borders indexer returns one
 * Border. TypeIdentifier lets these interfaces stand in for matching types declared elsewhere,
 * matched by their GUIDs.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("00020854-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
    public interface Border
    {
        /// <summary>
        /// Weight is marshalled as a VARIANT, so callers assign a boxed value rather than a typed
        /// enum or number.
        /// </summary>
        [DispId(120)]
        object Weight { [return: MarshalAs(UnmanagedType.Struct)] [DispId(120), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [DispId(120), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
    }
    [ComImport, Guid("00020855-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
    public interface Borders : IEnumerable
    {
        /// <summary>
        /// DispId 0 is the default member, so indexing a Borders object picks one edge by its
        /// XlBordersIndex value.
        /// </summary>
        [IndexerName("_Default"), DispId(0)]
        Border this[[In] XlBordersIndex Index] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// This shares DispId 120 with Border.Weight, so the same call can be made on the whole
        /// collection or on one edge.
        /// </summary>
        [DispId(120)]
        object Weight { [return: MarshalAs(UnmanagedType.Struct)] [DispId(120), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [DispId(120), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
    }
    [ComImport, Guid("0002084D-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
    public interface Font
    {
        /// <summary>
        /// DispId 96 and 0x60 name the same id, so the property and its accessors agree even though
        /// they are written differently.
        /// </summary>
        [DispId(96)]
        object Bold { [return: MarshalAs(UnmanagedType.Struct)] [DispId(0x60), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [DispId(0x60), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// 0x6e is 110, which matches the decimal ids on the accessors.
        /// </summary>
        [DispId(0x6e)]
        object Name { [return: MarshalAs(UnmanagedType.Struct)] [DispId(110), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [DispId(110), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
        [DispId(0x68)]
        object Size { [return: MarshalAs(UnmanagedType.Struct)] [DispId(0x68), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [DispId(0x68), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
    }
    [ComImport, Guid("00020870-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
    public interface Interior
    {
        /// <summary>
        /// Color travels as a VARIANT, so any boxed numeric colour value is passed through
        /// unchanged.
        /// </summary>
        [DispId(99)]
        object Color { [return: MarshalAs(UnmanagedType.Struct)] [DispId(0x63), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [DispId(0x63), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
    }
    [ComImport, Guid("000208B4-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
    public interface PageSetup
    {
        /// <summary>
        /// PageSetup members are typed as double, bool and enum rather than object, so they need no
        /// VARIANT marshalling attributes.
        /// </summary>
        [DispId(999)]
        double LeftMargin { [DispId(999), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [DispId(999), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
        [DispId(1000)]
        double RightMargin { [DispId(1000), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [DispId(1000), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
        [DispId(0x3ed)]
        bool CenterHorizontally { [DispId(0x3ed), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [DispId(0x3ed), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
        [DispId(0x86)]
        XlPageOrientation Orientation { [DispId(0x86), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [DispId(0x86), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
    }
    [ComImport, Guid("00020846-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
    public interface Range : IEnumerable
    {
        /// <summary>
        /// Both indices are optional VARIANTs, so callers may pass one index, two indices or
        /// neither.
        /// </summary>
        [IndexerName("_Default"), DispId(0)]
        object this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object RowIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColumnIndex] { [return: MarshalAs(UnmanagedType.Struct)] [DispId(0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [param: In, Optional, MarshalAs(UnmanagedType.Struct)] [DispId(0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Borders, Font and Interior each return a fresh interface pointer that callers use to
        /// format the cells in this range.
        /// </summary>
        [DispId(435)]
        Borders Borders { [return: MarshalAs(UnmanagedType.Interface)] [DispId(435), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; }
        [DispId(146)]
        Font Font { [return: MarshalAs(UnmanagedType.Interface)] [DispId(146), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; }
        [DispId(136)]
        object HorizontalAlignment { [return: MarshalAs(UnmanagedType.Struct)] [DispId(136), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [DispId(136), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
        [DispId(137)]
        object VerticalAlignment { [return: MarshalAs(UnmanagedType.Struct)] [DispId(137), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [DispId(137), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
        [DispId(0x81)]
        Interior Interior { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x81), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Across is optional, so a C# caller can omit it and the missing argument is sent in its
        /// place.
        /// </summary>
        [DispId(564), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Merge([In, Optional, MarshalAs(UnmanagedType.Struct)] object Across);
    }
    /// <summary>
    /// Without an InterfaceType attribute, Sheets uses the default dual binding instead of pure
    /// IDispatch like the other interfaces.
    /// </summary>
    [ComImport, Guid("000208D7-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface Sheets : IEnumerable
    {
        /// <summary>
        /// The getter returns an IDispatch typed as object, so callers must cast the result to the
        /// interface they want. This getter has no PreserveSig, so a failing call surfaces as an
        /// exception.
        /// </summary>
        [IndexerName("_Default"), DispId(0)]
        object this[[MarshalAs(UnmanagedType.Struct), In] object Index] { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
