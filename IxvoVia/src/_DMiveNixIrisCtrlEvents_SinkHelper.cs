/*
 * Receives callbacks on the _DMiveNixIrisCtrlEvents interface and passes each one to a managed
 * delegate. Each callback method checks its own delegate field and, when one is set, calls it with
 * the arguments unchanged; when the field is null the callback is dropped. The fields are public,
 * so the owning code attaches or detaches handlers just by assigning to them. Enrollment results
 * come in three forms: ints with size counts, strings, or one JSON string.
 */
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
        /// A null value means no handler is attached, and the matching callback then does nothing.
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

        /// <summary>
        /// The constructor sets this to zero, and nothing in this class reads or changes it
        /// afterwards.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Being internal, only code in this assembly can create a sink. Setting every field to
        /// null here matches the runtime defaults, so a new sink drops all callbacks until handlers
        /// are assigned.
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
        /// The delegate receives all nine ints unchanged and in the same order, including irisSize
        /// and imageSize, which come after the six template and image values.
        /// </summary>
        public void BioIDEnrollBothIrisEvent(int IrisTemplateLeft, int IrisTemplateRight, int IrisImageLeft, int IrisImageRight, int IrisImageLeft1, int IrisImageRight1, int irisSize, int imageSize, int EnrollResult)
        {
            // Without this check, a callback arriving before a handler is set would throw
            // NullReferenceException inside a call that comes from the COM side.
            if (this.m_BioIDEnrollBothIrisEventDelegate != null)
            {
                this.m_BioIDEnrollBothIrisEventDelegate(IrisTemplateLeft, IrisTemplateRight, IrisImageLeft, IrisImageRight, IrisImageLeft1, IrisImageRight1, irisSize, imageSize, EnrollResult);
            }
        }

        /// <summary>
        /// Passes RecordID and MatchResult on exactly as the control supplies them; this class
        /// attaches no meaning to either value.
        /// </summary>
        public void BioIDMatchIrisEvent(int RecordID, int MatchResult)
        {
            if (this.m_BioIDMatchIrisEventDelegate != null)
            {
                this.m_BioIDMatchIrisEventDelegate(RecordID, MatchResult);
            }
        }

        public void BioIDEnrollLeftIrisEvent(int IrisTemplateLeft, int IrisImageLeft, int IrisImageLeft1, int irisSize, int imageSize, int EnrollResult)
        {
            if (this.m_BioIDEnrollLeftIrisEventDelegate != null)
            {
                this.m_BioIDEnrollLeftIrisEventDelegate(IrisTemplateLeft, IrisImageLeft, IrisImageLeft1, irisSize, imageSize, EnrollResult);
            }
        }

        public void BioIDEnrollRightIrisEvent(int IrisTemplateRight, int IrisImageRight, int IrisImageRight1, int irisSize, int imageSize, int EnrollResult)
        {
            if (this.m_BioIDEnrollRightIrisEventDelegate != null)
            {
                this.m_BioIDEnrollRightIrisEventDelegate(IrisTemplateRight, IrisImageRight, IrisImageRight1, irisSize, imageSize, EnrollResult);
            }
        }

        /// <summary>
        /// Unlike the int form, this string form carries no irisSize or imageSize arguments, only
        /// six strings and EnrollResult.
        /// </summary>
        public void StringEnrollBothIrisEvent(string IrisTemplateLeft, string IrisTemplateRight, string IrisImageLeft, string IrisImageRight, string IrisImageLeft1, string IrisImageRight1, int EnrollResult)
        {
            if (this.m_StringEnrollBothIrisEventDelegate != null)
            {
                this.m_StringEnrollBothIrisEventDelegate(IrisTemplateLeft, IrisTemplateRight, IrisImageLeft, IrisImageRight, IrisImageLeft1, IrisImageRight1, EnrollResult);
            }
        }

        public void StringEnrollLeftIrisEvent(string IrisTemplateLeft, string IrisImageLeft, string IrisImageLeft1, int EnrollResult)
        {
            if (this.m_StringEnrollLeftIrisEventDelegate != null)
            {
                this.m_StringEnrollLeftIrisEventDelegate(IrisTemplateLeft, IrisImageLeft, IrisImageLeft1, EnrollResult);
            }
        }

        public void StringEnrollRightIrisEvent(string IrisTemplateRight, string IrisImageRight, string IrisImageRight1, int EnrollResult)
        {
            if (this.m_StringEnrollRightIrisEventDelegate != null)
            {
                this.m_StringEnrollRightIrisEventDelegate(IrisTemplateRight, IrisImageRight, IrisImageRight1, EnrollResult);
            }
        }

        /// <summary>
        /// The whole enrollment result arrives as one JSON string, which is passed on without
        /// parsing.
        /// </summary>
        public void JsonEnrollBothIrisEvent(string resultJson)
        {
            if (this.m_JsonEnrollBothIrisEventDelegate != null)
            {
                this.m_JsonEnrollBothIrisEventDelegate(resultJson);
            }
        }

        /// <summary>
        /// Like the JSON enrollment callback, this one forwards the result string to the handler
        /// exactly as received.
        /// </summary>
        public void JsonMatchIrisEvent(string resultJson)
        {
            if (this.m_JsonMatchIrisEventDelegate != null)
            {
                this.m_JsonMatchIrisEventDelegate(resultJson);
            }
        }
    }
}
