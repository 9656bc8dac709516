namespace SelneVel.Services.Session
{
  /// <summary>What a consumer tells about itself when it registers and opens sessions.</summary>
  class RegisteredSessionParams
  {
    public bool ForceRegistration { get; set; }
    public string ConsumerName { get; set; }
    public string ConsumerVersion { get; set; }
    public string ConsumerPublicKey { get; set; }
    public string ProviderSignature { get; set; }
  }

  class LicensedSessionParams : RegisteredSessionParams
  {
    public string LicenseKey { get; set; }
  }
}
