/*
 * Checks the COM event plumbing of the two camera interop libraries without creating the ActiveX
 * control. A FakeConnectionPoint stands in for the control's container. The generated event
 * provider is created by reflection with it as argument, asks it for a connection point and
 * advises one sink per added delegate. The tests then call those sinks directly to fire events.
 * The last two tests cover the Windows Forms wrapper: a hosted wrapper with no ActiveX instance
 * refuses calls, and its multicaster turns a raw event into the wrapper's own event.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using AxIrisDevCtrlLib;
using IrisDevCtrlLib;
using IxvoVia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A managed connection point: what the control's IConnectionPointContainer does for the
    /// event providers, keeping each advised sink under its cookie.
    /// </summary>
    public class FakeConnectionPoint : IConnectionPointContainer, IConnectionPoint
    {
        /// <summary>
        /// Advised sinks by cookie; the tests count and call them to see what the provider advised
        /// and unadvised.
        /// </summary>
        public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
        public Guid Iid;
        /// <summary>
        /// Cookies start at 1 and only grow, so a removed cookie is never handed out again and two
        /// live sinks never share a key.
        /// </summary>
        private int next = 1;

        /// <summary>
        /// Records which event interface the provider asked for and hands back this object, so
        /// Advise and Unadvise below receive its calls.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { Iid = riid; ppCP = this; }
        public void Advise(object pUnkSink, out int pdwCookie) { pdwCookie = next++; Sinks[pdwCookie] = pUnkSink; }
        public void Unadvise(int dwCookie) { Sinks.Remove(dwCookie); }
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
        public void GetConnectionInterface(out Guid pIID) { throw new NotImplementedException(); }
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotImplementedException(); }
        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }

        public static T Provider<T>(Type anyTypeOfAssembly, string name, FakeConnectionPoint cp)
        {
            // Looks the provider type up by full name in the interop assembly holding
            // anyTypeOfAssembly and passes cp to its constructor; a wrong name makes GetType
            // return null and CreateInstance then throws.
            return (T)Activator.CreateInstance(anyTypeOfAssembly.Assembly.GetType(name), cp);
        }
    }

    public class InteropTests
    {
        [Fact]
        public void IrisDevCtrlEventsAdviseFireAndUnadvise()
        {
            var cp = new FakeConnectionPoint();
            var events = FakeConnectionPoint.Provider<_DIrisDevCtrlEvents_Event>(typeof(IrisDevCtrl), "IrisDevCtrlLib._DIrisDevCtrlEvents_EventProvider", cp);
            int result = -1;
            string info = null;
            IrisDevCtrlLib._DIrisDevCtrlEvents_OnCaptureEventHandler handler = (r, s) => { result = r; info = s; };
            // A second, empty handler gets a sink of its own, so removing handler below can be
            // checked to leave exactly one advised sink.
            events.OnCapture += (r, s) => { };
            events.OnCapture += handler;
            // The provider asks for the connection point of the event interface's own IID.
            Assert.Equal(typeof(_DIrisDevCtrlEvents).GUID, cp.Iid);
            Assert.Equal(2, cp.Sinks.Count);

            // Calls every sink as the control would; only handler records anything.
            foreach (_DIrisDevCtrlEvents sink in cp.Sinks.Values)
                sink.OnCapture(0, "{\"flgResult\":\"0\"}");
            Assert.Equal(0, result);
            Assert.Equal("{\"flgResult\":\"0\"}", info);

            events.OnCapture -= handler;
            Assert.Single(cp.Sinks);
            ((IDisposable)events).Dispose();
            Assert.Empty(cp.Sinks);
        }

        [Fact]
        public void MiveNixIrisCtrlEventsAdviseFireAndUnadvise()
        {
            var cp = new FakeConnectionPoint();
            var events = FakeConnectionPoint.Provider<_DMiveNixIrisCtrlEvents_Event>(typeof(MiveNixIrisCtrl), "IxvoVia._DMiveNixIrisCtrlEvents_EventProvider", cp);
            string json = null;
            _DMiveNixIrisCtrlEvents_JsonMatchIrisEventEventHandler handler = s => json = s;
            // Handlers on two different events still give two sinks, as the count below checks.
            events.BioIDMatchIrisEvent += (id, r) => { };
            events.JsonMatchIrisEvent += handler;
            Assert.Equal(typeof(_DMiveNixIrisCtrlEvents).GUID, cp.Iid);
            Assert.Equal(2, cp.Sinks.Count);

            foreach (_DMiveNixIrisCtrlEvents sink in cp.Sinks.Values)
                sink.JsonMatchIrisEvent("{\"id\":7}");
            Assert.Equal("{\"id\":7}", json);

            events.JsonMatchIrisEvent -= handler;
            Assert.Single(cp.Sinks);
            ((IDisposable)events).Dispose();
            Assert.Empty(cp.Sinks);
        }

        [Fact]
        public void AxControlOnAShownFormStaysEmptyAndItsCallsThrow()
        {
            using (var form = new Form())
            {
                var ax = new AxIrisDevCtrl();
                form.Controls.Add(ax);
                form.Show();
                // The wrapper is added and shown, but no ActiveX object stands behind it, so each
                // call into it throws instead of reaching a device.
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.IrisInit("{}"));
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.StartCapture("{\"eyeType\":\"3\"}"));
            }
        }

        [Fact]
        public void MulticasterRaisesOnCaptureWithTheControlAsSender()
        {
            var ax = new AxIrisDevCtrl();
            object sender = null;
            _DIrisDevCtrlEvents_OnCaptureEvent args = null;
            ax.OnCapture += (s, e) => { sender = s; args = e; };
            // The multicaster is the sink the wrapper advises; calling its method directly raises
            // the wrapper's OnCapture with the wrapper as sender and the arguments packed in an
            // event object.
            new AxIrisDevCtrlEventMulticaster(ax).OnCapture(5, "{\"sbbh\":\"01\"}");
            Assert.Same(ax, sender);
            Assert.Equal(5, args.result);
            Assert.Equal("{\"sbbh\":\"01\"}", args.sIrisInfo);
        }
    }
}
