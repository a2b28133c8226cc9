namespace Dallatix.AppBlaster
{
  /// <summary>
  /// Settings of one output field as they are stored in project files.
  /// </summary>
  public class FieldSettings
  {
    /// <summary>
    /// Radix ids written as "Radix"; the same numbers TabPageASCIIOutputField stores.
    /// </summary>
    public enum NumberBase
    {
      BINARY = 1,
      DECIMAL = 2,
      HEXADECIMAL = 3,
      ASCII = 4,
      OCTAL = 5
    }
  }
}
