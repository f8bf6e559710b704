/*
 * Declares the runtime-callable wrapper for a COM control. Because the class is ComImport with a
 * Guid, constructing it asks COM to create the object registered under that CLSID. Each extern
 * method call is forwarded by the runtime to the matching member of the COM object. The methods
 * start camera and enrollment work and match iris data. ComSourceInterfaces names
 * _DMiveNixIrisCtrlEvents as the outgoing interface whose callbacks the control raises.
 */
namespace IxvoVia
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("71603BDC-4559-438C-B488-77A0C755E569"), ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("IxvoVia._DMiveNixIrisCtrlEvents\0\0")]
    public partial class MiveNixIrisCtrlClass : _DMiveNixIrisCtrl, MiveNixIrisCtrl, _DMiveNixIrisCtrlEvents_Event
    {
        /// <summary>
        /// PreserveSig hands back the native int as it is instead of turning a failing HRESULT into
        /// an exception, so callers must check every return value themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern int BioIDCameraInit();
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int BioIDCameraClose();
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int BioIDEnrollBothIris();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern int BioIDMatchIris(int IrisTemplatesDatabase, int IrisDatabaseSize, int Mode, int Sleep);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int BioIDEnrollLeftIris();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern int BioIDEnrollRightIris();
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int BioIDCancel();
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int StringMatchIris([MarshalAs(UnmanagedType.BStr)] string IrisTemplates, int Mode, int Sleep);
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int JsonMatchIris([MarshalAs(UnmanagedType.BStr)] string sJsonmatchInfo, int Mode, int Sleep);
    }
}
