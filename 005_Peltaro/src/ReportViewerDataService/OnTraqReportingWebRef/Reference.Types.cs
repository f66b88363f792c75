// The rest of the generated web reference: the proxy class, the exchanged types and the
// *CompletedEventArgs the delegates in Reference.cs name (document/literal, wrapped).
#pragma warning disable 1591

namespace ReportViewerDataService.OnTraqReportingWebRef {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="OnTraQReportingSoap", Namespace="http://www.dordara.com/")]
    public partial class OnTraQReporting : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public OnTraQReporting(string url) {
            this.Url = url;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dordara.com/ProcessReportFormat", RequestNamespace="http://www.dordara.com/", ResponseNamespace="http://www.dordara.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReportFormatRequest ProcessReportFormat(ReportFormatRequest request) {
            object[] results = this.Invoke("ProcessReportFormat", new object[] {
                        request});
            return ((ReportFormatRequest)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dordara.com/GetServiceGroupsForAgent", RequestNamespace="http://www.dordara.com/", ResponseNamespace="http://www.dordara.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AgentSGRequest GetServiceGroupsForAgent(AgentSGRequest request) {
            object[] results = this.Invoke("GetServiceGroupsForAgent", new object[] {
                        request});
            return ((AgentSGRequest)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dordara.com/GetANIDNISGroups", RequestNamespace="http://www.dordara.com/", ResponseNamespace="http://www.dordara.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ANIDNIS_SGRequest GetANIDNISGroups(ANIDNIS_SGRequest request) {
            object[] results = this.Invoke("GetANIDNISGroups", new object[] {
                        request});
            return ((ANIDNIS_SGRequest)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dordara.com/GetCustomAgentStatesForAccount", RequestNamespace="http://www.dordara.com/", ResponseNamespace="http://www.dordara.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CustomAgentStatesRequest GetCustomAgentStatesForAccount(CustomAgentStatesRequest request) {
            object[] results = this.Invoke("GetCustomAgentStatesForAccount", new object[] {
                        request});
            return ((CustomAgentStatesRequest)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dordara.com/GetCiscoCallTypes", RequestNamespace="http://www.dordara.com/", ResponseNamespace="http://www.dordara.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CiscoCallTypesRequest GetCiscoCallTypes(CiscoCallTypesRequest request) {
            object[] results = this.Invoke("GetCiscoCallTypes", new object[] {
                        request});
            return ((CiscoCallTypesRequest)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dordara.com/GetHistoricalPerformanceReport", RequestNamespace="http://www.dordara.com/", ResponseNamespace="http://www.dordara.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HistoricalPerformanceReportResponse GetHistoricalPerformanceReport(HistoricalPerformanceReportRequest request) {
            object[] results = this.Invoke("GetHistoricalPerformanceReport", new object[] {
                        request});
            return ((HistoricalPerformanceReportResponse)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public partial class Report {
        
        private int objectIdField;
        
        private string objectNameField;
        
        private string runDateTimeField;
        
        private int reportIndexField;
        
        private int reportFormatIdField;
        
        private string reportFormatDescField;
        
        private int userIdField;
        
        private int parentReportFormatIdField;
        
        private string accessLevelField;
        
        private int reportTypeField;
        
        private string isFolderField;
        
        private string isDefaultField;
        
        private string versionNoField;
        
        /// <remarks/>
        public int ObjectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        /// <remarks/>
        public string ObjectName {
            get {
                return this.objectNameField;
            }
            set {
                this.objectNameField = value;
            }
        }
        
        /// <remarks/>
        public string RunDateTime {
            get {
                return this.runDateTimeField;
            }
            set {
                this.runDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public int ReportIndex {
            get {
                return this.reportIndexField;
            }
            set {
                this.reportIndexField = value;
            }
        }
        
        /// <remarks/>
        public int ReportFormatId {
            get {
                return this.reportFormatIdField;
            }
            set {
                this.reportFormatIdField = value;
            }
        }
        
        /// <remarks/>
        public string ReportFormatDesc {
            get {
                return this.reportFormatDescField;
            }
            set {
                this.reportFormatDescField = value;
            }
        }
        
        /// <remarks/>
        public int UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public int ParentReportFormatId {
            get {
                return this.parentReportFormatIdField;
            }
            set {
                this.parentReportFormatIdField = value;
            }
        }
        
        /// <remarks/>
        public string AccessLevel {
            get {
                return this.accessLevelField;
            }
            set {
                this.accessLevelField = value;
            }
        }
        
        /// <remarks/>
        public int ReportType {
            get {
                return this.reportTypeField;
            }
            set {
                this.reportTypeField = value;
            }
        }
        
        /// <remarks/>
        public string IsFolder {
            get {
                return this.isFolderField;
            }
            set {
                this.isFolderField = value;
            }
        }
        
        /// <remarks/>
        public string IsDefault {
            get {
                return this.isDefaultField;
            }
            set {
                this.isDefaultField = value;
            }
        }
        
        /// <remarks/>
        public string VersionNo {
            get {
                return this.versionNoField;
            }
            set {
                this.versionNoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public partial class HistoricalPerformanceReportRequest {
        
        private Report reportHeaderField;
        
        private Criteria reportCriteriaField;
        
        private int userIDField;
        
        /// <remarks/>
        public Report ReportHeader {
            get {
                return this.reportHeaderField;
            }
            set {
                this.reportHeaderField = value;
            }
        }
        
        /// <remarks/>
        public Criteria ReportCriteria {
            get {
                return this.reportCriteriaField;
            }
            set {
                this.reportCriteriaField = value;
            }
        }
        
        /// <remarks/>
        public int UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public partial class HistoricalPerformanceReportResponse {
        
        private System.Data.DataSet reportDataSetField;
        
        private enmHistoricalPerfReportReturnCode returnCodeField;
        
        private string errorMessageField;
        
        /// <remarks/>
        public System.Data.DataSet ReportDataSet {
            get {
                return this.reportDataSetField;
            }
            set {
                this.reportDataSetField = value;
            }
        }
        
        /// <remarks/>
        public enmHistoricalPerfReportReturnCode ReturnCode {
            get {
                return this.returnCodeField;
            }
            set {
                this.returnCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public partial class ReportFormatRequest {
        
        private enmReportFormatRequestMode requestModeField;
        
        private int loggedOnUserIdField;
        
        private Report reportFormatObjectField;
        
        private string reportFormatXmlField;
        
        private enmReportFormatReturnCode returnCodeField;
        
        private string errorMessageField;
        
        /// <remarks/>
        public enmReportFormatRequestMode RequestMode {
            get {
                return this.requestModeField;
            }
            set {
                this.requestModeField = value;
            }
        }
        
        /// <remarks/>
        public int LoggedOnUserId {
            get {
                return this.loggedOnUserIdField;
            }
            set {
                this.loggedOnUserIdField = value;
            }
        }
        
        /// <remarks/>
        public Report ReportFormatObject {
            get {
                return this.reportFormatObjectField;
            }
            set {
                this.reportFormatObjectField = value;
            }
        }
        
        /// <remarks/>
        public string ReportFormatXml {
            get {
                return this.reportFormatXmlField;
            }
            set {
                this.reportFormatXmlField = value;
            }
        }
        
        /// <remarks/>
        public enmReportFormatReturnCode ReturnCode {
            get {
                return this.returnCodeField;
            }
            set {
                this.returnCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public partial class AgentSGRequest {
        
        private enmAgentSGRequestMode requestModeField;
        
        private int loggedOnUserIdField;
        
        private int agentIdField;
        
        private string agentSvcGroupListXMLField;
        
        private enmAgentSGReturnCode returnCodeField;
        
        private string errorMessageField;
        
        /// <remarks/>
        public enmAgentSGRequestMode RequestMode {
            get {
                return this.requestModeField;
            }
            set {
                this.requestModeField = value;
            }
        }
        
        /// <remarks/>
        public int LoggedOnUserId {
            get {
                return this.loggedOnUserIdField;
            }
            set {
                this.loggedOnUserIdField = value;
            }
        }
        
        /// <remarks/>
        public int AgentId {
            get {
                return this.agentIdField;
            }
            set {
                this.agentIdField = value;
            }
        }
        
        /// <remarks/>
        public string AgentSvcGroupListXML {
            get {
                return this.agentSvcGroupListXMLField;
            }
            set {
                this.agentSvcGroupListXMLField = value;
            }
        }
        
        /// <remarks/>
        public enmAgentSGReturnCode ReturnCode {
            get {
                return this.returnCodeField;
            }
            set {
                this.returnCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public partial class ANIDNIS_SGRequest {
        
        private enmANIDNIS_SGRequestMode requestModeField;
        
        private int loggedOnUserIdField;
        
        private string aNIDNISGroupListXMLField;
        
        private enmANIDNIS_SGReturnCode returnCodeField;
        
        private string errorMessageField;
        
        /// <remarks/>
        public enmANIDNIS_SGRequestMode RequestMode {
            get {
                return this.requestModeField;
            }
            set {
                this.requestModeField = value;
            }
        }
        
        /// <remarks/>
        public int LoggedOnUserId {
            get {
                return this.loggedOnUserIdField;
            }
            set {
                this.loggedOnUserIdField = value;
            }
        }
        
        /// <remarks/>
        public string ANIDNISGroupListXML {
            get {
                return this.aNIDNISGroupListXMLField;
            }
            set {
                this.aNIDNISGroupListXMLField = value;
            }
        }
        
        /// <remarks/>
        public enmANIDNIS_SGReturnCode ReturnCode {
            get {
                return this.returnCodeField;
            }
            set {
                this.returnCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public partial class CustomAgentStatesRequest {
        
        private enmCustomAgentStatesRequestMode requestModeField;
        
        private int acdObjIdField;
        
        private string customAgentStatesListXMLField;
        
        private enmCustomAgentStatesReturnCode returnCodeField;
        
        private string errorMessageField;
        
        private AcdSystemType acdSystemField;
        
        /// <remarks/>
        public enmCustomAgentStatesRequestMode RequestMode {
            get {
                return this.requestModeField;
            }
            set {
                this.requestModeField = value;
            }
        }
        
        /// <remarks/>
        public int AcdObjId {
            get {
                return this.acdObjIdField;
            }
            set {
                this.acdObjIdField = value;
            }
        }
        
        /// <remarks/>
        public string CustomAgentStatesListXML {
            get {
                return this.customAgentStatesListXMLField;
            }
            set {
                this.customAgentStatesListXMLField = value;
            }
        }
        
        /// <remarks/>
        public enmCustomAgentStatesReturnCode ReturnCode {
            get {
                return this.returnCodeField;
            }
            set {
                this.returnCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        public AcdSystemType AcdSystem {
            get {
                return this.acdSystemField;
            }
            set {
                this.acdSystemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public partial class CiscoCallTypesRequest {
        
        private enmCallTypesRequestMode requestModeField;
        
        private int ciscoSwitchNumberField;
        
        private string callTypesListXMLField;
        
        private enmCallTypesReturnCode returnCodeField;
        
        private string errorMessageField;
        
        /// <remarks/>
        public enmCallTypesRequestMode RequestMode {
            get {
                return this.requestModeField;
            }
            set {
                this.requestModeField = value;
            }
        }
        
        /// <remarks/>
        public int CiscoSwitchNumber {
            get {
                return this.ciscoSwitchNumberField;
            }
            set {
                this.ciscoSwitchNumberField = value;
            }
        }
        
        /// <remarks/>
        public string CallTypesListXML {
            get {
                return this.callTypesListXMLField;
            }
            set {
                this.callTypesListXMLField = value;
            }
        }
        
        /// <remarks/>
        public enmCallTypesReturnCode ReturnCode {
            get {
                return this.returnCodeField;
            }
            set {
                this.returnCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public partial class ColumnGroupItem {
        
        private int iDField;
        
        private string nameField;
        
        private bool checkedField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public bool Checked {
            get {
                return this.checkedField;
            }
            set {
                this.checkedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public partial class DataGroupItem {
        
        private string nameField;
        
        private bool checkedField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public bool Checked {
            get {
                return this.checkedField;
            }
            set {
                this.checkedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public partial class CategoryItem {
        
        private string nameField;
        
        private int categoryField;
        
        private bool checkedField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public int Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        public bool Checked {
            get {
                return this.checkedField;
            }
            set {
                this.checkedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public partial class ActivityItem {
        
        private string nameField;
        
        private int categoryField;
        
        private int activityField;
        
        private int customField;
        
        private bool checkedField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public int Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        public int Activity {
            get {
                return this.activityField;
            }
            set {
                this.activityField = value;
            }
        }
        
        /// <remarks/>
        public int Custom {
            get {
                return this.customField;
            }
            set {
                this.customField = value;
            }
        }
        
        /// <remarks/>
        public bool Checked {
            get {
                return this.checkedField;
            }
            set {
                this.checkedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public partial class Group {
        
        private int iDField;
        
        private string nameField;
        
        private int bandField;
        
        private Column[] columnsField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public int Band {
            get {
                return this.bandField;
            }
            set {
                this.bandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Column[] Columns {
            get {
                return this.columnsField;
            }
            set {
                this.columnsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public partial class Column {
        
        private string nameField;
        
        private bool hiddenField;
        
        private int widthField;
        
        private int posInGrpField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public bool Hidden {
            get {
                return this.hiddenField;
            }
            set {
                this.hiddenField = value;
            }
        }
        
        /// <remarks/>
        public int Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        /// <remarks/>
        public int PosInGrp {
            get {
                return this.posInGrpField;
            }
            set {
                this.posInGrpField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dordara.com/")]
    public partial class CiscoCallTypeItem {
        
        private int iDField;
        
        private string nameField;
        
        private bool checkedField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public bool Checked {
            get {
                return this.checkedField;
            }
            set {
                this.checkedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProcessReportFormatCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ProcessReportFormatCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ReportFormatRequest Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ReportFormatRequest)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetServiceGroupsForAgentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetServiceGroupsForAgentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public AgentSGRequest Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AgentSGRequest)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetANIDNISGroupsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetANIDNISGroupsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ANIDNIS_SGRequest Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ANIDNIS_SGRequest)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCustomAgentStatesForAccountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCustomAgentStatesForAccountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CustomAgentStatesRequest Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CustomAgentStatesRequest)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCiscoCallTypesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCiscoCallTypesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CiscoCallTypesRequest Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CiscoCallTypesRequest)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2053.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetHistoricalPerformanceReportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetHistoricalPerformanceReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public HistoricalPerformanceReportResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((HistoricalPerformanceReportResponse)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
