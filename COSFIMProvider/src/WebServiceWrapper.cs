/*
 * Calls a remote SOAP web service over HTTP to connect, log in, run database queries and commands,
 * and upload or download files kept in table columns. WebServiceWrapper inherits
 * SoapHttpClientProtocol, and each operation has a blocking method plus a Begin/End pair. Each of
 * these passes the operation name and an argument array to Invoke or BeginInvoke, then casts the
 * first element of the returned array to the result type. The nested enums and classes are the XML
 * shapes carried in those messages. The URL and timeout set at construction apply to every later
 * request on the instance.
 */
namespace COSFIM.Provider {
	using System;
	using System.Web.Services;
	using System.Diagnostics;
	using System.Web.Services.Protocols;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Data;
	

	/// <summary>
	/// The binding namespace here and the action strings in each method attribute become the
	/// SOAPAction header and element namespaces, which the service uses to match requests.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="ProviderServiceSoap", Namespace="DRARODOR.WebServices")]
	public class WebServiceWrapper : System.Web.Services.Protocols.SoapHttpClientProtocol {

		/// <summary>
		/// Nothing checks the address here, so a bad URL only surfaces as an exception on the first
		/// call.
		/// </summary>
		public WebServiceWrapper(String url) {
			this.Url = url; 		
		}

		/// <summary>
		/// Timeout is in milliseconds and applies to each synchronous call; for example, 30000 lets
		/// a request wait 30 seconds before a WebException is raised.
		/// </summary>
		public WebServiceWrapper(String url, int timeOut) : this(url) {
			this.Timeout = timeOut;			
		}


		/// <summary>
		/// The string given to Invoke must equal this method's name, because the framework finds
		/// the attribute metadata through it. A SOAP fault reaches the caller as a SoapException,
		/// not as a false result.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("DRARODOR.WebServices/Connect", RequestNamespace="DRARODOR.WebServices", ResponseNamespace="DRARODOR.WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public bool Connect() {
			object[] results = this.Invoke("Connect", new object[0]);
			return ((bool)(results[0]));
		}
		
		/// <summary>
		/// The callback runs when the response arrives; EndConnect must then be handed this same
		/// IAsyncResult to obtain the value or rethrow the call's exception.
		/// </summary>
		public System.IAsyncResult BeginConnect(System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("Connect", new object[0], callback, asyncState);
		}
		
		public bool EndConnect(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((bool)(results[0]));
		}
		
		/// <summary>
		/// Arguments are placed in the array in parameter order, id then password, because they are
		/// matched by position to this method's signature.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("DRARODOR.WebServices/Login", RequestNamespace="DRARODOR.WebServices", ResponseNamespace="DRARODOR.WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public LoginSet Login(string id, string password) {
			object[] results = this.Invoke("Login", new object[] {
						id,
						password});
			return ((LoginSet)(results[0]));
		}

		public System.IAsyncResult BeginLogin(string id, string password, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("Login", new object[] {
						id,
						password}, callback, asyncState);
		}
		
		public LoginSet EndLogin(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((LoginSet)(results[0]));
		}
		
		/// <summary>
		/// The returned DataSet is rebuilt from the XML on the client. The DbType argument is
		/// written by member name rather than by number.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("DRARODOR.WebServices/ExecDataSet", RequestNamespace="DRARODOR.WebServices", ResponseNamespace="DRARODOR.WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.Data.DataSet ExecDataSet(string tableName, string strQuery, DbType type) {
			object[] results = this.Invoke("ExecDataSet", new object[] {
						tableName,
						strQuery,
						type});
			return ((System.Data.DataSet)(results[0]));
		}
		
		public System.IAsyncResult BeginExecDataSet(string tableName, string strQuery, DbType type, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("ExecDataSet", new object[] {
						tableName,
						strQuery,
						type}, callback, asyncState);
		}

		public System.Data.DataSet EndExecDataSet(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((System.Data.DataSet)(results[0]));
		}
		
		/// <summary>
		/// The reply's first element is unboxed to int.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("DRARODOR.WebServices/ExecCommand", RequestNamespace="DRARODOR.WebServices", ResponseNamespace="DRARODOR.WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int ExecCommand(string strQuery, DbType type) {
			object[] results = this.Invoke("ExecCommand", new object[] {
						strQuery,
						type});
			return ((int)(results[0]));
		}
		
		public System.IAsyncResult BeginExecCommand(string strQuery, DbType type, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("ExecCommand", new object[] {
						strQuery,
						type}, callback, asyncState);
		}
		
		public int EndExecCommand(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// The result array is discarded, so success is signalled only by the absence of an
		/// exception.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("DRARODOR.WebServices/FileUpLoad", RequestNamespace="DRARODOR.WebServices", ResponseNamespace="DRARODOR.WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void FileUpLoad(FileUpLoadData data) {
			this.Invoke("FileUpLoad", new object[] {
						data});
		}
		
		public System.IAsyncResult BeginFileUpLoad(FileUpLoadData data, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("FileUpLoad", new object[] {
						data}, callback, asyncState);
		}
		
		public void EndFileUpLoad(System.IAsyncResult asyncResult) {
			this.EndInvoke(asyncResult);
		}
		
		/// <summary>
		/// The five strings travel in exactly this order and must keep the same order in
		/// BeginFileDownLoad.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("DRARODOR.WebServices/FileDownLoad", RequestNamespace="DRARODOR.WebServices", ResponseNamespace="DRARODOR.WebServices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public FileData FileDownLoad(string tableName, string fileColumnName, string byteColumnName, string indexColumnName, string indexColumnValue) {
			object[] results = this.Invoke("FileDownLoad", new object[] {
						tableName,
						fileColumnName,
						byteColumnName,
						indexColumnName,
						indexColumnValue});
			return ((FileData)(results[0]));
		}
		
		public System.IAsyncResult BeginFileDownLoad(string tableName, string fileColumnName, string byteColumnName, string indexColumnName, string indexColumnValue, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("FileDownLoad", new object[] {
						tableName,
						fileColumnName,
						byteColumnName,
						indexColumnName,
						indexColumnValue}, callback, asyncState);
		}
		
		public FileData EndFileDownLoad(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((FileData)(results[0]));
		}

		/// <summary>
		/// XmlSerializer writes enum members by name, so the names as spelled here are what the
		/// service sees, not the numbers. A reply with a name missing here fails deserialization
		/// with an InvalidOperationException.
		/// </summary>
		[System.Xml.Serialization.XmlTypeAttribute(Namespace="DRARODOR.WebServices")]
		public enum LoginCheck {
			Nothing = 0,
			WrongPassword = 1,
			WrongId = 2,
			NotPower = 3,
			Sucess = 4,
			Failed = 5,
		}
		
		/// <summary>
		/// The numeric values stay on the client; only the member names cross the wire.
		/// </summary>
		[System.Xml.Serialization.XmlTypeAttribute(Namespace="DRARODOR.WebServices")]
		public enum Power {
			Administrator = 0,
			Master = 10,
			Normal = 20,
			SubNormal = 30,
		}
		
		[System.Xml.Serialization.XmlTypeAttribute(Namespace="DRARODOR.WebServices")]
		public enum DbType {
			OleDb = 0,
			Oracle = 1,
		}

		/// <summary>
		/// Each public field maps to an XML element of the same name. XmlSerializer fills the
		/// fields through the implicit parameterless constructor.
		/// </summary>
		[System.Xml.Serialization.XmlTypeAttribute(Namespace="DRARODOR.WebServices")]
		public class LoginSet {
			public LoginCheck LoginCheck;
			public string Name;
			public string JobName;
			public string Organization;
			public Power Power;
			public bool HydrodataModify;
			public bool AnalysisresultSave;
		}
		
		[System.Xml.Serialization.XmlTypeAttribute(Namespace="DRARODOR.WebServices")]
		public class FileUpLoadData {
			public string TableName;
			public string ColumnName;
			public string IndexColumnName;
			public string IndexColumnValue;
			/// <summary>
			/// The bytes travel as base64 text, which grows the message by about a third; for
			/// example, a 3 MB file becomes roughly 4 MB of XML.
			/// </summary>
			[System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
			public byte[] BinaryData;
		}

		[System.Xml.Serialization.XmlTypeAttribute(Namespace="DRARODOR.WebServices")]
		public class FileData {
			public string FileName;
			/// <summary>
			/// The download uses the same base64 encoding, and the bytes are decoded back into this
			/// array on the client.
			/// </summary>
			[System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
			public byte[] FileByte;
		}
	}
}
