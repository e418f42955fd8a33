/*
 * Delegate type that shows a dialog with extra arguments and returns its result.
 */
using System.Windows.Forms;

namespace Telviro.Common.Components.WinFormsCore
{
  public delegate DialogResult DShowDialog_ToolbarAntiFreeze(object[] i_oarrAdditionalParams);
}
