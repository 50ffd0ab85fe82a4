/*
 * Returns the GetUserDetails result as a System.Data.DataTable, which is serialized inside the
 * GetUserDetailsResponse wrapper in the tempuri.org namespace.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName = "GetUserDetailsResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class GetUserDetailsResponse
{
	/// <summary>
	/// IsNullable allows a nil element here, so this field can be null, and code that reads its
	/// Rows must check for null first.
	/// </summary>
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public DataTable GetUserDetailsResult;

	public GetUserDetailsResponse()
	{
	}

	public GetUserDetailsResponse(DataTable GetUserDetailsResult)
	{
		this.GetUserDetailsResult = GetUserDetailsResult;
	}
}
