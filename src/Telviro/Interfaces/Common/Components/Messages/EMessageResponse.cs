namespace Telviro.Interfaces.Common.Components.Messages
{
  /// <summary>
  /// The answer a person gives to a shown message.
  /// </summary>
  public enum EMessageResponse
  {
    None,
    OK,
    Cancel,
    Abort,
    Retry,
    Ignore,
    Yes,
    No
  }
}
