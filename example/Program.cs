/*
 * Runs a demo main window whose two actions exercise the message framework. Main fills both static
 * fields before Application.Run, so every handler can use them. The Ask button opens a
 * CToolbarAntiFreezeForm, which calls ShowQuestion with its parameter array. The answer becomes
 * the window title once that form closes, while a click on the window surface throws from its
 * handler.
 */
using System;
using System.Windows.Forms;

using Telviro.Common.Components.Messages;
using Telviro.Common.Components.WinFormsCore;
using Telviro.Interfaces.Common.Components.Messages;

namespace Telviro.Example
{
  /// <summary>
  /// Example: a CFormCore main window whose toolbar button asks a question through a
  /// CToolbarAntiFreezeForm, and whose surface throws when clicked, so the exception filter and the
  /// message channel show the error.
  /// </summary>
  public static class CProgram
  {
    private static IMessageChannel m_oMessageChannel;
    private static CFormCore       m_oMainForm;

    [STAThread]
    public static void Main()
    {
      m_oMessageChannel = new CMessageChannel_Win();
      m_oMainForm = new CFormCore(new CExceptionFilter(), m_oMessageChannel);
      m_oMainForm.Text = "Click Ask, or here for an error";
      ToolStrip oToolStrip = new ToolStrip();
      oToolStrip.Items.Add("Ask", null, OnAskClick);
      m_oMainForm.Controls.Add(oToolStrip);
      m_oMainForm.Click += OnMainFormClick;
      Application.Run(m_oMainForm);
    }

    private static void OnAskClick(object i_oSender, EventArgs i_oArgs)
    {
      CToolbarAntiFreezeForm oForm = new CToolbarAntiFreezeForm(ShowQuestion, new object[] {"Do you like this example?"});
      // The closing handler reads the DialogResult the anti-freeze form holds when it closes; for
      // example, Yes gives the title "Answer: Yes".
      oForm.FormClosed += delegate { m_oMainForm.Text = "Answer: " + oForm.DialogResult; };
      oForm.Show();
    }

    private static DialogResult ShowQuestion(object[] i_oarrAdditionalParams)
    {
      IMessage oMessage = new CMessage(EMessageType.Question, "Question", (string)i_oarrAdditionalParams[0], null, false);
      // Only Yes maps to DialogResult.Yes, and every other response, such as Cancel or None,
      // becomes No.
      return m_oMessageChannel.ShowMessage(oMessage) == EMessageResponse.Yes ? DialogResult.Yes : DialogResult.No;
    }

    private static void OnMainFormClick(object i_oSender, EventArgs i_oArgs)
    {
      throw new InvalidOperationException("The window was clicked");
    }
  }
}
