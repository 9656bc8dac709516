/*
 * Declares the WCF contracts and client proxy for drilling cutting data. DrillingInput carries
 * RequestData with a tool diameter, cutting speed, feed per revolution and coolant style.
 * DrillingOutput returns a CuttingResponseData, holding a result state, a URL and a correlation
 * id, along with spindle speed, feed rate and coolant style. A second operation fetches drilling
 * output by a correlation id string instead of a full input. Both drilling operations declare a
 * SecurityException fault, and the client forwards every call to ClientBase.Channel.
 */
namespace SelneVel.CuttingDataService {
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;


    /// <summary>
    /// EnumMember without a Value is sent by its member name, not its number, so renaming a member
    /// changes what goes over the wire. The numbers matter only inside this program.
    /// </summary>
    [DataContract(Name="QueryResultState", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData")]
    public enum QueryResultState {

        /// <summary>
        /// Ok is 0, which is also the value a newly constructed CuttingResponseData holds before
        /// anything is set.
        /// </summary>
        [EnumMember] Ok = 0,
        [EnumMember] ValidationFailed = 1,
        [EnumMember] NothingFound = 2,
        [EnumMember] MultipleResultsFound = 3,
        [EnumMember] MultipleMaterialsFound = 4,
        [EnumMember] NoMaterialFound = 5,
        [EnumMember] MaterialIdHardnessOutOfRange = 6,
        [EnumMember] MaterialDataHardnessOutOfRange = 7,
        [EnumMember] NoValidCoolantSpecified = 8,
        [EnumMember] OrderCodeNotExists = 9,
        [EnumMember] CuttingToolNotSupportedForTask = 10,
        [EnumMember] ToolNotSupported = 11,
    }

    [DataContract(Name="InitializeRequestData", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts")]
    public partial class InitializeRequestData {

        [DataMember]
        public string ConsumerSignature { get; set; }

        [DataMember]
        public string InstanceId { get; set; }
    }

    [DataContract(Name="InitializeResponseData", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts")]
    public partial class InitializeResponseData {

        [DataMember]
        public string Token { get; set; }
    }

    [DataContract(Name="RequestData", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts")]
    public partial class RequestData {

        [DataMember]
        public string ConsumerSignature { get; set; }

        [DataMember]
        public string InstanceId { get; set; }

        [DataMember]
        public string Token { get; set; }
    }

    [DataContract(Name="SecurityException", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts")]
    public partial class SecurityException {

        /// <summary>
        /// This is the detail type of the declared fault, and its Message travels inside the fault
        /// body.
        /// </summary>
        [DataMember]
        public string Message { get; set; }
    }

    [DataContract(Name="DrillingInput", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData")]
    public partial class DrillingInput {

        [DataMember]
        public RequestData RequestData { get; set; }

        /// <summary>Tool diameter in mm.</summary>
        [DataMember]
        public double Diameter { get; set; }

        /// <summary>Cutting speed in m/min.</summary>
        [DataMember]
        public double CuttingSpeed { get; set; }

        /// <summary>Feed per revolution in mm.</summary>
        [DataMember]
        public double FeedPerRevolution { get; set; }

        [DataMember]
        public CoolantStyle CoolantStyle { get; set; }
    }

    [DataContract(Name="CuttingResponseData", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData")]
    public partial class CuttingResponseData {

        /// <summary>
        /// The state arrives together with the numbers, so a caller reads it to learn which of the
        /// QueryResultState cases the query ended in.
        /// </summary>
        [DataMember]
        public QueryResultState QueryResultState { get; set; }

        [DataMember]
        public string Url { get; set; }

        /// <summary>
        /// The by-correlation-id operation takes a string of this name together with a RequestData.
        /// </summary>
        [DataMember]
        public string CorrelationId { get; set; }
    }

    [DataContract(Name="DrillingOutput", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData")]
    public partial class DrillingOutput {

        [DataMember]
        public CuttingResponseData CuttingResponseData { get; set; }

        /// <summary>Spindle speed in 1/min.</summary>
        [DataMember]
        public double SpindleSpeed { get; set; }

        /// <summary>Feed rate in mm/min.</summary>
        [DataMember]
        public double FeedRate { get; set; }

        [DataMember]
        public CoolantStyle CoolantStyle { get; set; }
    }

    /// <summary>
    /// ConfigurationName is the contract name that client endpoint configuration uses.
    /// </summary>
    [ServiceContract(ConfigurationName="CuttingDataService.ICuttingDataService")]
    public interface ICuttingDataService {

        [OperationContract]
        string GetVersion();

        [OperationContract]
        InitializeResponseData Initialize(InitializeRequestData input);

        /// <summary>
        /// A fault carrying a SecurityException reaches the client as
        /// FaultException&lt;SecurityException&gt;, with the object in Detail. Other faults arrive
        /// as plain FaultException.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityException))]
        DrillingOutput GetCuttingDataForDrilling(DrillingInput input);

        /// <summary>
        /// Needs no drilling values: only the correlation id and the request data go to the
        /// service.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityException))]
        DrillingOutput GetCuttingDataForDrillingByCorrelationId(string correlationId, RequestData requestData);
    }

    public partial class CuttingDataServiceClient : ClientBase<ICuttingDataService>, ICuttingDataService {

        /// <summary>
        /// Binding and address are supplied in code.
        /// </summary>
        public CuttingDataServiceClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public string GetVersion() {
            return base.Channel.GetVersion();
        }

        public InitializeResponseData Initialize(InitializeRequestData input) {
            return base.Channel.Initialize(input);
        }

        /// <summary>
        /// Forwarded unchanged, so a declared fault is thrown out of this call.
        /// </summary>
        public DrillingOutput GetCuttingDataForDrilling(DrillingInput input) {
            return base.Channel.GetCuttingDataForDrilling(input);
        }

        public DrillingOutput GetCuttingDataForDrillingByCorrelationId(string correlationId, RequestData requestData) {
            return base.Channel.GetCuttingDataForDrillingByCorrelationId(correlationId, requestData);
        }
    }
}
