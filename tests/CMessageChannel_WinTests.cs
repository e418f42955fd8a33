/*
 * Tests how CMessageChannel_Win presents each message kind and converts the answer. The first
 * theory routes every message type through CRecordingChannel, whose recorded arguments show the
 * button set and icon chosen for each kind. One fact goes through the real box path, steered by an
 * environment variable. The last theory checks the DialogResult conversion, including a value
 * outside the enum.
 */
using System;
using System.Windows.Forms;
using Xunit;

using Telviro.Common.Components.Messages;
using Telviro.Common.Components.WinFormsCore;
using Telviro.Interfaces.Common.Components.Messages;

namespace Telviro.Tests
{
  public class CMessageChannel_WinTests
  {
    /// <summary>
    /// Only Warning gets OK and Cancel, and only YesNoCancelQuestion gets three buttons; Other
    /// falls back to OK with the information icon.
    /// </summary>
    [Theory]
    [InlineData(EMessageType.Error, MessageBoxButtons.OK, MessageBoxIcon.Error)]
    [InlineData(EMessageType.FatalError, MessageBoxButtons.OK, MessageBoxIcon.Error)]
    [InlineData(EMessageType.Info, MessageBoxButtons.OK, MessageBoxIcon.Information)]
    [InlineData(EMessageType.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)]
    [InlineData(EMessageType.WarningInfo, MessageBoxButtons.OK, MessageBoxIcon.Warning)]
    [InlineData(EMessageType.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question)]
    [InlineData(EMessageType.ErrorQuestion, MessageBoxButtons.YesNo, MessageBoxIcon.Error)]
    [InlineData(EMessageType.WarningQuestion, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)]
    [InlineData(EMessageType.YesNoCancelQuestion, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)]
    [InlineData(EMessageType.Other, MessageBoxButtons.OK, MessageBoxIcon.Information)]
    public void EachKindReachesTheBox(EMessageType i_eType, MessageBoxButtons i_eButtons, MessageBoxIcon i_eIcon)
    {
      CRecordingChannel oChannel = new CRecordingChannel();
      // CRecordingChannel answers DialogResult.Yes unconditionally, so the expected Yes also
      // checks that the answer is converted back to EMessageResponse.Yes.
      EMessageResponse eResponse = oChannel.ShowMessage(new CMessage(i_eType, "Caption", "Text", "Details", false));

      Assert.Equal(EMessageResponse.Yes, eResponse);
      Assert.Equal(new object[] {"Caption", "Text", "Details", false, i_eButtons, i_eIcon}, oChannel.m_oShown[0]);
    }

    [Fact]
    public void ShowsThroughUser32AndReturnsTheAnswer()
    {
      CMessageChannel_Win oChannel = new CMessageChannel_Win();
      // The test expects the box to answer Cancel while USER32_ANSWER is "2", and Yes once the
      // variable is removed by setting it to null.
      Environment.SetEnvironmentVariable("USER32_ANSWER", "2");
      Assert.Equal(EMessageResponse.Cancel, oChannel.ShowMessage(new CMessage(EMessageType.Warning, "Caption", "Text", null, false)));
      Environment.SetEnvironmentVariable("USER32_ANSWER", null);
      Assert.Equal(EMessageResponse.Yes, oChannel.ShowMessage(new CMessage(EMessageType.Question, "Caption", "Text", null, false)));
    }

    /// <summary>
    /// Each named DialogResult maps to the response of the same name, while an undefined value such
    /// as 99 is expected to become OK.
    /// </summary>
    [Theory]
    [InlineData(DialogResult.None, EMessageResponse.None)]
    [InlineData(DialogResult.OK, EMessageResponse.OK)]
    [InlineData(DialogResult.Cancel, EMessageResponse.Cancel)]
    [InlineData(DialogResult.Abort, EMessageResponse.Abort)]
    [InlineData(DialogResult.Retry, EMessageResponse.Retry)]
    [InlineData(DialogResult.Ignore, EMessageResponse.Ignore)]
    [InlineData(DialogResult.Yes, EMessageResponse.Yes)]
    [InlineData(DialogResult.No, EMessageResponse.No)]
    [InlineData((DialogResult)99, EMessageResponse.OK)]
    public void ConvertDialogResultKeepsTheName(DialogResult i_eResult, EMessageResponse i_eExpected)
    {
      Assert.Equal(i_eExpected, CMessageChannel_Win.ConvertDialogResult(i_eResult));
    }
  }
}
