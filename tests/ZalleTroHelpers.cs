/*
 * Supports the ZalleTro tests. ZalleTroHandler records each bridge callback by name in Calls, then
 * runs the OnPacket or OnDisconnect hook, so a test can act at exactly that moment.
 * ZalleTroMessageBox runs an action that opens a modal box, and reads and closes that box from a
 * WinForms timer.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using GARSALIAFanucEvents;

/// <summary>Records the bridge's callbacks in order.</summary>
public class ZalleTroHandler : GARSALIAFanucEventHandler
{
    public readonly List<string> Calls = new List<string>();
    public Action OnPacket = () => { };
    public Action OnDisconnect = () => { };

    public void Connect() => this.Calls.Add("Connect");
    public void Connecting() => this.Calls.Add("Connecting");
    public void Disconnect() { this.Calls.Add("Disconnect"); this.OnDisconnect(); }
    public void PacketEvent() { this.Calls.Add("PacketEvent"); this.OnPacket(); }
    public void AlarmEvent(string str) => this.Calls.Add("AlarmEvent " + str);
}

public static class ZalleTroMessageBox
{
    /// <summary>Runs the action, closes the message box it shows and returns the box's text.</summary>
    public static string TextOf(Action action)
    {
        string text = null;
        // This is the WinForms timer, so Tick runs on the message loop that the modal box pumps
        // while action() is blocked; it polls every 50 ms.
        using (Timer timer = new Timer { Interval = 50 })
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    // The box is recognised by its private msgbox_text field, and forms without it
                    // are skipped.
                    FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (field == null) continue;
                    text = (string)field.GetValue(form);
                    timer.Stop();
                    form.Close();
                    return;
                }
            };
            timer.Start();
            action();
        }
        // Stays null if no box was found before the action returned.
        return text;
    }
}
