/*
 * Holds one message as five values fixed at construction: the constructor copies its arguments
 * into readonly fields and each property returns its field unchanged. No argument is checked, so a
 * null caption, text or details passes through, as ShowQuestion passes null details.
 */
using Telviro.Interfaces.Common.Components.Messages;

namespace Telviro.Common.Components.Messages
{
  /// <summary>
  /// A plain message.
  /// </summary>
  public class CMessage : IMessage
  {
    private readonly EMessageType m_eMessageType;
    private readonly string       m_sCaption;
    private readonly string       m_sMessage;
    private readonly string       m_sDetails;
    /// <summary>
    /// True in messages built by CExceptionFilter, false in those built by hand in the example and
    /// the tests.
    /// </summary>
    private readonly bool         m_bGeneratedMessage;

    public CMessage(EMessageType i_eMessageType, string i_sCaption, string i_sMessage, string i_sDetails, bool i_bGeneratedMessage)
    {
      m_eMessageType      = i_eMessageType;
      m_sCaption          = i_sCaption;
      m_sMessage          = i_sMessage;
      m_sDetails          = i_sDetails;
      m_bGeneratedMessage = i_bGeneratedMessage;
    }

    public EMessageType p_eMessageType      { get {return m_eMessageType;} }
    public string       p_sCaption          { get {return m_sCaption;} }
    public string       p_sMessage          { get {return m_sMessage;} }
    public string       p_sDetails          { get {return m_sDetails;} }
    public bool         p_bGeneratedMessage { get {return m_bGeneratedMessage;} }
  }
}
