namespace Telviro.Interfaces.Common.Components.Messages
{
  /// <summary>
  /// The kind of a message; a message channel shows each kind in its own way.
  /// </summary>
  public enum EMessageType
  {
    Error,
    FatalError,
    Info,
    Warning,
    WarningInfo,
    Question,
    ErrorQuestion,
    WarningQuestion,
    YesNoCancelQuestion,
    Other
  }
}
