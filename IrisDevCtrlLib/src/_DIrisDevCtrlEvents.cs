/*
 * Declares the event interface the native control calls back through, and the creatable COM class
 * that exposes the control's methods to .NET. The class members are extern and routed by dispatch
 * ID, so calls on an IrisDevCtrlClass instance go straight to the native object. OnCapture flows
 * the other way, from the control to a sink.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IrisDevCtrlLib
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("C276F97D-166B-49C2-9C58-75258D0A788B")]
    public interface _DIrisDevCtrlEvents
    {
        /// <summary>
        /// Outgoing event with dispatch ID 1, whose handlers receive an int result and a BSTR
        /// marshalled as a .NET string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnCapture(int result, [MarshalAs(UnmanagedType.BStr)] string sIrisInfo);
    }
    [ComSourceInterfaces("IrisDevCtrlLib._DIrisDevCtrlEvents\0\0")]
    [Guid("D0D52D8E-12AD-4C93-BF38-24D90C3398F2")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class IrisDevCtrlClass : _DIrisDevCtrl, IrisDevCtrl, _DIrisDevCtrlEvents_Event
    {
        /// <summary>
        /// These extern members have no managed body and mirror _DIrisDevCtrl one for one.
        /// ComSourceInterfaces names _DIrisDevCtrlEvents as the event source in a
        /// double-null-terminated list.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int IrisInit([MarshalAs(UnmanagedType.BStr)] string strInParam);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int IrisClose();
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int StartCapture([MarshalAs(UnmanagedType.BStr)] string eyeType);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int StopCapture();
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int ReSet();
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDeivceSn();
        /// <summary>
        /// StartCaptureStepTwo and StartCaptureForce take the same eyeType string as StartCapture.
        /// How they behave is set inside the native control.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int StartCaptureStepTwo([MarshalAs(UnmanagedType.BStr)] string eyeType);
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int StartCaptureForce([MarshalAs(UnmanagedType.BStr)] string eyeType);
    }
}
