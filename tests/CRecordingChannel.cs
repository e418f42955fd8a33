using System.Collections.Generic;
using System.Windows.Forms;

using Telviro.Common.Components.WinFormsCore;

namespace Telviro.Tests
{
  /// <summary>
  /// Records each box that CMessageChannel_Win would show, instead of showing it, and answers Yes.
  /// </summary>
  public class CRecordingChannel : CMessageChannel_Win
  {
    public readonly List<object[]> m_oShown = new List<object[]>();

    protected override DialogResult ShowMessage(string i_sCaption, string i_sMessage, string i_sDetails, bool i_bGeneratedMessage,
      MessageBoxButtons i_eButtons, MessageBoxIcon i_eIcon)
    {
      m_oShown.Add(new object[] {i_sCaption, i_sMessage, i_sDetails, i_bGeneratedMessage, i_eButtons, i_eIcon});
      return DialogResult.Yes;
    }
  }
}
