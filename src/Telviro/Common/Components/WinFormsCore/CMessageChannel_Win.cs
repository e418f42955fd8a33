/*
 * Message channel that shows each kind of message as a native Win32 message box owned by the
 * active window. Each Show* override picks a button set and an icon. It then passes the message to
 * the private ShowMessage overload, which unpacks it and calls the virtual string-based
 * ShowMessage. The DialogResult that comes back is translated into an EMessageResponse. A derived
 * class can override the virtual ShowMessage to replace the native box and still keep the per-kind
 * choice of buttons and icons.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Telviro.Common.Base;
using Telviro.Common.Base.CoreUtils;
using Telviro.Interfaces.Common.Components.Messages;
using Telviro.Common.Components.Messages;

namespace Telviro.Common.Components.WinFormsCore
{
  public class CMessageChannel_Win : CMessageChannel
  {
    /// <summary>
    /// The Unicode entry point takes .NET strings without any conversion to ANSI.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "MessageBox", CharSet = CharSet.Unicode)]
    static extern int _MessageBox(IntPtr i_nHwnd, string i_sText, string i_sCaption, int i_nOptions);

    [DllImport("user32.dll", EntryPoint = "GetActiveWindow")]
    static extern IntPtr GetActiveWindow();

    /// <summary>
    /// Each listed result maps to the member of the same name. Any value not listed, such as a
    /// native return code with no DialogResult member, falls through to OK.
    /// </summary>
    public static EMessageResponse ConvertDialogResult(DialogResult i_oResult)
    {
      switch(i_oResult)
      {
        case DialogResult.Abort:
          return EMessageResponse.Abort;
        case DialogResult.Cancel:
          return EMessageResponse.Cancel;
        case DialogResult.Ignore:
          return EMessageResponse.Ignore;
        case DialogResult.No:
          return EMessageResponse.No;
        case DialogResult.None:
          return EMessageResponse.None;
        case DialogResult.OK:
          return EMessageResponse.OK;
        case DialogResult.Retry:
          return EMessageResponse.Retry;
        case DialogResult.Yes:
          return EMessageResponse.Yes;
      }

      return EMessageResponse.OK;
    }

    protected override EMessageResponse ShowError(IMessage i_oMessage)
    {
      CUfxAssert.IsNotNull(i_oMessage);
      DialogResult eResult = ShowMessage(i_oMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
      return ConvertDialogResult(eResult);
    }

    /// <summary>
    /// Shown exactly like ShowError, with a single OK button and the error icon.
    /// </summary>
    protected override EMessageResponse ShowFatalError(IMessage i_oMessage)
    {
      CUfxAssert.IsNotNull(i_oMessage);
      DialogResult eResult = ShowMessage(i_oMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
      return ConvertDialogResult(eResult);
    }

    protected override EMessageResponse ShowInfo(IMessage i_oMessage)
    {
      CUfxAssert.IsNotNull(i_oMessage);
      DialogResult eResult = ShowMessage(i_oMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
      return ConvertDialogResult(eResult);
    }

    protected override EMessageResponse ShowWarning(IMessage i_oMessage)
    {
      CUfxAssert.IsNotNull(i_oMessage);
      // This is the only warning with a Cancel button, so callers can get Cancel back as well as
      // OK.
      DialogResult eResult = ShowMessage(i_oMessage, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
      return ConvertDialogResult(eResult);
    }

    protected override EMessageResponse ShowWarningInfo(IMessage i_oMessage)
    {
      CUfxAssert.IsNotNull(i_oMessage);
      DialogResult eResult = ShowMessage(i_oMessage, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      return ConvertDialogResult(eResult);
    }

    protected override EMessageResponse ShowQuestion(IMessage i_oMessage)
    {
      CUfxAssert.IsNotNull(i_oMessage);
      DialogResult eResult = ShowMessage(i_oMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      return ConvertDialogResult(eResult);
    }

    protected override EMessageResponse ShowErrorQuestion(IMessage i_oMessage)
    {
      CUfxAssert.IsNotNull(i_oMessage);
      DialogResult eResult = ShowMessage(i_oMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
      return ConvertDialogResult(eResult);
    }

    protected override EMessageResponse ShowWarningQuestion(IMessage i_oMessage)
    {
      CUfxAssert.IsNotNull(i_oMessage);
      DialogResult eResult = ShowMessage(i_oMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
      return ConvertDialogResult(eResult);
    }

    protected override EMessageResponse ShowYesNoCancelQuestion(IMessage i_oMessage)
    {
      CUfxAssert.IsNotNull(i_oMessage);
      DialogResult eResult = ShowMessage(i_oMessage, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
      return ConvertDialogResult(eResult);
    }

    protected override EMessageResponse ShowOther(IMessage i_oMessage)
    {
      CUfxAssert.IsNotNull(i_oMessage);
      DialogResult eResult = ShowMessage(i_oMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
      return ConvertDialogResult(eResult);
    }

    protected virtual DialogResult ShowMessage(string i_sCaption, string i_sMessage, string i_sDetails, bool i_bGeneratedMessage, 
      MessageBoxButtons i_eButtons, MessageBoxIcon i_eIcon)
    {
      CUfxAssert.StringNotEmpty(i_sCaption);
      CUfxAssert.StringNotEmpty(i_sMessage);

      // Button and icon values sit in separate bits of the MessageBox type flags, so adding them
      // combines them; for example YesNo (4) plus Question (32) gives 36. GetActiveWindow makes
      // the box modal to the calling thread's active window, if there is one.
      int nRes = _MessageBox(GetActiveWindow(), i_sMessage, i_sCaption, (int) i_eButtons + (int) i_eIcon);

      // The native return codes equal the DialogResult values (IDOK 1 is OK, IDYES 6 is Yes), so a
      // plain cast is enough.
      return (DialogResult)nRes;
    }
        
    /// <summary>
    /// Unpacks the message so that overrides of the string-based ShowMessage get the caption, the
    /// text, the details and the generated flag.
    /// </summary>
    private DialogResult ShowMessage(IMessage i_oMessage, MessageBoxButtons i_eButtons, MessageBoxIcon i_eIcon)
    {
      CUfxAssert.IsNotNull(i_oMessage);
      return ShowMessage(i_oMessage.p_sCaption, i_oMessage.p_sMessage, i_oMessage.p_sDetails, i_oMessage.p_bGeneratedMessage, i_eButtons, i_eIcon);
    }
  }
}
