/*
 * Holds the boolean result of InsertActivationKey, taken from the InsertActivationKeyResponse
 * wrapper element in the tempuri.org namespace.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[MessageContract(WrapperName = "InsertActivationKeyResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough]
public class InsertActivationKeyResponse
{
	/// <summary>
	/// The only body member, and a value type, so it has no IsNullable setting.
	/// </summary>
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public bool InsertActivationKeyResult;

	public InsertActivationKeyResponse()
	{
	}

	public InsertActivationKeyResponse(bool InsertActivationKeyResult)
	{
		this.InsertActivationKeyResult = InsertActivationKeyResult;
	}
}
