/*
 * Receives IIOSignalsEvents callbacks through its interface methods and passes each one on to the
 * delegate stored in the matching public field, so a caller subscribes by assigning a delegate and
 * unsubscribes by setting the field back to null. The five handler fields and m_dwCookie are the
 * only state, and all start at null or zero in the internal constructor, so only code in the same
 * assembly can create an instance. Each callback runs synchronously on the calling thread, and a
 * callback with no delegate assigned is dropped without error.
 */
#pragma warning disable CS1591

namespace QuaneMex
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Helper class containing Invoke methods for synchronous events.
    ///</summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IIOSignalsEvents_SinkHelper : QuaneMex.IIOSignalsEvents {
        
        /// <summary>
        /// Each field is public and can be replaced at any time; assigning overwrites any earlier
        /// delegate unless the caller combines delegates first.
        /// </summary>
        public QuaneMex.IIOSignalsEvents_CreateEventHandler m_CreateDelegate;
        public QuaneMex.IIOSignalsEvents_DeleteEventHandler m_DeleteDelegate;
        public QuaneMex.IIOSignalsEvents_ChangeEventHandler m_ChangeDelegate;
        public QuaneMex.IIOSignalsEvents_SimulateEventHandler m_SimulateDelegate;
        public QuaneMex.IIOSignalsEvents_UnsimulateEventHandler m_UnsimulateDelegate;

        /// <summary>
        /// Starts at zero; nothing in this class reads or changes it after the constructor.
        /// </summary>
        public int m_dwCookie;
        
        internal IIOSignalsEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_CreateDelegate = null;
            this.m_DeleteDelegate = null;
            this.m_ChangeDelegate = null;
            this.m_SimulateDelegate = null;
            this.m_UnsimulateDelegate = null;
        }
        
        /// <summary>
        ///Synchronous handler for Create events.
        ///</summary>
        public void Create(QuaneMex.FRCIOSignal a) {
            // A multicast delegate runs every attached handler in order, and an exception from any
            // of them propagates out of Create to the caller, skipping the handlers after it.
            if ((this.m_CreateDelegate != null)) {
                this.m_CreateDelegate(a);
            }
        }
        
        /// <summary>
        ///Synchronous handler for Delete events.
        ///</summary>
        public void Delete(QuaneMex.FRCIOSignal a) {
            if ((this.m_DeleteDelegate != null)) {
                this.m_DeleteDelegate(a);
            }
        }
        
        /// <summary>
        ///Synchronous handler for Change events.
        ///</summary>
        public void Change(object a) {
            // The argument is typed object, so no conversion or check happens here and the handler
            // receives exactly what the caller passed.
            if ((this.m_ChangeDelegate != null)) {
                this.m_ChangeDelegate(a);
            }
        }
        
        /// <summary>
        ///Synchronous handler for Simulate events.
        ///</summary>
        public void Simulate(object a) {
            if ((this.m_SimulateDelegate != null)) {
                this.m_SimulateDelegate(a);
            }
        }
        
        /// <summary>
        ///Synchronous handler for Unsimulate events.
        ///</summary>
        public void Unsimulate(object a) {
            if ((this.m_UnsimulateDelegate != null)) {
                this.m_UnsimulateDelegate(a);
            }
        }
    }
}
