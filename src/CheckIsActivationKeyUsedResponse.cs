/*
 * Wraps the boolean reply of the CheckIsActivationKeyUsed operation as a WCF message contract.
 * IsWrapped puts the single body member inside a CheckIsActivationKeyUsedResponse element in the
 * tempuri.org namespace, and the client reads the result field once the reply is deserialized.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName = "CheckIsActivationKeyUsedResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), EditorBrowsable(EditorBrowsableState.Advanced)]
public class CheckIsActivationKeyUsedResponse
{
	/// <summary>
	/// Order 0 makes this the first and only body part.
	/// </summary>
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public bool CheckIsActivationKeyUsedResult;

	public CheckIsActivationKeyUsedResponse()
	{
	}

	public CheckIsActivationKeyUsedResponse(bool CheckIsActivationKeyUsedResult)
	{
		this.CheckIsActivationKeyUsedResult = CheckIsActivationKeyUsedResult;
	}
}
