/*
 * Holds the SearchByEmailMachineid reply as a DataTable inside the SearchByEmailMachineidResponse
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
[MessageContract(WrapperName = "SearchByEmailMachineidResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true), EditorBrowsable(EditorBrowsableState.Advanced), DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
public class SearchByEmailMachineidResponse
{
	/// <summary>
	/// Because of IsNullable this may deserialize as null, so callers must check it before reading
	/// rows or columns.
	/// </summary>
	[XmlElement(IsNullable = true), MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public DataTable SearchByEmailMachineidResult;

	public SearchByEmailMachineidResponse()
	{
	}

	public SearchByEmailMachineidResponse(DataTable SearchByEmailMachineidResult)
	{
		this.SearchByEmailMachineidResult = SearchByEmailMachineidResult;
	}
}
