using System;

namespace Telviro.Interfaces.Common.Components.Messages
{
  /// <summary>
  /// Turns an exception into the message to show; null means nothing is shown.
  /// </summary>
  public interface IExceptionFilter
  {
    IMessage HandleException(Exception i_oException, string i_sSource, string i_sAdditionalInfo);
  }
}
