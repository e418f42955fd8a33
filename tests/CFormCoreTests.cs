/*
 * Tests how CFormCore turns an exception thrown during window message processing into a message on
 * its channel. Each case makes a Resize handler throw and then inspects the recording channel,
 * which should get an error box for the default filter and nothing for a null-returning or
 * throwing filter. No exception may escape the form in any case. The assembly attribute runs these
 * tests one at a time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Components.Messages;
using Telviro.Common.Components.WinFormsCore;
using Telviro.Interfaces.Common.Components.Messages;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Telviro.Tests
{
  public class CFormCoreTests
  {
    private class CNullFilter : CExceptionFilter
    {
      public override IMessage HandleException(Exception i_oException, string i_sSource, string i_sAdditionalInfo)
      {
        return null;
      }
    }

    private class CThrowingFilter : CExceptionFilter
    {
      public override IMessage HandleException(Exception i_oException, string i_sSource, string i_sAdditionalInfo)
      {
        throw new InvalidOperationException("filter failed");
      }
    }

    private class CTestForm : CFormCore
    {
      public CTestForm(IExceptionFilter i_oExceptionFilter, IMessageChannel i_oMessageChannel) : base(i_oExceptionFilter, i_oMessageChannel)
      {}

      /// <summary>
      /// Exposes the protected SetExceptionFilter and returns the filter the form holds afterwards,
      /// so a test can see whether the call replaced it.
      /// </summary>
      public IExceptionFilter SetFilter(CExceptionFilter i_oExceptionFilter)
      {
        SetExceptionFilter(i_oExceptionFilter);
        return p_oExceptionFilter;
      }
    }

    /// <summary>
    /// Shows the form, whose Resize handler throws, and resizes it.
    /// </summary>
    private static void ResizeThrowing(CFormCore i_oForm)
    {
      i_oForm.Resize += delegate { throw new InvalidOperationException("resize failed"); };
      i_oForm.Show();
      // Changing the size raises Resize, so the throw happens inside the form's message
      // processing.
      i_oForm.Size = new Size(321, 234);
      i_oForm.Dispose();
    }

    [Fact]
    public void ExceptionInWndProcIsShownAsError()
    {
      CRecordingChannel oChannel = new CRecordingChannel();
      ResizeThrowing(new CFormCore(new CExceptionFilter(), oChannel));

      Assert.NotEmpty(oChannel.m_oShown);
      // The entry lists caption, text, details, generated flag, buttons and icon in that order.
      // The details contain the exception type because CExceptionFilter appends the exception's
      // full text.
      object[] oShown = oChannel.m_oShown[0];
      Assert.Equal("Form_WndProc", oShown[0]);
      Assert.Equal("resize failed", oShown[1]);
      Assert.Contains("InvalidOperationException", (string)oShown[2]);
      Assert.Equal(true, oShown[3]);
      Assert.Equal(MessageBoxButtons.OK, oShown[4]);
      Assert.Equal(MessageBoxIcon.Error, oShown[5]);
    }

    [Fact]
    public void FilterResultAndFailuresStayInsideWndProc()
    {
      CRecordingChannel oChannel = new CRecordingChannel();
      ResizeThrowing(new CFormCore(new CNullFilter(), oChannel));
      ResizeThrowing(new CFormCore(new CThrowingFilter(), oChannel));
      // This form gets no channel, so for it the test only shows that the resize throw does not
      // escape.
      ResizeThrowing(new CFormCore());
      Assert.Empty(oChannel.m_oShown);
    }

    [Fact]
    public void ConstructorRequiresFilter()
    {
      // The constructor is expected to reject a missing filter with CNullReferenceException rather
      // than fail later.
      Assert.Throws<CNullReferenceException>(() => new CFormCore(null, new CRecordingChannel()));
    }

    [Fact]
    public void SetExceptionFilterNullKeepsFilter()
    {
      CExceptionFilter oFilter = new CExceptionFilter();
      using(CTestForm oForm = new CTestForm(oFilter, new CRecordingChannel()))
      {
        Assert.Same(oFilter, oForm.SetFilter(null));
      }
    }
  }
}
