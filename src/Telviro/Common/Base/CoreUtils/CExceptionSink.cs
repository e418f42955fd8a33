using System;
using System.Diagnostics;

namespace Telviro.Common.Base.CoreUtils
{
  /// <summary>
  /// Where exceptions that cannot be shown are logged.
  /// </summary>
  public static class CExceptionSink
  {
    public static void LogException(Exception i_oException)
    {
      Trace.WriteLine(i_oException.ToString());
    }
  }
}
