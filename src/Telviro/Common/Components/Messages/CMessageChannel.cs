/*
 * Dispatches a message to one of ten abstract display hooks, chosen by its type, and returns
 * whatever answer that hook gives. A concrete channel implements all ten hooks and callers use
 * only ShowMessage. So CExceptionFilter's error messages reach ShowError and the example's
 * question reaches ShowQuestion.
 */
using Telviro.Interfaces.Common.Components.Messages;

namespace Telviro.Common.Components.Messages
{
  /// <summary>
  /// Base of the message channels: shows each message by the method for its kind.
  /// </summary>
  public abstract class CMessageChannel : IMessageChannel
  {
    public EMessageResponse ShowMessage(IMessage i_oMessage)
    {
      // A null message throws NullReferenceException here, before any hook runs.
      switch(i_oMessage.p_eMessageType)
      {
        case EMessageType.Error:
          return ShowError(i_oMessage);
        case EMessageType.FatalError:
          return ShowFatalError(i_oMessage);
        case EMessageType.Info:
          return ShowInfo(i_oMessage);
        case EMessageType.Warning:
          return ShowWarning(i_oMessage);
        case EMessageType.WarningInfo:
          return ShowWarningInfo(i_oMessage);
        case EMessageType.Question:
          return ShowQuestion(i_oMessage);
        case EMessageType.ErrorQuestion:
          return ShowErrorQuestion(i_oMessage);
        case EMessageType.WarningQuestion:
          return ShowWarningQuestion(i_oMessage);
        case EMessageType.YesNoCancelQuestion:
          return ShowYesNoCancelQuestion(i_oMessage);
        // Other lands here, and so does any value cast outside the enum, for example
        // (EMessageType)42.
        default:
          return ShowOther(i_oMessage);
      }
    }

    /// <summary>
    /// Each hook's return value goes back to the caller of ShowMessage unchanged.
    /// </summary>
    protected abstract EMessageResponse ShowError(IMessage i_oMessage);
    protected abstract EMessageResponse ShowFatalError(IMessage i_oMessage);
    protected abstract EMessageResponse ShowInfo(IMessage i_oMessage);
    protected abstract EMessageResponse ShowWarning(IMessage i_oMessage);
    protected abstract EMessageResponse ShowWarningInfo(IMessage i_oMessage);
    protected abstract EMessageResponse ShowQuestion(IMessage i_oMessage);
    protected abstract EMessageResponse ShowErrorQuestion(IMessage i_oMessage);
    protected abstract EMessageResponse ShowWarningQuestion(IMessage i_oMessage);
    protected abstract EMessageResponse ShowYesNoCancelQuestion(IMessage i_oMessage);
    protected abstract EMessageResponse ShowOther(IMessage i_oMessage);
  }
}
