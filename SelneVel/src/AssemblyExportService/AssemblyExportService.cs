/*
 * Declares the WCF data contracts and client proxy for the assembly export service. Initialize
 * takes a consumer signature and an instance id and answers with a token. Later calls pass a
 * RequestData, which carries the same two fields plus a Token. GetAssemblyList filters by a node
 * string and an optional change date, and GetAssembly returns one package as raw bytes. The client
 * hands every call to ClientBase.Channel unchanged.
 */
namespace SelneVel.AssemblyExportService {
    using System;
    using System.IO;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;


    [DataContract(Name="InitializeRequestData", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.Contracts.AssemblyExport")]
    public partial class InitializeRequestData {

        /// <summary>
        /// DataMember without a Name or Order serializes under the property name.
        /// DataContractSerializer then orders these members alphabetically, so renaming a property
        /// changes the message.
        /// </summary>
        [DataMember]
        public string ConsumerSignature { get; set; }

        [DataMember]
        public string InstanceId { get; set; }
    }

    [DataContract(Name="InitializeResponseData", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.Contracts.AssemblyExport")]
    public partial class InitializeResponseData {

        [DataMember]
        public string Token { get; set; }
    }

    [DataContract(Name="RequestData", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.Contracts.AssemblyExport")]
    public partial class RequestData {

        [DataMember]
        public string ConsumerSignature { get; set; }

        [DataMember]
        public string InstanceId { get; set; }

        [DataMember]
        public string Token { get; set; }
    }

    [DataContract(Name="Assembly", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.Contracts.AssemblyExport")]
    public partial class Assembly {

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string GTCNode { get; set; }

        [DataMember]
        public DateTime LastChanged { get; set; }
    }

    [DataContract(Name="AssemblyList", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.Contracts.AssemblyExport")]
    public partial class AssemblyList {

        [DataMember]
        public Assembly[] Assemblies { get; set; }
    }

    [DataContract(Name="AssemblyPackage", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.Contracts.AssemblyExport")]
    public partial class AssemblyPackage {

        [DataMember]
        public byte[] PackageData { get; set; }

        /// <summary>The package as a seekable stream; Stream.Null when the answer holds none.</summary>
        public Stream Package {
            // Each read builds a new read-only MemoryStream over the same array, so streams do not
            // share a position, and each should be disposed. Stream.Null reads zero bytes.
            get { return PackageData == null ? Stream.Null : new MemoryStream(PackageData, false); }
        }
    }

    /// <summary>
    /// ConfigurationName is the contract name that client endpoint configuration uses to find this
    /// contract.
    /// </summary>
    [ServiceContract(ConfigurationName="AssemblyExportService.IAssemblyExportService")]
    public interface IAssemblyExportService {

        [OperationContract]
        string GetVersion();

        [OperationContract]
        InitializeResponseData Initialize(InitializeRequestData input);

        /// <summary>
        /// changedSince may be null and is passed on as it is.
        /// </summary>
        [OperationContract]
        AssemblyList GetAssemblyList(RequestData requestData, string gtcNode, DateTime? changedSince);

        [OperationContract]
        AssemblyPackage GetAssembly(string assemblyId, RequestData requestData);
    }

    public partial class AssemblyExportServiceClient : ClientBase<IAssemblyExportService>, IAssemblyExportService {

        /// <summary>
        /// The binding and address come from the caller, so no endpoint section of the
        /// configuration file is read.
        /// </summary>
        public AssemblyExportServiceClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// No wrapping: faults and communication exceptions from the channel reach the caller as
        /// thrown.
        /// </summary>
        public string GetVersion() {
            return base.Channel.GetVersion();
        }

        public InitializeResponseData Initialize(InitializeRequestData input) {
            return base.Channel.Initialize(input);
        }

        public AssemblyList GetAssemblyList(RequestData requestData, string gtcNode, DateTime? changedSince) {
            return base.Channel.GetAssemblyList(requestData, gtcNode, changedSince);
        }

        public AssemblyPackage GetAssembly(string assemblyId, RequestData requestData) {
            return base.Channel.GetAssembly(assemblyId, requestData);
        }
    }
}
