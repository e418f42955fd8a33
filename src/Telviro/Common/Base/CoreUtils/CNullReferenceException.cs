using System;

namespace Telviro.Common.Base.CoreUtils
{
  /// <summary>
  /// Thrown where a required reference is missing.
  /// </summary>
  public class CNullReferenceException : NullReferenceException
  {
    public CNullReferenceException(string i_sMessage) : base(i_sMessage)
    {}
  }
}
