/*
 * Runs a CToolbarAntiFreezeForm in a real message loop. After being shown, the form should call
 * its delegate exactly once, while not visible, with the very array given to its constructor, and
 * then close with the delegate's result.
 */
using System.Windows.Forms;
using Xunit;

using Telviro.Common.Components.WinFormsCore;

namespace Telviro.Tests
{
  public class CToolbarAntiFreezeFormTests
  {
    [Fact]
    public void ShowsTheDialogOnceAfterActivationAndCloses()
    {
      int nCalls = 0;
      object[] oarrParams = {"question"};
      object[] oarrPassed = null;
      bool bHidden = false;
      DialogResult eClosedWith = DialogResult.None;
      // Starts as null so the delegate can read oForm, which must be definitely assigned before
      // the anonymous method captures it.
      CToolbarAntiFreezeForm oForm = null;
      oForm = new CToolbarAntiFreezeForm(delegate(object[] i_oarrParams)
      {
        nCalls++;
        oarrPassed = i_oarrParams;
        bHidden = !oForm.Visible;
        return DialogResult.Yes;
      }, oarrParams);
      // Closing ends the Application.Run loop below, so the asserts run only after the form has
      // finished.
      oForm.FormClosed += delegate { eClosedWith = oForm.DialogResult; Application.ExitThread(); };

      // Ends the loop if the form never activates.
      Timer oTimeout = new Timer();
      oTimeout.Interval = 10000;
      oTimeout.Tick += delegate { Application.ExitThread(); };
      oTimeout.Start();
      oForm.Show();
      Application.Run();
      oTimeout.Dispose();

      Assert.Equal(1, nCalls);
      Assert.Same(oarrParams, oarrPassed);
      Assert.True(bHidden);
      Assert.Equal(DialogResult.Yes, eClosedWith);
    }
  }
}
