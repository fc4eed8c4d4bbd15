/*
 * Holds a printer's communication settings (mode, IP address, gateway, netmask and baud rate) and
 * gives the class value equality over all five. Equals and GetHashCode read the same five
 * properties, so a property added to one must be added to the other.
 */
namespace Quavedex.VELVIDEX
{
  public class APCCommSettings
  {
    public PrinterCommSettingsEnum PrinterCommSetting { get; set; }
    public System.Net.IPAddress PrinterIP { get; set; }
    public System.Net.IPAddress PrinterGateway { get; set; }
    public System.Net.IPAddress PrinterNetmask { get; set; }
    public PrinterBaudRateEnum PrinterBaudRate { get; set; }


    #region Equality members

    protected bool Equals(APCCommSettings other)
    {
      // The addresses go through static object.Equals, so two null addresses count as equal and a
      // null one never throws.
      return PrinterCommSetting.Equals(other.PrinterCommSetting) && Equals(PrinterIP, other.PrinterIP) &&
             Equals(PrinterGateway, other.PrinterGateway) && Equals(PrinterNetmask, other.PrinterNetmask) &&
             PrinterBaudRate.Equals(other.PrinterBaudRate);
    }

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj))
      {
        return false;
      }
      if (ReferenceEquals(this, obj))
      {
        return true;
      }
      // This is an exact type check, so an instance of a derived class never equals a base
      // instance, even with identical settings.
      if (obj.GetType() != GetType())
      {
        return false;
      }
      return Equals((APCCommSettings) obj);
    }

    public override int GetHashCode()
    {
      unchecked
      {
        int hashCode = PrinterCommSetting.GetHashCode();
        // A null address contributes 0. The unchecked block lets the multiply-and-XOR chain wrap
        // on overflow instead of throwing.
        hashCode = (hashCode*397) ^ (PrinterIP != null ? PrinterIP.GetHashCode() : 0);
        hashCode = (hashCode*397) ^ (PrinterGateway != null ? PrinterGateway.GetHashCode() : 0);
        hashCode = (hashCode*397) ^ (PrinterNetmask != null ? PrinterNetmask.GetHashCode() : 0);
        hashCode = (hashCode*397) ^ PrinterBaudRate.GetHashCode();
        return hashCode;
      }
    }

    #endregion

  }
}
