/*
 * Base form that catches any exception thrown while a window message is processed and passes it to
 * an exception filter. When the filter returns a message, the form shows it through the message
 * channel. The two-argument constructor sets both the filter and the channel, and
 * SetExceptionFilter can replace the filter later.
 */
using System;
using System.Windows.Forms;

using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Components.Messages;
using Telviro.Interfaces.Common.Components.Messages;

namespace Telviro.Common.Components.WinFormsCore
{
  public class CFormCore : System.Windows.Forms.Form
  {
    private IExceptionFilter     m_oExceptionFilter;
    private readonly IMessageChannel m_oMessageChannel;

    public CFormCore(IExceptionFilter i_oExceptionFilter, IMessageChannel i_oMessageChannel)
    {
      CUfxAssert.IsNotNull(i_oMessageChannel);
      m_oMessageChannel   = i_oMessageChannel;
      m_oExceptionFilter  = i_oExceptionFilter;

      if(m_oExceptionFilter == null)
        throw new CNullReferenceException("Form constructed without defualt exception filter");
    }

    public CFormCore()
    {}

    protected override void WndProc(ref Message io_oMessage)
    {
      try
      {
        base.WndProc(ref io_oMessage);
      }
      catch (Exception e)
      {
        // Any failure inside the filter or the channel is caught here and only logged, so no
        // exception leaves WndProc.
        try
        {
          IMessage oMessage = m_oExceptionFilter.HandleException(e, "Form_WndProc", io_oMessage.ToString());
          if(oMessage != null)
            HandleMessage(oMessage);
        }
        catch (Exception eHandle)
        {
          CExceptionSink.LogException(eHandle);
        }
      }
    }

    protected void SetExceptionFilter(CExceptionFilter i_oExceptionFilter)
    {
      CUfxAssert.IsNotNull(i_oExceptionFilter);
      // A null argument is ignored, so this method can replace the filter but never clear it.
      if(i_oExceptionFilter != null)
        m_oExceptionFilter = i_oExceptionFilter;
    }

    /// <summary>
    /// Derived forms can override this to show messages their own way; the base returns the
    /// channel's response.
    /// </summary>
    protected virtual EMessageResponse HandleMessage(IMessage i_oMessage)
    {
      CUfxAssert.IsNotNull(i_oMessage);
      return m_oMessageChannel.ShowMessage(i_oMessage);
    }

    protected IExceptionFilter    p_oExceptionFilter  { get {return m_oExceptionFilter;} }
    protected IMessageChannel         p_oMessageChannel   { get {return m_oMessageChannel;} }
  }
}
