namespace Telviro.Interfaces.Common.Components.Messages
{
  /// <summary>
  /// A message to be shown to a person through a message channel.
  /// </summary>
  public interface IMessage
  {
    EMessageType  p_eMessageType      { get; }
    string        p_sCaption          { get; }
    string        p_sMessage          { get; }
    string        p_sDetails          { get; }
    bool          p_bGeneratedMessage { get; }
  }
}
