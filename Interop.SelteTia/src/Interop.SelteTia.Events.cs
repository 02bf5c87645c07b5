/*
 * Declares COM interop types. The two event interfaces bind OnArrival, OnRemoval and
 * OnVolumeArrival to their COM source interfaces and event providers. Each coclass interface ties
 * a COM interface to its class through its GUID, so creating the interface with new creates the
 * class. tcusbwtcClass exposes the three events as extern members, whose add and remove go through
 * the event providers.
 */
namespace SelteTia {
    
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_Itcusbevent), typeof(_Itcusbevent_EventProvider))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface _Itcusbevent_Event {
        
        /// <summary>
        /// Raised through _Itcusbevent_EventProvider for the _Itcusbevent source.
        /// </summary>
        event _Itcusbevent_OnArrivalEventHandler OnArrival;
        
        event _Itcusbevent_OnRemovalEventHandler OnRemoval;
    }
    
    /// <summary>
    /// OnArrival and OnRemoval of the second source share their names with those of the first, so
    /// the coclass offers them through _Itcusbevent_Event; this face adds the volume arrival.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_Itcusbevent2), typeof(_Itcusbevent2_EventProvider))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface _Itcusbevent2_Event {
        
        /// <summary>
        /// The only event of the second source not already reachable through _Itcusbevent_Event.
        /// </summary>
        event _Itcusbevent2_OnVolumeArrivalEventHandler OnVolumeArrival;
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("38075D10-C1FC-4FD9-9855-74D4AD7E1829")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(tcusbinfClass))]
    public interface tcusbinf : Itcusbinf {
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DC28BFD9-6093-4B80-8CBC-102FDAFD438E")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(tcusblisClass))]
    public interface tcusblis : Itcusblis {
    }
    
    /// <summary>
    /// Includes _Itcusbevent_Event, so OnArrival and OnRemoval can be subscribed through this
    /// interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A75260B8-0CAC-47F2-B4BC-098B3E5756DB")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(tcusbwtcClass))]
    public interface tcusbwtc : Itcusbwtc, _Itcusbevent_Event {
    }
    
    public partial class tcusbwtcClass {
        
        public virtual extern event _Itcusbevent_OnArrivalEventHandler OnArrival;
        
        public virtual extern event _Itcusbevent_OnRemovalEventHandler OnRemoval;
        
        /// <summary>
        /// It is not on the tcusbwtc interface, so it is reached through this class or through
        /// _Itcusbevent2_Event.
        /// </summary>
        public virtual extern event _Itcusbevent2_OnVolumeArrivalEventHandler OnVolumeArrival;
    }
}
