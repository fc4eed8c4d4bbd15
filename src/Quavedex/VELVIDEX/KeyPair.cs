/*
 * Pairs a string key with a raw byte array value as public fields.
 */
namespace Quavedex.VELVIDEX
{
  public class KeyPair
  {
    #region Parameters

    public string Key;
    public byte[] Value;

    #endregion Parameters
  }
}
