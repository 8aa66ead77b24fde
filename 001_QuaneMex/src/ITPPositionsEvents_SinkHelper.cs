/*
 * Receives position callbacks from the ITPPositionsEvents interface and relays each one to the
 * delegate held in the matching public field. Create, Delete and Renumber pass a single
 * FRCTPPosition, Change also passes a short offset, and BeginRenumberAll and EndRenumberAll carry
 * no arguments. A null field makes its callback do nothing. Besides the six delegates, the
 * instance holds only an integer cookie.
 */
namespace QuaneMex;

using System;
using System.Runtime.InteropServices;

/// <summary>Provides event sink helper for the QuaneMex.ITPPositionsEvents dispinterface.</summary>
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
public sealed class ITPPositionsEvents_SinkHelper : global::QuaneMex.ITPPositionsEvents {
    public QuaneMex.ITPPositionsEvents_CreateEventHandler m_CreateDelegate;
    public QuaneMex.ITPPositionsEvents_ChangeEventHandler m_ChangeDelegate;
    public QuaneMex.ITPPositionsEvents_DeleteEventHandler m_DeleteDelegate;
    public QuaneMex.ITPPositionsEvents_RenumberEventHandler m_RenumberDelegate;
    public QuaneMex.ITPPositionsEvents_BeginRenumberAllEventHandler m_BeginRenumberAllDelegate;
    public QuaneMex.ITPPositionsEvents_EndRenumberAllEventHandler m_EndRenumberAllDelegate;
    public Int32 m_dwCookie;
    /// <param name="Position">[in] FRCTPPosition.</param>
    public void Create(global::QuaneMex.FRCTPPosition Position){
        if ((this.m_CreateDelegate != null)) {
            this.m_CreateDelegate(Position);
            return;
        }
    }

    /// <param name="Position">[in] FRCTPPosition</param>
    /// <param name="Offset">[in] short.</param>
    public void Change(global::QuaneMex.FRCTPPosition Position, System.Int16 Offset){
        if ((this.m_ChangeDelegate != null)) {
            this.m_ChangeDelegate(Position, Offset);
            return;
        }
    }

    /// <param name="Position">[in] FRCTPPosition.</param>
    public void Delete(global::QuaneMex.FRCTPPosition Position){
        if ((this.m_DeleteDelegate != null)) {
            this.m_DeleteDelegate(Position);
            return;
        }
    }

    /// <param name="Position">[in] FRCTPPosition</param>
    public void Renumber(global::QuaneMex.FRCTPPosition Position){
        if ((this.m_RenumberDelegate != null)) {
            this.m_RenumberDelegate(Position);
            return;
        }
    }

    /// <summary>
    /// Forwards only to m_BeginRenumberAllDelegate. This class neither pairs the call with
    /// EndRenumberAll nor tracks whether a renumber is in progress, so any ordering comes from the
    /// event source.
    /// </summary>
    public void BeginRenumberAll(){
        if ((this.m_BeginRenumberAllDelegate != null)) {
            this.m_BeginRenumberAllDelegate();
            return;
        }
    }

    public void EndRenumberAll(){
        if ((this.m_EndRenumberAllDelegate != null)) {
            this.m_EndRenumberAllDelegate();
            return;
        }
    }

    /// <summary>
    /// Internal, so instances come only from inside this assembly; every delegate starts null and
    /// the cookie starts at 0.
    /// </summary>
    internal ITPPositionsEvents_SinkHelper() {
        this.m_dwCookie = 0;
        this.m_CreateDelegate = null;
        this.m_ChangeDelegate = null;
        this.m_DeleteDelegate = null;
        this.m_RenumberDelegate = null;
        this.m_BeginRenumberAllDelegate = null;
        this.m_EndRenumberAllDelegate = null;
    }

}
