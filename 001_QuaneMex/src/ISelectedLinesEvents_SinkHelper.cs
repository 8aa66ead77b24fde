/*
 * Receives five callbacks of the ISelectedLinesEvents interface, none with arguments: Copy, plus
 * begin and end pairs for cut and for paste. Each method calls the matching public delegate field
 * when it is set and otherwise does nothing. A consumer therefore subscribes to any subset of the
 * events by filling in only those fields.
 */
namespace QuaneMex;

using System;
using System.Runtime.InteropServices;

/// <summary>Provides event sink helper for the QuaneMex.ISelectedLinesEvents dispinterface.</summary>
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
public sealed class ISelectedLinesEvents_SinkHelper : global::QuaneMex.ISelectedLinesEvents {
    public QuaneMex.ISelectedLinesEvents_CopyEventHandler m_CopyDelegate;
    public QuaneMex.ISelectedLinesEvents_BeginCutEventHandler m_BeginCutDelegate;
    public QuaneMex.ISelectedLinesEvents_EndCutEventHandler m_EndCutDelegate;
    public QuaneMex.ISelectedLinesEvents_BeginPasteEventHandler m_BeginPasteDelegate;
    public QuaneMex.ISelectedLinesEvents_EndPasteEventHandler m_EndPasteDelegate;
    /// <summary>
    /// Starts at 0 in the internal constructor, and no code in this class reads or changes it.
    /// </summary>
    public Int32 m_dwCookie;
    public void Copy(){
        if ((this.m_CopyDelegate != null)) {
            this.m_CopyDelegate();
            return;
        }
    }

    public void BeginCut(){
        if ((this.m_BeginCutDelegate != null)) {
            this.m_BeginCutDelegate();
            return;
        }
    }

    public void EndCut(){
        if ((this.m_EndCutDelegate != null)) {
            this.m_EndCutDelegate();
            return;
        }
    }

    public void BeginPaste(){
        if ((this.m_BeginPasteDelegate != null)) {
            this.m_BeginPasteDelegate();
            return;
        }
    }

    public void EndPaste(){
        if ((this.m_EndPasteDelegate != null)) {
            this.m_EndPasteDelegate();
            return;
        }
    }

    /// <summary>
    /// Being internal, this constructor lets only code in the same assembly create instances. All
    /// five delegates start null, so every callback does nothing until its field is assigned.
    /// </summary>
    internal ISelectedLinesEvents_SinkHelper() {
        this.m_dwCookie = 0;
        this.m_CopyDelegate = null;
        this.m_BeginCutDelegate = null;
        this.m_EndCutDelegate = null;
        this.m_BeginPasteDelegate = null;
        this.m_EndPasteDelegate = null;
    }

}
