using System.Diagnostics;

namespace Telviro.Common.Base.CoreUtils
{
  /// <summary>
  /// Debug assertions: a failed one is reported and execution goes on.
  /// </summary>
  public static class CUfxAssert
  {
    public static void IsNotNull(object i_oValue)
    {
      Debug.Assert(i_oValue != null, "Value is null");
    }

    public static void StringNotEmpty(string i_sValue)
    {
      Debug.Assert(!string.IsNullOrEmpty(i_sValue), "String is empty");
    }

    public static void IsNotNegative(int i_nValue)
    {
      Debug.Assert(i_nValue >= 0, "Value is negative");
    }
  }
}
