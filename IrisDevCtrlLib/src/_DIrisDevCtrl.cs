/*
 * Declares the dispatch interface through which .NET code drives the native control: initialise
 * with a string, start or stop a capture for an eye type, reset, close, and read a serial string.
 * Calls are late-bound by dispatch ID, so each DispId must keep its number.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IrisDevCtrlLib
{
    [Guid("DE84742D-07CD-4C85-8078-080813247E67")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _DIrisDevCtrl
    {
        /// <summary>
        /// DispId -552 is the standard OLE dispatch ID for an About box, so containers can invoke
        /// it without knowing this interface.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
        /// <summary>
        /// PreserveSig makes each int the method's own return value rather than an HRESULT, so
        /// callers must check it themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        int IrisInit([MarshalAs(UnmanagedType.BStr)] string strInParam);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int IrisClose();
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int StartCapture([MarshalAs(UnmanagedType.BStr)] string eyeType);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        int StopCapture();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        int ReSet();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDeivceSn();
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int StartCaptureStepTwo([MarshalAs(UnmanagedType.BStr)] string eyeType);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        int StartCaptureForce([MarshalAs(UnmanagedType.BStr)] string eyeType);
    }
}
