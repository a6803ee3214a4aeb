/*
 * Reports the Audience Network SDK build as a fixed version string.
 */
namespace AudienceNetwork {
  public class SdkVersion {
    public static string Build { get { return "4.22.0"; } }
  }
}
