/*
 * Declares the WCF contracts and client proxy for the licensing service. Initialize exchanges a
 * consumer signature and an instance id for a token. SendLicenseData sends a licence id and a seat
 * count together with a RequestData, which carries signature, instance id and token, and answers
 * with another token. The client forwards each call to ClientBase.Channel.
 */
namespace SelneVel.LicensingService {
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;


    [DataContract(Name="InitializeRequestData", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.Contracts.Licensing")]
    public partial class InitializeRequestData {

        [DataMember]
        public string ConsumerSignature { get; set; }

        [DataMember]
        public string InstanceId { get; set; }
    }

    [DataContract(Name="InitializeResponseData", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.Contracts.Licensing")]
    public partial class InitializeResponseData {

        [DataMember]
        public string Token { get; set; }
    }

    [DataContract(Name="RequestData", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.Contracts.Licensing")]
    public partial class RequestData {

        [DataMember]
        public string ConsumerSignature { get; set; }

        [DataMember]
        public string InstanceId { get; set; }

        [DataMember]
        public string Token { get; set; }
    }

    [DataContract(Name="LicenseData", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.Contracts.Licensing")]
    public partial class LicenseData {

        [DataMember]
        public string LicenseId { get; set; }

        /// <summary>
        /// An int, so an unset seat count is sent as 0.
        /// </summary>
        [DataMember]
        public int NumberOfSeats { get; set; }
    }

    [DataContract(Name="LicenseResponseData", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.Contracts.Licensing")]
    public partial class LicenseResponseData {

        /// <summary>
        /// Token is the only member of the answer.
        /// </summary>
        [DataMember]
        public string Token { get; set; }
    }

    /// <summary>
    /// ConfigurationName is the contract name that client endpoint configuration uses.
    /// </summary>
    [ServiceContract(ConfigurationName="LicensingService.ILicenseService")]
    public interface ILicenseService {

        [OperationContract]
        string GetVersion();

        [OperationContract]
        InitializeResponseData Initialize(InitializeRequestData input);

        [OperationContract]
        LicenseResponseData SendLicenseData(LicenseData licenseData, RequestData requestData);
    }

    public partial class LicenseServiceClient : ClientBase<ILicenseService>, ILicenseService {

        /// <summary>
        /// Binding and address come from the caller, not from configuration.
        /// </summary>
        public LicenseServiceClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public string GetVersion() {
            return base.Channel.GetVersion();
        }

        public InitializeResponseData Initialize(InitializeRequestData input) {
            return base.Channel.Initialize(input);
        }

        /// <summary>
        /// Forwarded unchanged, so channel exceptions reach the caller as thrown.
        /// </summary>
        public LicenseResponseData SendLicenseData(LicenseData licenseData, RequestData requestData) {
            return base.Channel.SendLicenseData(licenseData, requestData);
        }
    }
}
