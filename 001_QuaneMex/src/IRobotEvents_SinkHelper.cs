/*
 * Forwards the COM source's Connect, Disconnect and Error callbacks to the delegate in the
 * matching public field, passing Error's info object through unchanged; a null field makes that
 * callback do nothing.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
/// IRobotEvents_SinkHelper Implements Sink helper interface
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class IRobotEvents_SinkHelper : IRobotEvents
{
  public IRobotEvents_ConnectEventHandler m_ConnectDelegate;

  public IRobotEvents_DisconnectEventHandler m_DisconnectDelegate;

  public IRobotEvents_ErrorEventHandler m_ErrorDelegate;

  /// <summary>
  /// Connection cookie, 0 from the constructor until set; it is the value Unadvise needs to detach
  /// this sink.
  /// </summary>
  public int m_dwCookie;

  public void Connect()
  {
    if (m_ConnectDelegate != null)
    {
      m_ConnectDelegate.Invoke();
      return;
    }
  }

  public void Disconnect()
  {
    if (m_DisconnectDelegate != null)
    {
      m_DisconnectDelegate.Invoke();
      return;
    }
  }

  public void Error(FRCRobotErrorInfo p_Info)
  {
    if (m_ErrorDelegate != null)
    {
      m_ErrorDelegate.Invoke(p_Info);
      return;
    }
  }

  internal IRobotEvents_SinkHelper()
  {
    m_dwCookie = 0;
    m_ConnectDelegate = null;
    m_DisconnectDelegate = null;
    m_ErrorDelegate = null;
  }

}
}
