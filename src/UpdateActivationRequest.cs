/*
 * Sends an email id, an activation key, a machine id and a boolean status to UpdateActivation, in
 * that body order, wrapped in an element of that name in the tempuri.org namespace. It is the only
 * request here with a non-string member.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName = "UpdateActivation", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class UpdateActivationRequest
{
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0), XmlElement(IsNullable = true)]
	public string emailId;

	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
	public string activationKey;

	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
	public string machineid;

	/// <summary>
	/// status is a value type, so it has no IsNullable setting and cannot be sent as nil. The false
	/// default is sent when no value is set.
	/// </summary>
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
	public bool status;

	public UpdateActivationRequest()
	{
	}

	/// <summary>
	/// Copies all four arguments into the fields as given. The strings may be null, but status
	/// always has a value.
	/// </summary>
	public UpdateActivationRequest(string emailId, string activationKey, string machineid, bool status)
	{
		this.emailId = emailId;
		this.activationKey = activationKey;
		this.machineid = machineid;
		this.status = status;
	}
}
