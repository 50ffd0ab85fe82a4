/*
 * Holds the boolean answer of CheckIsUserLicenseAlreadyActivated, read from its wrapper element in
 * the tempuri.org namespace.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[MessageContract(WrapperName = "CheckIsUserLicenseAlreadyActivatedResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), EditorBrowsable(EditorBrowsableState.Advanced), DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
public class CheckIsUserLicenseAlreadyActivatedResponse
{
	/// <summary>
	/// The field name is also the element name, because neither attribute sets a Name, so renaming
	/// it changes what is read from the reply.
	/// </summary>
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public bool CheckIsUserLicenseAlreadyActivatedResult;

	public CheckIsUserLicenseAlreadyActivatedResponse()
	{
	}

	public CheckIsUserLicenseAlreadyActivatedResponse(bool CheckIsUserLicenseAlreadyActivatedResult)
	{
		this.CheckIsUserLicenseAlreadyActivatedResult = CheckIsUserLicenseAlreadyActivatedResult;
	}
}
