namespace IxvoVia
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With no class interface, COM reaches this object only through _DMiveNixIrisCtrlEvents, and
    /// FHidden keeps it out of type-library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DMiveNixIrisCtrlEvents_SinkHelper : _DMiveNixIrisCtrlEvents
    {
        /// <summary>
        /// Each event has its own public delegate field; a method whose field is null returns
        /// silently, so only events with an assigned handler are seen.
        /// </summary>
        public _DMiveNixIrisCtrlEvents_BioIDEnrollBothIrisEventEventHandler m_BioIDEnrollBothIrisEventDelegate;

        public _DMiveNixIrisCtrlEvents_BioIDMatchIrisEventEventHandler m_BioIDMatchIrisEventDelegate;

        public _DMiveNixIrisCtrlEvents_BioIDEnrollLeftIrisEventEventHandler m_BioIDEnrollLeftIrisEventDelegate;

        public _DMiveNixIrisCtrlEvents_BioIDEnrollRightIrisEventEventHandler m_BioIDEnrollRightIrisEventDelegate;

        public _DMiveNixIrisCtrlEvents_StringEnrollBothIrisEventEventHandler m_StringEnrollBothIrisEventDelegate;

        public _DMiveNixIrisCtrlEvents_StringEnrollLeftIrisEventEventHandler m_StringEnrollLeftIrisEventDelegate;

        public _DMiveNixIrisCtrlEvents_StringEnrollRightIrisEventEventHandler m_StringEnrollRightIrisEventDelegate;

        public _DMiveNixIrisCtrlEvents_JsonEnrollBothIrisEventEventHandler m_JsonEnrollBothIrisEventDelegate;

        public _DMiveNixIrisCtrlEvents_JsonMatchIrisEventEventHandler m_JsonMatchIrisEventDelegate;

        public int m_dwCookie;

        /// <summary>
        /// Internal, so only this assembly creates sinks; every delegate starts null, so nothing is
        /// forwarded until a handler is assigned.
        /// </summary>
        internal _DMiveNixIrisCtrlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_BioIDEnrollBothIrisEventDelegate = null;
            this.m_BioIDMatchIrisEventDelegate = null;
            this.m_BioIDEnrollLeftIrisEventDelegate = null;
            this.m_BioIDEnrollRightIrisEventDelegate = null;
            this.m_StringEnrollBothIrisEventDelegate = null;
            this.m_StringEnrollLeftIrisEventDelegate = null;
            this.m_StringEnrollRightIrisEventDelegate = null;
            this.m_JsonEnrollBothIrisEventDelegate = null;
            this.m_JsonMatchIrisEventDelegate = null;
        }

        /// <summary>
        /// Arguments reach the handler unchanged and in the order received; the nine ints are not
        /// interpreted here.
        /// </summary>
        public void BioIDEnrollBothIrisEvent(int a, int b, int c, int d, int e, int f, int g, int h, int i)
        {
            if (this.m_BioIDEnrollBothIrisEventDelegate != null)
            {
                this.m_BioIDEnrollBothIrisEventDelegate(a, b, c, d, e, f, g, h, i);
            }
        }

        public void BioIDMatchIrisEvent(int a, int b)
        {
            if (this.m_BioIDMatchIrisEventDelegate != null)
            {
                this.m_BioIDMatchIrisEventDelegate(a, b);
            }
        }

        public void BioIDEnrollLeftIrisEvent(int a, int b, int c, int d, int e, int f)
        {
            if (this.m_BioIDEnrollLeftIrisEventDelegate != null)
            {
                this.m_BioIDEnrollLeftIrisEventDelegate(a, b, c, d, e, f);
            }
        }

        public void BioIDEnrollRightIrisEvent(int a, int b, int c, int d, int e, int f)
        {
            if (this.m_BioIDEnrollRightIrisEventDelegate != null)
            {
                this.m_BioIDEnrollRightIrisEventDelegate(a, b, c, d, e, f);
            }
        }

        /// <summary>
        /// The both-iris text event carries six strings and each single-iris one carries three,
        /// each followed by one int.
        /// </summary>
        public void StringEnrollBothIrisEvent(string a, string b, string c, string d, string e, string f, int g)
        {
            if (this.m_StringEnrollBothIrisEventDelegate != null)
            {
                this.m_StringEnrollBothIrisEventDelegate(a, b, c, d, e, f, g);
            }
        }

        public void StringEnrollLeftIrisEvent(string a, string b, string c, int d)
        {
            if (this.m_StringEnrollLeftIrisEventDelegate != null)
            {
                this.m_StringEnrollLeftIrisEventDelegate(a, b, c, d);
            }
        }

        public void StringEnrollRightIrisEvent(string a, string b, string c, int d)
        {
            if (this.m_StringEnrollRightIrisEventDelegate != null)
            {
                this.m_StringEnrollRightIrisEventDelegate(a, b, c, d);
            }
        }

        /// <summary>
        /// The JSON events pass one string through as received; any parsing is left to the handler.
        /// </summary>
        public void JsonEnrollBothIrisEvent(string a)
        {
            if (this.m_JsonEnrollBothIrisEventDelegate != null)
            {
                this.m_JsonEnrollBothIrisEventDelegate(a);
            }
        }

        public void JsonMatchIrisEvent(string a)
        {
            if (this.m_JsonMatchIrisEventDelegate != null)
            {
                this.m_JsonMatchIrisEventDelegate(a);
            }
        }
    }
}
