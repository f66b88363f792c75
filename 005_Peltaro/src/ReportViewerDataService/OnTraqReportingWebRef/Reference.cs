#pragma warning disable 1591

namespace ReportViewerDataService.OnTraqReportingWebRef {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    public delegate void ProcessReportFormatCompletedEventHandler(object sender, ProcessReportFormatCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    public delegate void GetServiceGroupsForAgentCompletedEventHandler(object sender, GetServiceGroupsForAgentCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    public delegate void GetANIDNISGroupsCompletedEventHandler(object sender, GetANIDNISGroupsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    public delegate void GetCustomAgentStatesForAccountCompletedEventHandler(object sender, GetCustomAgentStatesForAccountCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    public delegate void GetCiscoCallTypesCompletedEventHandler(object sender, GetCiscoCallTypesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    public delegate void GetHistoricalPerformanceReportCompletedEventHandler(object sender, GetHistoricalPerformanceReportCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public enum enmReportFormatRequestMode {
        
        /// <remarks/>
        RetrieveRequest,
        
        /// <remarks/>
        UpdateRequest,
        
        /// <remarks/>
        InsertRequest,
        
        /// <remarks/>
        RetrieveByNameRequest,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public enum enmReportFormatReturnCode {
        
        /// <remarks/>
        Successful,
        
        /// <remarks/>
        UnsuccessfulException,
        
        /// <remarks/>
        UnsuccessfulDuplicateRptFmt,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public enum enmANIDNIS_SGRequestMode {
        
        /// <remarks/>
        RetrieveRequest,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public enum enmANIDNIS_SGReturnCode {
        
        /// <remarks/>
        Successful,
        
        /// <remarks/>
        UnsuccessfulException,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public enum enmAgentSGRequestMode {
        
        /// <remarks/>
        RetrieveRequest,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public enum enmAgentSGReturnCode {
        
        /// <remarks/>
        Successful,
        
        /// <remarks/>
        UnsuccessfulException,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public enum enmCustomAgentStatesRequestMode {
        
        /// <remarks/>
        RetrieveRequest,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public enum enmCustomAgentStatesReturnCode {
        
        /// <remarks/>
        Successful,
        
        /// <remarks/>
        UnsuccessfulException,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public enum enmCallTypesRequestMode {
        
        /// <remarks/>
        RetrieveRequest,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public enum enmCallTypesReturnCode {
        
        /// <remarks/>
        Successful,
        
        /// <remarks/>
        UnsuccessfulException,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public enum enmHistoricalPerfReportReturnCode {
        
        /// <remarks/>
        Successful,
        
        /// <remarks/>
        UnsuccessfulException,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public enum AcdSystemType {
        
        /// <remarks/>
        UNDEFINED,
        
        /// <remarks/>
        HIPATH_4000,
        
        /// <remarks/>
        OPENSCAPE_VOICE,
        
        /// <remarks/>
        CISCO_UCCX,
        
        /// <remarks/>
        CISCO_UCCE,
        
        /// <remarks/>
        OPSFF,
        
        /// <remarks/>
        Avaya,
        
        /// <remarks/>
        Centrex_WWB,
    }
}

#pragma warning restore 1591
