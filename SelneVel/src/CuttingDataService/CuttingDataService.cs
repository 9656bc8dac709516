namespace SelneVel.CuttingDataService {
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CoolantStyle", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts" +
        ".CuttingData")]
    public enum CoolantStyle {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DRY = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INT = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EXT = 3,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CoolantType", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.Cu" +
        "ttingData")]
    public enum CoolantType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AIR = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DRY = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EM10 = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EM5 = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MQL = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OIL = 6,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Cutcc", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.Cut" +
        "tingData")]
    public enum Cutcc {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContinuousCut = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VaryingDepthOfCut = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Interruptions = 3,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Fix", Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingD" +
        "ata")]
    public enum Fix {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Excellent = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Good = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Poor = 3,
    }
}
