/*
 * Sends an email id, an activation key and a machine id to InsertActivationKey, in that body
 * order, wrapped in an element of that name in the tempuri.org namespace.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[MessageContract(WrapperName = "InsertActivationKey", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
public class InsertActivationKeyRequest
{
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public string emailId;

	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
	public string activationKey;

	/// <summary>
	/// Spelled machineId with a capital I, unlike the machineid fields of the other contracts. The
	/// field name becomes the element name, so its casing is part of the wire format.
	/// </summary>
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
	public string machineId;

	public InsertActivationKeyRequest()
	{
	}

	/// <summary>
	/// Values are stored unchanged, and any null goes out as a nil element.
	/// </summary>
	public InsertActivationKeyRequest(string emailId, string activationKey, string machineId)
	{
		this.emailId = emailId;
		this.activationKey = activationKey;
		this.machineId = machineId;
	}
}
