/*
 * Sends an email id and a machine id to CheckIsUserLicenseAlreadyActivated, wrapped in an element
 * of that name in the tempuri.org namespace.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[MessageContract(WrapperName = "CheckIsUserLicenseAlreadyActivated", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough]
public class CheckIsUserLicenseAlreadyActivatedRequest
{
	/// <summary>
	/// The Order values put emailId first and machineid second in the body, so changing them
	/// changes the element order on the wire.
	/// </summary>
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public string emailId;

	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
	public string machineid;

	public CheckIsUserLicenseAlreadyActivatedRequest()
	{
	}

	/// <summary>
	/// Both arguments are stored as given, with no checks, and a null is sent as a nil element.
	/// </summary>
	public CheckIsUserLicenseAlreadyActivatedRequest(string emailId, string machineid)
	{
		this.emailId = emailId;
		this.machineid = machineid;
	}
}
