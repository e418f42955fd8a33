using System;

using Telviro.Interfaces.Common.Components.Messages;

namespace Telviro.Common.Components.Messages
{
  /// <summary>
  /// Default exception filter: every exception becomes an error message.
  /// </summary>
  public class CExceptionFilter : IExceptionFilter
  {
    /// <summary>
    /// The caption tells where it happened, the text is the exception's message, and the details
    /// hold the additional info and the whole exception.
    /// </summary>
    public virtual IMessage HandleException(Exception i_oException, string i_sSource, string i_sAdditionalInfo)
    {
      return new CMessage(EMessageType.Error, i_sSource, i_oException.Message,
        i_sAdditionalInfo + Environment.NewLine + i_oException.ToString(), true);
    }
  }
}
