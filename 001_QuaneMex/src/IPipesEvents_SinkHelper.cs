/*
 * Receives the Register and Unregister callbacks of the IPipesEvents interface and forwards each
 * one, with its pipe argument, to a delegate held in a public field. A callback whose delegate
 * field is null is ignored. Apart from the two delegates, the instance holds only an integer
 * cookie.
 */
namespace QuaneMex;

using System;
using System.Runtime.InteropServices;

/// <summary>Provides event sink helper for the QuaneMex.IPipesEvents dispinterface.</summary>
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
public sealed class IPipesEvents_SinkHelper : global::QuaneMex.IPipesEvents {
    public QuaneMex.IPipesEvents_RegisterEventHandler m_RegisterDelegate;
    public QuaneMex.IPipesEvents_UnregisterEventHandler m_UnregisterDelegate;
    public Int32 m_dwCookie;
    /// <param name="pipe">[in] FRCPipe.</param>
    public void Register(global::QuaneMex.FRCPipe pipe){
        if ((this.m_RegisterDelegate != null)) {
            this.m_RegisterDelegate(pipe);
            return;
        }
    }

    /// <param name="pipe">[in] FRCPipe.</param>
    public void Unregister(global::QuaneMex.FRCPipe pipe){
        if ((this.m_UnregisterDelegate != null)) {
            this.m_UnregisterDelegate(pipe);
            return;
        }
    }

    internal IPipesEvents_SinkHelper() {
        this.m_dwCookie = 0;
        this.m_RegisterDelegate = null;
        this.m_UnregisterDelegate = null;
    }

}
