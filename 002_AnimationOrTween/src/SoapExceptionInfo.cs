/*
 * Pulls an error number, message and source out of a SOAP fault's detail XML, or leaves all three
 * empty when built without an exception.
 */
using System.Web.Services.Protocols;
using System.Xml;

public class SoapExceptionInfo
{
	public string ErrorNumber = string.Empty;
	public string ErrorMessage = string.Empty;
	public string ErrorSource = string.Empty;

    public SoapExceptionInfo()
    {

    }

    /// <summary>
    /// Expects the detail to hold an Error element whose ErrorNumber, ErrorMessage and ErrorSource
    /// children supply the three fields.
    /// </summary>
    public SoapExceptionInfo(SoapException soapEx)
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(soapEx.Detail.OuterXml);
        XmlNode errorNode = xmlDoc.DocumentElement.SelectSingleNode("Error");
        ErrorNumber = errorNode.SelectSingleNode("ErrorNumber").InnerText;
        ErrorMessage = errorNode.SelectSingleNode("ErrorMessage").InnerText;
        ErrorSource = errorNode.SelectSingleNode("ErrorSource").InnerText;
	}
}
