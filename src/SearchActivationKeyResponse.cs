/*
 * Carries the reply of SearchActivationKey inside a SearchActivationKeyResponse wrapper element in
 * the tempuri.org namespace. Unlike the other search replies, the result is not typed as a
 * DataTable.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
[DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName = "SearchActivationKeyResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class SearchActivationKeyResponse
{
	/// <summary>
	/// Declared as object, so the runtime type depends on what the serializer reads, and callers
	/// must test for null and cast before use.
	/// </summary>
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public object SearchActivationKeyResult;

	public SearchActivationKeyResponse()
	{
	}

	public SearchActivationKeyResponse(object SearchActivationKeyResult)
	{
		this.SearchActivationKeyResult = SearchActivationKeyResult;
	}
}
