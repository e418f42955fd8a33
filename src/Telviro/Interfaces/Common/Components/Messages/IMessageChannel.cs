namespace Telviro.Interfaces.Common.Components.Messages
{
  /// <summary>
  /// Shows a message and returns the answer given to it.
  /// </summary>
  public interface IMessageChannel
  {
    EMessageResponse ShowMessage(IMessage i_oMessage);
  }
}
