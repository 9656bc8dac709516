/*
 * Declares the WCF contracts and client proxy for registration. Register sends a consumer id,
 * public key, name, signature and version, and answers with an instance id. The request data of
 * the other services carries a field of the same name. The client forwards both calls to
 * ClientBase.Channel.
 */
namespace SelneVel.RegistrationService {
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;


    [DataContract(Name="RegistrationRequest", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.Contracts.Registration")]
    public partial class RegistrationRequest {

        [DataMember]
        public string ConsumerId { get; set; }

        [DataMember]
        public string ConsumerPublicKey { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Signature { get; set; }

        [DataMember]
        public string Version { get; set; }
    }

    [DataContract(Name="RegistrationResponse", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.Contracts.Registration")]
    public partial class RegistrationResponse {

        [DataMember]
        public string InstanceId { get; set; }
    }

    /// <summary>
    /// ConfigurationName is the contract name that client endpoint configuration uses.
    /// </summary>
    [ServiceContract(ConfigurationName="RegistrationService.IRegistrationService")]
    public interface IRegistrationService {

        [OperationContract]
        string GetVersion();

        [OperationContract]
        RegistrationResponse Register(RegistrationRequest request);
    }

    public partial class RegistrationServiceClient : ClientBase<IRegistrationService>, IRegistrationService {

        /// <summary>
        /// Binding and address are supplied in code.
        /// </summary>
        public RegistrationServiceClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public string GetVersion() {
            return base.Channel.GetVersion();
        }

        /// <summary>
        /// Forwarded unchanged, so channel exceptions reach the caller as thrown.
        /// </summary>
        public RegistrationResponse Register(RegistrationRequest request) {
            return base.Channel.Register(request);
        }
    }
}
