/*
 * Relays the Change, Delete and Renumber calls of ITPPositionEvents to delegate fields, passing
 * Change's short mask argument through; when a field is null, its call does nothing.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
/// ITPPositionEvents_SinkHelper Implements Sink helper interface
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class ITPPositionEvents_SinkHelper : ITPPositionEvents
{
  public ITPPositionEvents_ChangeEventHandler m_ChangeDelegate;

  public ITPPositionEvents_DeleteEventHandler m_DeleteDelegate;

  public ITPPositionEvents_RenumberEventHandler m_RenumberDelegate;

  /// <summary>
  /// Holds the Advise cookie kept for the later Unadvise of this helper.
  /// </summary>
  public int m_dwCookie;

  /// <summary>
  /// TouchupMask arrives from COM and is handed on without being read here.
  /// </summary>
  public void Change(short TouchupMask)
  {
    if (m_ChangeDelegate != null)
    {
      m_ChangeDelegate.Invoke(TouchupMask);
      return;
    }
  }

  public void Delete()
  {
    if (m_DeleteDelegate != null)
    {
      m_DeleteDelegate.Invoke();
      return;
    }
  }

  public void Renumber()
  {
    if (m_RenumberDelegate != null)
    {
      m_RenumberDelegate.Invoke();
      return;
    }
  }

  internal ITPPositionEvents_SinkHelper()
  {
    m_dwCookie = 0;
    m_ChangeDelegate = null;
    m_DeleteDelegate = null;
    m_RenumberDelegate = null;
  }

}
}
