#pragma warning disable 1591

namespace IxvoVia
{
    /// <summary>
    /// ComImport combined with InterfaceIsIDispatch means no vtable layout is assumed: every call
    /// goes through IDispatch::Invoke with the member's DispId. Reordering members is therefore
    /// harmless, but changing a DispId sends the call to a different control method. The Guid must
    /// match the interface the control registers.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DCCCD0D0-C49A-4CB3-8512-AB6DD891F9AD")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _DMiveNixIrisCtrl
    {
        
        /// <summary>
        /// Takes no arguments and returns the control's raw int status. Nothing in these
        /// declarations gives any value a meaning, so callers must interpret it against the
        /// control's own codes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int BioIDCameraInit();
        
        /// <summary>
        /// Same shape as BioIDCameraInit: no arguments and an uninterpreted int status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int BioIDCameraClose();
        
        /// <summary>
        /// Returns only a status int. The parameters for both eyes (two templates, four images and
        /// their sizes) appear on the Both-iris methods of the events interface, not here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int BioIDEnrollBothIris();
        
        /// <summary>
        /// All four arguments, including the template database and its size, are declared as 32-bit
        /// ints. Whatever the control expects in IrisTemplatesDatabase must therefore fit in an int
        /// on the caller's side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        int BioIDMatchIris(
                    int IrisTemplatesDatabase, 
                    int IrisDatabaseSize, 
                    int Mode, 
                    int Sleep);
        
        /// <summary>
        /// DispIds jump from 4 to 8 here. Each member must keep the exact number shown, because
        /// dispatch is by number and no ordering rule fills the gaps.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int BioIDEnrollLeftIris();
        
        /// <summary>
        /// The right-eye counterpart of BioIDEnrollLeftIris, with DispId 9.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        int BioIDEnrollRightIris();
        
        /// <summary>
        /// No arguments. It shares DispId 10 with nothing else, so it stays distinct from the
        /// capture commands numbered 1 to 9.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        int BioIDCancel();
        
        /// <summary>
        /// The managed string is marshaled as a BSTR for the call. Mode and Sleep are the same two
        /// trailing ints as in BioIDMatchIris, so the match commands differ only in how the
        /// templates are supplied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        int StringMatchIris(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisTemplates, 
                    int Mode, 
                    int Sleep);
        
        /// <summary>
        /// The whole match request travels as one BSTR, while Mode and Sleep stay separate int
        /// arguments rather than being part of the JSON text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        int JsonMatchIris(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sJsonmatchInfo, 
                    int Mode, 
                    int Sleep);
    }

    /// <summary>
    /// A separate dispinterface with its own Guid and its own DispId space, numbered 1 to 9. DispId
    /// 1 here is unrelated to DispId 1 on _DMiveNixIrisCtrl.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A48B4882-B116-4BFE-BBB7-A00B7F68D882")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DMiveNixIrisCtrlEvents
    {
        
        /// <summary>
        /// Dispatch arguments are matched by position, not by name, so the nine parameters must
        /// stay in this order. The int-based form passes explicit irisSize and imageSize values
        /// alongside the template and image arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void BioIDEnrollBothIrisEvent(
                    int IrisTemplateLeft, 
                    int IrisTemplateRight, 
                    int IrisImageLeft, 
                    int IrisImageRight, 
                    int IrisImageLeft1, 
                    int IrisImageRight1, 
                    int irisSize, 
                    int imageSize, 
                    int EnrollResult);
        
        /// <summary>
        /// Reports a match as two ints: a record identifier and a result code. The code here does
        /// not define the meaning of either.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void BioIDMatchIrisEvent(
                    int RecordID, 
                    int MatchResult);
        
        /// <summary>
        /// Left-eye subset of BioIDEnrollBothIrisEvent: one template, two images, the two size
        /// values and the result, in that order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void BioIDEnrollLeftIrisEvent(
                    int IrisTemplateLeft, 
                    int IrisImageLeft, 
                    int IrisImageLeft1, 
                    int irisSize, 
                    int imageSize, 
                    int EnrollResult);
        
        /// <summary>
        /// Mirrors BioIDEnrollLeftIrisEvent parameter for parameter, using the right-eye names and
        /// DispId 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void BioIDEnrollRightIrisEvent(
                    int IrisTemplateRight, 
                    int IrisImageRight, 
                    int IrisImageRight1, 
                    int irisSize, 
                    int imageSize, 
                    int EnrollResult);
        
        /// <summary>
        /// The string form drops irisSize and imageSize because a BSTR carries its own length
        /// prefix. Six strings plus the result replace the int form's nine arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void StringEnrollBothIrisEvent(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisTemplateLeft, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisTemplateRight, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisImageLeft, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisImageRight, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisImageLeft1, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisImageRight1, 
                    int EnrollResult);
        
        /// <summary>
        /// String counterpart of BioIDEnrollLeftIrisEvent: three BSTRs and the result int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void StringEnrollLeftIrisEvent(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisTemplateLeft, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisImageLeft, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisImageLeft1, 
                    int EnrollResult);
        
        /// <summary>
        /// String counterpart of BioIDEnrollRightIrisEvent, with the same parameter layout as
        /// StringEnrollLeftIrisEvent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void StringEnrollRightIrisEvent(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisTemplateRight, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisImageRight, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisImageRight1, 
                    int EnrollResult);
        
        /// <summary>
        /// Folds the whole enrollment result into a single BSTR. No separate result int is passed,
        /// so any status must be read from the JSON text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void JsonEnrollBothIrisEvent(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string resultJson);
        
        /// <summary>
        /// JSON counterpart of BioIDMatchIrisEvent, again a single BSTR. No left- or right-only
        /// JSON events are declared.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void JsonMatchIrisEvent(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string resultJson);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of any type library exported from this assembly.
    /// Each delegate copies one event method's parameter list exactly, so a handler of this type
    /// can receive that event's arguments unchanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMiveNixIrisCtrlEvents_BioIDEnrollBothIrisEventEventHandler(int IrisTemplateLeft, int IrisTemplateRight, int IrisImageLeft, int IrisImageRight, int IrisImageLeft1, int IrisImageRight1, int irisSize, int imageSize, int EnrollResult);

    /// <summary>
    /// Matches BioIDMatchIrisEvent: a record identifier and a result code.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMiveNixIrisCtrlEvents_BioIDMatchIrisEventEventHandler(int RecordID, int MatchResult);

    /// <summary>
    /// Matches BioIDEnrollLeftIrisEvent's six int parameters in order.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMiveNixIrisCtrlEvents_BioIDEnrollLeftIrisEventEventHandler(int IrisTemplateLeft, int IrisImageLeft, int IrisImageLeft1, int irisSize, int imageSize, int EnrollResult);

    /// <summary>
    /// Matches BioIDEnrollRightIrisEvent's six int parameters in order.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMiveNixIrisCtrlEvents_BioIDEnrollRightIrisEventEventHandler(int IrisTemplateRight, int IrisImageRight, int IrisImageRight1, int irisSize, int imageSize, int EnrollResult);

    /// <summary>
    /// The BStr attributes repeat those on StringEnrollBothIrisEvent. If this delegate is ever
    /// marshaled to native code, its strings use the same BSTR form the event declares.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMiveNixIrisCtrlEvents_StringEnrollBothIrisEventEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisTemplateLeft, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisTemplateRight, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisImageLeft, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisImageRight, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisImageLeft1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisImageRight1, int EnrollResult);

    /// <summary>
    /// Matches StringEnrollLeftIrisEvent: three BSTR strings followed by the result int.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMiveNixIrisCtrlEvents_StringEnrollLeftIrisEventEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisTemplateLeft, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisImageLeft, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisImageLeft1, int EnrollResult);

    /// <summary>
    /// Matches StringEnrollRightIrisEvent: three BSTR strings followed by the result int.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMiveNixIrisCtrlEvents_StringEnrollRightIrisEventEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisTemplateRight, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisImageRight, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IrisImageRight1, int EnrollResult);

    /// <summary>
    /// Matches JsonEnrollBothIrisEvent: one BSTR carrying the whole result.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMiveNixIrisCtrlEvents_JsonEnrollBothIrisEventEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string resultJson);

    /// <summary>
    /// Matches JsonMatchIrisEvent. It is the last of the nine delegates, one for each method of
    /// _DMiveNixIrisCtrlEvents.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DMiveNixIrisCtrlEvents_JsonMatchIrisEventEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string resultJson);
}
#pragma warning restore 1591
