/*
 * Holds the SearchByMachineidActid reply as a DataTable inside the SearchByMachineidActidResponse
 * wrapper element in the tempuri.org namespace.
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
[DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("System.ServiceModel", "4.0.0.0"), MessageContract(WrapperName = "SearchByMachineidActidResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class SearchByMachineidActidResponse
{
	/// <summary>
	/// Because IsNullable allows a nil element, this can be null after deserialization, so callers
	/// should check it before reading.
	/// </summary>
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0), XmlElement(IsNullable = true)]
	public DataTable SearchByMachineidActidResult;

	public SearchByMachineidActidResponse()
	{
	}

	public SearchByMachineidActidResponse(DataTable SearchByMachineidActidResult)
	{
		this.SearchByMachineidActidResult = SearchByMachineidActidResult;
	}
}
