namespace SelneVel.ContractTypes {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "15.8.168+ga8fba1ebd7")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData", IsNullable=true)]
    public enum Cutcc {
        
        ContinuousCut,
        
        VaryingDepthOfCut,
        
        Interruptions,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "15.8.168+ga8fba1ebd7")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData", IsNullable=true)]
    public enum Fix {
        
        Excellent,
        
        Good,
        
        Poor,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "15.8.168+ga8fba1ebd7")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData", IsNullable=true)]
    public enum Hand {
        
        L,
        
        R,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "15.8.168+ga8fba1ebd7")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData", IsNullable=true)]
    public enum QueryResultState {
        
        Ok,
        
        ValidationFailed,
        
        NothingFound,
        
        MultipleResultsFound,
        
        MultipleMaterialsFound,
        
        NoMaterialFound,
        
        MaterialIdHardnessOutOfRange,
        
        MaterialDataHardnessOutOfRange,
        
        NoValidCoolantSpecified,
        
        OrderCodeNotExists,
        
        CuttingToolNotSupportedForTask,
        
        ToolNotSupported,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "15.8.168+ga8fba1ebd7")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData", IsNullable=true)]
    public enum RoughnessType {
        
        Rra,
        
        Rrt,
        
        Rrz,
        
        Rrsn,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "15.8.168+ga8fba1ebd7")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData", IsNullable=true)]
    public enum StrategyStepType {
        
        NotDefined,
        
        Premachining,
        
        Finishing,
        
        PremachiningLongitudinal,
        
        FinishingLongitudinal,
        
        PremachiningFace,
        
        FinishingFace,
        
        Face,
        
        Longitudinal,
        
        PremachiningBottom,
        
        FinishingBottom,
        
        PremachiningSide,
        
        FinishingSide,
        
        ThreadMilling,
        
        HelicalMilling,
        
        Drilling,
        
        PocketMillingPremachiningSide,
        
        PocketMillingDrillingForPremachining,
        
        PocketMillingHelicalMillingForPremachining,
        
        PocketMillingRampingForPremachining,
        
        PocketMillingPremachiningBottom,
        
        PocketMillingPremachiningBottomNextCuts,
        
        PocketMillingHelicalMillingFinishingBottom,
        
        PocketMillingRampingFinishingBottom,
        
        PocketMillingFinishingBottom,
        
        PocketMillingFinishingSide,
        
        PartingOff,
        
        Grooving,
        
        ThreadFormingWithTap,
        
        ThreadTurning,
        
        ThreadCuttingWithTap,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "15.8.168+ga8fba1ebd7")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData", IsNullable=true)]
    public enum UnitSystem {
        
        SI,
        
        Metric,
        
        Imperial,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("MSBuild", "15.8.168+ga8fba1ebd7")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/Eldatix.CGI.Contracts.CuttingData", IsNullable=true)]
    public enum Wkpscc {
        
        PreMachined,
        
        LightSkin,
        
        HeavySkin,
    }
}
