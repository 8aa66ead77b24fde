/*
 * Receives program events from a COM connection point and forwards each of the five callbacks to
 * its matching delegate field, skipping any callback whose delegate is null. The event provider
 * creates one helper per subscription and sets just one delegate on it. It stores the Advise
 * cookie in m_dwCookie, and later finds the helper again by comparing that delegate.
 */
using System.Runtime.InteropServices;

namespace QuaneMex
{
/// IKARELProgramEvents_SinkHelper Implements Sink helper interface
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class IKARELProgramEvents_SinkHelper : IKARELProgramEvents
{
  public IKARELProgramEvents_DeleteEventHandler m_DeleteDelegate;

  public IKARELProgramEvents_AttrChangeEventHandler m_AttrChangeDelegate;

  public IKARELProgramEvents_RefreshEventHandler m_RefreshDelegate;

  public IKARELProgramEvents_RefreshVarsEventHandler m_RefreshVarsDelegate;

  public IKARELProgramEvents_SubTypeChangeEventHandler m_SubTypeChangeDelegate;

  /// <summary>
  /// The remove methods read this after matching the delegate, so they can Unadvise exactly this
  /// helper.
  /// </summary>
  public int m_dwCookie;

  public void Delete()
  {
    if (m_DeleteDelegate != null)
    {
      m_DeleteDelegate.Invoke();
      return;
    }
  }

  /// <summary>
  /// The attribute value reaches the handler exactly as received.
  /// </summary>
  public void AttrChange(FREAttributeConstants attribute)
  {
    if (m_AttrChangeDelegate != null)
    {
      m_AttrChangeDelegate.Invoke(attribute);
      return;
    }
  }

  public void Refresh()
  {
    if (m_RefreshDelegate != null)
    {
      m_RefreshDelegate.Invoke();
      return;
    }
  }

  public void RefreshVars()
  {
    if (m_RefreshVarsDelegate != null)
    {
      m_RefreshVarsDelegate.Invoke();
      return;
    }
  }

  public void SubTypeChange()
  {
    if (m_SubTypeChangeDelegate != null)
    {
      m_SubTypeChangeDelegate.Invoke();
      return;
    }
  }

  internal IKARELProgramEvents_SinkHelper()
  {
    m_dwCookie = 0;
    m_DeleteDelegate = null;
    m_AttrChangeDelegate = null;
    m_RefreshDelegate = null;
    m_RefreshVarsDelegate = null;
    m_SubTypeChangeDelegate = null;
  }

}
}
