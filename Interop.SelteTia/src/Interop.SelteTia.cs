/*
 * Declares .NET bindings for a COM type library: IUnknown and dispatch interfaces, creatable
 * coclasses whose methods are runtime-implemented calls into COM, and the connection-point
 * plumbing that turns COM event callbacks into .NET delegate calls. Adding a handler to an event
 * provider looks up the connection point on the wrapped container when none is held, creates a
 * sink helper holding that one delegate, and registers the helper with Advise, keeping the
 * returned cookie. The COM source then calls the helper through its dispatch interface, and the
 * helper forwards the call to its stored delegate if that is set. Removing a handler finds the
 * matching helper, unregisters its cookie, and releases the connection point when the last helper
 * goes. Warning 1591 (missing XML comments on public members) is turned off for the whole file and
 * restored at its end.
 */
#pragma warning disable 1591

[assembly: System.Runtime.InteropServices.ImportedFromTypeLib("SelteTia")]

namespace SelteTia {
    
    
    /// <summary>
    /// Delegate shape for arrival callbacks from the first event interface. It is marked not
    /// visible to COM, so it is used only on the managed side, and both ints are passed through
    /// unchanged from the COM caller.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _Itcusbevent_OnArrivalEventHandler(int dwType, int dwSn);
    
    /// <summary>
    /// Removal callbacks carry only the single int, with no type argument, matching the OnRemoval
    /// dispatch method.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _Itcusbevent_OnRemovalEventHandler(int dwSn);
    
    /// <summary>
    /// Same signature as the first interface's arrival delegate but a distinct type, so handlers
    /// written for one event interface cannot be attached to the other.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _Itcusbevent2_OnArrivalEventHandler(int dwType, int dwSn);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _Itcusbevent2_OnRemovalEventHandler(int dwSn);
    
    /// <summary>
    /// The Drive argument arrives from COM as a BSTR and is marshaled to a managed string before
    /// the handler runs.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _Itcusbevent2_OnVolumeArrivalEventHandler(int dwType, int dwSn, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Drive);
    
    /// <summary>
    /// Sequential layout with 4-byte packing lays out an int context value followed by the union
    /// below, in that order, for passing a window handle to Init.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct _RemotableHandle
    {
        /// <summary>
        /// Context value stored ahead of the union; no code here sets or reads it.
        /// </summary>
        public int fContext;
        public __MIDL_IWinTypes_0009 u;
    }
    
    /// <summary>
    /// Explicit layout with both fields at offset 0 makes them overlap, so the struct is 4 bytes
    /// and writing either field sets the other; for example, setting hRemote to 5 reads back as
    /// hInproc equal to 5.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Explicit, Pack=4)]
    public struct __MIDL_IWinTypes_0009
    {
        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public int hInproc;
        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public int hRemote;
    }
    
    /// <summary>
    /// Managed sink for the first event interface: the COM source calls OnArrival or OnRemoval
    /// through dispatch, and each call is forwarded to the delegate stored for it.
    /// ClassInterfaceType.None means only the implemented interface is exposed to COM, with no
    /// generated class interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _Itcusbevent_SinkHelper : _Itcusbevent {
        
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this helper; the provider passes it to
        /// Unadvise to disconnect exactly this helper and no other.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Each helper is created for one add call and gets only one of its delegate fields set;
        /// the other stays null for its whole life.
        /// </summary>
        public _Itcusbevent_OnArrivalEventHandler m_OnArrivalDelegate = null;
        
        public _Itcusbevent_OnRemovalEventHandler m_OnRemovalDelegate = null;
        
        /// <summary>
        /// Internal constructor; the cookie stays 0 until the provider stores the value Advise
        /// returns.
        /// </summary>
        internal _Itcusbevent_SinkHelper() {
            m_dwCookie = 0;
        }
        
        /// <summary>
        /// Called by the COM source; when this helper was created for a removal handler, the
        /// arrival delegate is null and the call does nothing.
        /// </summary>
        public void OnArrival(int dwType, int dwSn) {
            if (m_OnArrivalDelegate != null) {
                m_OnArrivalDelegate(dwType, dwSn);
            }
        }
        
        /// <summary>
        /// Forwards only when this helper was created for a removal handler; otherwise the null
        /// check makes it a no-op.
        /// </summary>
        public void OnRemoval(int dwSn) {
            if (m_OnRemovalDelegate != null) {
                m_OnRemovalDelegate(dwSn);
            }
        }
    }
    
    /// <summary>
    /// Sink for the second event interface, with three callbacks instead of two; like the first
    /// helper, each instance forwards to at most one delegate.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _Itcusbevent2_SinkHelper : _Itcusbevent2 {
        
        public int m_dwCookie;
        
        public _Itcusbevent2_OnArrivalEventHandler m_OnArrivalDelegate = null;
        
        public _Itcusbevent2_OnRemovalEventHandler m_OnRemovalDelegate = null;
        
        /// <summary>
        /// Set only for helpers created through the volume-arrival event.
        /// </summary>
        public _Itcusbevent2_OnVolumeArrivalEventHandler m_OnVolumeArrivalDelegate = null;
        
        internal _Itcusbevent2_SinkHelper() {
            m_dwCookie = 0;
        }
        
        public void OnArrival(int dwType, int dwSn) {
            if (m_OnArrivalDelegate != null) {
                m_OnArrivalDelegate(dwType, dwSn);
            }
        }
        
        public void OnRemoval(int dwSn) {
            if (m_OnRemovalDelegate != null) {
                m_OnRemovalDelegate(dwSn);
            }
        }
        
        /// <summary>
        /// Drive has already been converted from BSTR by the dispatch call and is passed on
        /// unchanged, including a null value.
        /// </summary>
        public void OnVolumeArrival(int dwType, int dwSn, string Drive) {
            if (m_OnVolumeArrivalDelegate != null) {
                m_OnVolumeArrivalDelegate(dwType, dwSn, Drive);
            }
        }
    }
    
    internal sealed partial class _Itcusbevent_EventProvider : _Itcusbevent_Event, System.IDisposable {
        
        /// <summary>
        /// One list shared by both events of this provider, so its count covers arrival and removal
        /// helpers together; it is null before the first add and again after the last helper is
        /// removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Set once by the constructor; Init queries it for the connection point each time the
        /// point has been released, so it must stay valid for the provider's life.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Null until the first add and again after the last remove; add checks it to decide
        /// whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Finds the connection point for the outgoing interface whose IID is built from the byte
        /// array, then starts a fresh helper list. If FindConnectionPoint throws, m_ConnectionPoint
        /// stays null and the list is not created, so the next add tries again.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid tmpEventSinkGuid = new System.Guid(new byte[] { 92, 118, 205, 226, 208, 78, 15, 76, 191, 148, 163, 91, 6, 254, 141, 139 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpEventSinkGuid, out tempConnectionPoint);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tempConnectionPoint));
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each add creates a new helper and a separate Advise registration, so adding the same
        /// delegate twice gives two helpers and two calls per COM event.
        /// </summary>
        public event _Itcusbevent_OnArrivalEventHandler OnArrival {
            add {
                // lock(this) serializes adds and removes across both events, since they share the
                // list and the connection point.
                lock(this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    _Itcusbevent_SinkHelper eventSinkHelper = new _Itcusbevent_SinkHelper();
                    int cookie = 0;
                    // Advise runs before the delegate is stored and before the helper joins the
                    // list; if Advise throws, nothing is recorded for this handler.
                    m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                    eventSinkHelper.m_dwCookie = cookie;
                    eventSinkHelper.m_OnArrivalDelegate = value;
                    this.m_aEventSinkHelpers.Add(eventSinkHelper);
                }
            }
            // Removes only the first helper whose arrival delegate equals value; helpers for the
            // other event are skipped because their arrival field is null. Removing a handler that
            // was never added, or removing before any add, does nothing.
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        // Count is read once; this holds because the loop breaks right after its
                        // single RemoveAt, so no shifted index is ever visited.
                        int aEventSinkHelpersSize = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < aEventSinkHelpersSize); i = (i + 1)) {
                            if (this.m_aEventSinkHelpers[i] is _Itcusbevent_SinkHelper) {
                                _Itcusbevent_SinkHelper eventSink = ((_Itcusbevent_SinkHelper)(m_aEventSinkHelpers[i]));
                                if (eventSink.m_OnArrivalDelegate != null && eventSink.m_OnArrivalDelegate.Equals(value)) {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    // Unadvise uses the cookie saved at add time, so the COM
                                    // source stops calling this helper.
                                    m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                    // The size is the count before removal, so 1 means the list is
                                    // now empty. For example, with one arrival and one removal
                                    // helper, removing the arrival handler sees size 2 and keeps
                                    // the connection point.
                                    if ((aEventSinkHelpersSize == 1)) {
                                        // Releasing the connection point and nulling both fields
                                        // returns the provider to its starting state, so the next
                                        // add calls Init again.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern as OnArrival, storing the delegate in the removal field of a new helper.
        /// </summary>
        public event _Itcusbevent_OnRemovalEventHandler OnRemoval {
            add {
                lock(this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    _Itcusbevent_SinkHelper eventSinkHelper = new _Itcusbevent_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                    eventSinkHelper.m_dwCookie = cookie;
                    eventSinkHelper.m_OnRemovalDelegate = value;
                    this.m_aEventSinkHelpers.Add(eventSinkHelper);
                }
            }
            // Matching checks only the removal field, so an arrival handler equal to value is
            // never removed here.
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int aEventSinkHelpersSize = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < aEventSinkHelpersSize); i = (i + 1)) {
                            if (this.m_aEventSinkHelpers[i] is _Itcusbevent_SinkHelper) {
                                _Itcusbevent_SinkHelper eventSink = ((_Itcusbevent_SinkHelper)(m_aEventSinkHelpers[i]));
                                if (eventSink.m_OnRemovalDelegate != null && eventSink.m_OnRemovalDelegate.Equals(value)) {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                    if ((aEventSinkHelpersSize == 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Casts the given object to IConnectionPointContainer, so an object without that interface
        /// fails here rather than on the first add.
        /// </summary>
        public _Itcusbevent_EventProvider(object container) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Invokes Object.Finalize on this instance through reflection, then suppresses later
        /// finalization so the collector does not run it again.
        /// </summary>
        public void Dispose() {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _Itcusbevent2_EventProvider : _Itcusbevent2_Event, System.IDisposable {
        
        /// <summary>
        /// Shared by all three events of this provider; only the removal that empties it releases
        /// the connection point.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Same steps as the first provider's Init, but for the second outgoing interface.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid tmpEventSinkGuid = new System.Guid(new byte[] { 148, 211, 63, 234, 199, 98, 218, 79, 176, 122, 200, 78, 82, 191, 35, 227 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpEventSinkGuid, out tempConnectionPoint);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tempConnectionPoint));
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Same add and remove logic as the first provider, using the second sink helper type.
        /// </summary>
        public event _Itcusbevent2_OnArrivalEventHandler OnArrival {
            add {
                lock(this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    _Itcusbevent2_SinkHelper eventSinkHelper = new _Itcusbevent2_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                    eventSinkHelper.m_dwCookie = cookie;
                    eventSinkHelper.m_OnArrivalDelegate = value;
                    this.m_aEventSinkHelpers.Add(eventSinkHelper);
                }
            }
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int aEventSinkHelpersSize = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < aEventSinkHelpersSize); i = (i + 1)) {
                            if (this.m_aEventSinkHelpers[i] is _Itcusbevent2_SinkHelper) {
                                _Itcusbevent2_SinkHelper eventSink = ((_Itcusbevent2_SinkHelper)(m_aEventSinkHelpers[i]));
                                if (eventSink.m_OnArrivalDelegate != null && eventSink.m_OnArrivalDelegate.Equals(value)) {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                    // With arrival, removal and volume-arrival helpers registered,
                                    // removing one sees size 3; only after the other two are gone
                                    // does the final removal see 1 and release the point.
                                    if ((aEventSinkHelpersSize == 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        public event _Itcusbevent2_OnRemovalEventHandler OnRemoval {
            add {
                lock(this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    _Itcusbevent2_SinkHelper eventSinkHelper = new _Itcusbevent2_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                    eventSinkHelper.m_dwCookie = cookie;
                    eventSinkHelper.m_OnRemovalDelegate = value;
                    this.m_aEventSinkHelpers.Add(eventSinkHelper);
                }
            }
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int aEventSinkHelpersSize = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < aEventSinkHelpersSize); i = (i + 1)) {
                            if (this.m_aEventSinkHelpers[i] is _Itcusbevent2_SinkHelper) {
                                _Itcusbevent2_SinkHelper eventSink = ((_Itcusbevent2_SinkHelper)(m_aEventSinkHelpers[i]));
                                if (eventSink.m_OnRemovalDelegate != null && eventSink.m_OnRemovalDelegate.Equals(value)) {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                    if ((aEventSinkHelpersSize == 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Volume-arrival handlers get their own helper and their own Advise registration, like the
        /// other two events.
        /// </summary>
        public event _Itcusbevent2_OnVolumeArrivalEventHandler OnVolumeArrival {
            add {
                lock(this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    _Itcusbevent2_SinkHelper eventSinkHelper = new _Itcusbevent2_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                    eventSinkHelper.m_dwCookie = cookie;
                    eventSinkHelper.m_OnVolumeArrivalDelegate = value;
                    this.m_aEventSinkHelpers.Add(eventSinkHelper);
                }
            }
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int aEventSinkHelpersSize = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < aEventSinkHelpersSize); i = (i + 1)) {
                            if (this.m_aEventSinkHelpers[i] is _Itcusbevent2_SinkHelper) {
                                _Itcusbevent2_SinkHelper eventSink = ((_Itcusbevent2_SinkHelper)(m_aEventSinkHelpers[i]));
                                // Compares only the volume-arrival field, so arrival handlers are
                                // never matched here even if the same target is used.
                                if (eventSink.m_OnVolumeArrivalDelegate != null && eventSink.m_OnVolumeArrivalDelegate.Equals(value)) {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                    if ((aEventSinkHelpersSize == 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Only stores the container; no connection point is looked up until the first handler is
        /// added.
        /// </summary>
        public _Itcusbevent2_EventProvider(object container) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Does not unregister remaining helpers; it only runs the finalize call and suppresses
        /// finalization.
        /// </summary>
        public void Dispose() {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// IUnknown-based interface: calls go through the vtable in declaration order, not through
    /// dispatch IDs.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("38075D10-C1FC-4FD9-9855-74D4AD7E1829")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface Itcusbinf {
        
        /// <summary>
        /// Returns its result only as an IUnknown reference marshaled to object; no more specific
        /// type is declared for it here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EnumVolumes([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppenm);
    }

    /// <summary>
    /// Vtable order matters here: Init occupies the first slot and Exit the second.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("DC28BFD9-6093-4B80-8CBC-102FDAFD438E")]
    public interface Itcusblis {
        
        /// <summary>
        /// Takes the handle struct by reference plus three unsigned message numbers, whose names
        /// tie them to arrival, removal and volume-arrival notices.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Init([System.Runtime.InteropServices.ComAliasNameAttribute("SelteTia.wireHWND")] ref _RemotableHandle hWndClient, uint nMsgArrival, uint nMsgRemoval, uint nMsgVolumeArrival);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Exit();
    }

    /// <summary>
    /// Pure dispatch interface: the COM source calls these methods by DispId 1 and 2, which is how
    /// the first sink helper receives them.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("E2CD765C-4ED0-4C0F-BF94-A35B06FE8D8B")]
    public interface _Itcusbevent {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnArrival(int dwType, int dwSn);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnRemoval(int dwSn);
    }

    /// <summary>
    /// Adds DispId 3 for volume arrival; OnArrival and OnRemoval keep the same DispIds as in the
    /// first event interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("EA3FD394-62C7-4FDA-B07A-C84E52BF23E3")]
    public interface _Itcusbevent2 {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnArrival(int dwType, int dwSn);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnRemoval(int dwSn);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void OnVolumeArrival(int dwType, int dwSn, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Drive);
    }

    /// <summary>
    /// Dual interface, so the same two methods can be reached through the vtable or by DispId.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A75260B8-0CAC-47F2-B4BC-098B3E5756DB")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface Itcusbwtc {
        
        /// <summary>
        /// pDisp is marshaled as IDispatch, so the object passed must be exposable to COM through
        /// dispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void Register([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pDisp);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Unregister();
    }

    /// <summary>
    /// Creatable coclass; its members are extern with InternalCall, so the runtime routes each call
    /// to the COM object created for this class GUID.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("FFCC903E-E7F8-42C7-9E94-10F4DEEC2E76")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class tcusbinfClass : Itcusbinf, tcusbinf {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void EnumVolumes([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppenm);
    }

    /// <summary>
    /// Creatable coclass exposing Init and Exit through the same runtime-routed COM calls.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A11AC127-CACE-418F-B2CF-A244B7521973")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class tcusblisClass : Itcusblis, tcusblis {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Init([System.Runtime.InteropServices.ComAliasNameAttribute("SelteTia.wireHWND")] ref _RemotableHandle hWndClient, uint nMsgArrival, uint nMsgRemoval, uint nMsgVolumeArrival);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Exit();
    }

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("AF01E413-C867-4562-9B82-CD099E5394F2")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("SelteTia._Itcusbevent\0SelteTia._Itcusbevent2\0\0")]
    public partial class tcusbwtcClass : Itcusbwtc, tcusbwtc, _Itcusbevent_Event, _Itcusbevent2_Event {
        
        /// <summary>
        /// Keeps DispId 1 from Itcusbwtc so dispatch and vtable calls reach the same COM method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void Register([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pDisp);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void Unregister();
    }
}
#pragma warning restore 1591
