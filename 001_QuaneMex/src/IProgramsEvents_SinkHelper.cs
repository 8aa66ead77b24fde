/*
 * Relays IProgramsEvents callbacks to delegates held in nine public fields, one per event, so a
 * subscriber hooks an event by storing a delegate in its field. Each interface method checks its
 * field and, when it is set, calls it synchronously with the same arguments; when it is null the
 * event is silently discarded. The internal constructor starts every field at null and m_dwCookie
 * at zero, so nothing is forwarded until a delegate is assigned. Most events carry an IProgram,
 * while AttrChange adds an FREAttributeConstants value, SubTypeChange takes an FRCTPProgram and
 * Select takes no argument.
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
    public sealed class IProgramsEvents_SinkHelper : QuaneMex.IProgramsEvents {
        
        /// <summary>
        /// Fields are public and can be replaced or cleared at any time; assigning overwrites an
        /// earlier delegate rather than adding to it.
        /// </summary>
        public QuaneMex.IProgramsEvents_CreateEventHandler m_CreateDelegate;
        public QuaneMex.IProgramsEvents_DeleteEventHandler m_DeleteDelegate;
        public QuaneMex.IProgramsEvents_AttrChangeEventHandler m_AttrChangeDelegate;
        public QuaneMex.IProgramsEvents_SelectEventHandler m_SelectDelegate;
        public QuaneMex.IProgramsEvents_RenameEventHandler m_RenameDelegate;
        public QuaneMex.IProgramsEvents_SubTypeChangeEventHandler m_SubTypeChangeDelegate;
        public QuaneMex.IProgramsEvents_RefreshEventHandler m_RefreshDelegate;
        public QuaneMex.IProgramsEvents_RefreshVarsEventHandler m_RefreshVarsDelegate;
        public QuaneMex.IProgramsEvents_SubTypeChange2EventHandler m_SubTypeChange2Delegate;
        
        /// <summary>
        /// Starts at zero and is not read or changed anywhere else in this class.
        /// </summary>
        public int m_dwCookie;
        
        internal IProgramsEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_CreateDelegate = null;
            this.m_DeleteDelegate = null;
            this.m_AttrChangeDelegate = null;
            this.m_SelectDelegate = null;
            this.m_RenameDelegate = null;
            this.m_SubTypeChangeDelegate = null;
            this.m_RefreshDelegate = null;
            this.m_RefreshVarsDelegate = null;
            this.m_SubTypeChange2Delegate = null;
        }
        
        /// <summary>
        ///Synchronous handler for Create events.
        ///</summary>
        public void Create(QuaneMex.IProgram a) {
            // If a handler throws, the exception propagates out of Create to whoever raised the
            // event, and later handlers in a multicast delegate do not run.
            if ((this.m_CreateDelegate != null)) {
                this.m_CreateDelegate(a);
            }
        }
        
        /// <summary>
        ///Synchronous handler for Delete events.
        ///</summary>
        public void Delete(QuaneMex.IProgram a) {
            if ((this.m_DeleteDelegate != null)) {
                this.m_DeleteDelegate(a);
            }
        }
        
        /// <summary>
        ///Synchronous handler for AttrChange events.
        ///</summary>
        public void AttrChange(QuaneMex.IProgram a, QuaneMex.FREAttributeConstants b) {
            // Both arguments are forwarded unchanged, so the handler sees the attribute constant
            // together with the program it applies to.
            if ((this.m_AttrChangeDelegate != null)) {
                this.m_AttrChangeDelegate(a, b);
            }
        }
        
        /// <summary>
        ///Synchronous handler for Select events.
        ///</summary>
        public void Select() {
            // Select carries no data; the handler receives only the notification itself.
            if ((this.m_SelectDelegate != null)) {
                this.m_SelectDelegate();
            }
        }
        
        /// <summary>
        ///Synchronous handler for Rename events.
        ///</summary>
        public void Rename(QuaneMex.IProgram a) {
            if ((this.m_RenameDelegate != null)) {
                this.m_RenameDelegate(a);
            }
        }
        
        /// <summary>
        ///Synchronous handler for SubTypeChange events.
        ///</summary>
        public void SubTypeChange(QuaneMex.FRCTPProgram a) {
            // Unlike the other program events, this one passes an FRCTPProgram rather than an
            // IProgram, whereas SubTypeChange2 below reports through an IProgram.
            if ((this.m_SubTypeChangeDelegate != null)) {
                this.m_SubTypeChangeDelegate(a);
            }
        }
        
        /// <summary>
        ///Synchronous handler for Refresh events.
        ///</summary>
        public void Refresh(QuaneMex.IProgram a) {
            if ((this.m_RefreshDelegate != null)) {
                this.m_RefreshDelegate(a);
            }
        }
        
        /// <summary>
        ///Synchronous handler for RefreshVars events.
        ///</summary>
        public void RefreshVars(QuaneMex.IProgram a) {
            if ((this.m_RefreshVarsDelegate != null)) {
                this.m_RefreshVarsDelegate(a);
            }
        }
        
        /// <summary>
        ///Synchronous handler for SubTypeChange2 events.
        ///</summary>
        public void SubTypeChange2(QuaneMex.IProgram a) {
            if ((this.m_SubTypeChange2Delegate != null)) {
                this.m_SubTypeChange2Delegate(a);
            }
        }
    }
}
