/*
 * Calls the RSWebService SOAP operations over HTTP through SoapHttpClientProtocol.Invoke. Invoke
 * serializes the arguments in the order given, sends the request with the method's SoapAction, and
 * returns the deserialized response values. Each method casts the first of those values to its
 * declared type. The endpoint is read from application settings at construction, so every new
 * Service instance connects wherever that setting points. Calls block until the server answers,
 * and a SOAP fault reply surfaces as a SoapException thrown from Invoke. GetUserDataResult and
 * RSItemInfo are the XML-serialized types that GetUserData returns.
 */
namespace CaldaRa.RSWebService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// Web-reference proxy of the RSWebService SOAP service (document/literal, http://tempuri.org/).
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    public partial class Service : SoapHttpClientProtocol {

        public Service() {
            // The URL is copied once here. Assigning Url on an instance later redirects only that
            // instance.
            this.Url = global::CaldaRa.Properties.Settings.Default.CaldaRa_RSWebService_Service;
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/Login", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public int Login(string login, string password) {
            // Invoke writes each argument as a child element named after the matching parameter of
            // this method (login, password). results[0] holds the value of the single Result
            // element.
            object[] results = this.Invoke("Login", new object[] { login, password });
            return ((int)(results[0]));
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/Register", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public int Register(string firstName, string lastName, string email, string password) {
            object[] results = this.Invoke("Register", new object[] { firstName, lastName, email, password });
            return ((int)(results[0]));
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/GetUserData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public GetUserDataResult GetUserData(int userID) {
            object[] results = this.Invoke("GetUserData", new object[] { userID });
            return ((GetUserDataResult)(results[0]));
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/SaveUserData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public bool SaveUserData(int userID, int[] locationIDs, bool[] isNewHardware, string partnerName) {
            // The two arrays travel as separate lists. Nothing here checks that locationIDs and
            // isNewHardware have the same length or that their entries correspond.
            object[] results = this.Invoke("SaveUserData", new object[] { userID, locationIDs, isNewHardware, partnerName });
            return ((bool)(results[0]));
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/SetUserSettings", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public bool SetUserSettings(int userID, int sendMeAlertsPeriod, string email) {
            object[] results = this.Invoke("SetUserSettings", new object[] { userID, sendMeAlertsPeriod, email });
            return ((bool)(results[0]));
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/RecommendDriverAlert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public bool RecommendDriverAlert(string senderEmail, string receiverEmail, string note, string userName, string partnerName) {
            object[] results = this.Invoke("RecommendDriverAlert", new object[] { senderEmail, receiverEmail, note, userName, partnerName });
            return ((bool)(results[0]));
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/GetItemsInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public string GetItemsInfo(string itemsXml) {
            // itemsXml is sent as plain string content, so its markup is escaped inside one
            // element. The reply is likewise a string that the caller has to parse as XML.
            object[] results = this.Invoke("GetItemsInfo", new object[] { itemsXml });
            return ((string)(results[0]));
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/SendEmailWithAlerts", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public bool SendEmailWithAlerts(int userID, int[] locationIDs, bool sendUpgrade) {
            object[] results = this.Invoke("SendEmailWithAlerts", new object[] { userID, locationIDs, sendUpgrade });
            return ((bool)(results[0]));
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/SetScanDate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public bool SetScanDate(int userID) {
            object[] results = this.Invoke("SetScanDate", new object[] { userID });
            return ((bool)(results[0]));
        }
    }

    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class GetUserDataResult {
        /// <summary>
        /// XmlSerializer fills these public fields from child elements of the same name. Any
        /// element the reply omits leaves its field at the default value: MinValue, 0, false or
        /// null.
        /// </summary>
        public System.DateTime LastUpdateTime;
        public int SendMeAlertsPeriod;
        public bool IsPaidPeriodFinished;
        public string Email;
        /// <summary>
        /// This field is read from an Items wrapper holding one RSItemInfo element per entry. An
        /// empty wrapper gives an empty array, and a missing one leaves the field null.
        /// </summary>
        public RSItemInfo[] Items;
    }

    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class RSItemInfo {
        public int ID;
        public System.DateTime DateAdded;
    }
}
