// Stand-in of the game's servers: the SOAP 1.1 wire format (request parsing, replies, faults)
// and a tiny JSON writer for the replies' text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace GameServer
{
	/// <summary>Thrown by a web method; sent as a SOAP fault whose detail holds ErrorNumber.</summary>
	public class ServiceFault : Exception
	{
		public readonly int Number;

		public ServiceFault(int number, string message) : base(message)
		{
			Number = number;
		}
	}

	/// <summary>One SOAP request: the operation and its parameters by element name.</summary>
	public class SoapCall
	{
		public const string EnvelopeNs = "http://schemas.xmlsoap.org/soap/envelope/";

		public string Op;
		readonly Dictionary<string, string> args = new Dictionary<string, string>(StringComparer.Ordinal);

		/// <summary>The operation is the body's first element (else the SOAPAction's last part).</summary>
		public static SoapCall Parse(Stream input, string soapAction)
		{
			SoapCall call = new SoapCall();
			XmlElement op = null;
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(input);
				XmlElement body = null;
				foreach (XmlNode n in doc.DocumentElement.ChildNodes)
				{
					if (n is XmlElement && n.LocalName == "Body" && n.NamespaceURI == EnvelopeNs)
					{
						body = (XmlElement)n;
					}
				}
				if (body != null)
				{
					foreach (XmlNode n in body.ChildNodes)
					{
						if (n is XmlElement)
						{
							op = (XmlElement)n;
							break;
						}
					}
				}
			}
			catch (XmlException e)
			{
				throw new ServiceFault(-1, "Bad request: " + e.Message);
			}
			if (op != null)
			{
				call.Op = op.LocalName;
				foreach (XmlNode n in op.ChildNodes)
				{
					if (n is XmlElement && !call.args.ContainsKey(n.LocalName))
					{
						call.args[n.LocalName] = n.InnerText;
					}
				}
			}
			else if (!string.IsNullOrEmpty(soapAction))
			{
				string a = soapAction.Trim().Trim('"');
				call.Op = a.Substring(a.LastIndexOf('/') + 1);
			}
			if (string.IsNullOrEmpty(call.Op))
			{
				throw new ServiceFault(-1, "No operation in the request.");
			}
			return call;
		}

		/// <summary>The parameter's text, or null when its element is missing.</summary>
		public string Str(string name)
		{
			string v;
			return args.TryGetValue(name, out v) ? v : null;
		}

		public int Int(string name)
		{
			int v;
			string s = Str(name);
			if (s == null || !int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out v))
			{
				return 0;
			}
			return v;
		}

		public bool Bool(string name)
		{
			string s = Str(name);
			return s != null && (s.Trim() == "true" || s.Trim() == "1");
		}

		public static string Reply(string ns, string op, string result)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
			sb.Append("<soap:Envelope xmlns:soap=\"").Append(EnvelopeNs).Append("\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">");
			sb.Append("<soap:Body><").Append(op).Append("Response xmlns=\"").Append(ns).Append("\">");
			sb.Append("<").Append(op).Append("Result>").Append(Escape(result)).Append("</").Append(op).Append("Result>");
			sb.Append("</").Append(op).Append("Response></soap:Body></soap:Envelope>");
			return sb.ToString();
		}

		/// <summary>A fault as ASMX writes it; detail/Error/* carry no namespace, as SoapExceptionInfo reads them.</summary>
		public static string Fault(string code, int number, string message, string source)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
			sb.Append("<soap:Envelope xmlns:soap=\"").Append(EnvelopeNs).Append("\"><soap:Body><soap:Fault>");
			sb.Append("<faultcode>soap:").Append(code).Append("</faultcode>");
			sb.Append("<faultstring>").Append(Escape(message)).Append("</faultstring>");
			sb.Append("<detail><Error><ErrorNumber>").Append(number.ToString(CultureInfo.InvariantCulture)).Append("</ErrorNumber>");
			sb.Append("<ErrorMessage>").Append(Escape(message)).Append("</ErrorMessage>");
			sb.Append("<ErrorSource>").Append(Escape(source)).Append("</ErrorSource></Error></detail>");
			sb.Append("</soap:Fault></soap:Body></soap:Envelope>");
			return sb.ToString();
		}

		static string Escape(string s)
		{
			if (s == null)
			{
				return "";
			}
			return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\r", "&#xD;");
		}
	}

	/// <summary>JSON text. Obj/Arr build values; a string value is quoted, so passing
	/// Arr(...).ToString() gives the doubly encoded "[...]" fields the client deserializes twice.</summary>
	public sealed class Json
	{
		readonly string text;

		Json(string text)
		{
			this.text = text;
		}

		public override string ToString()
		{
			return text;
		}

		/// <summary>Alternating keys and values.</summary>
		public static Json Obj(params object[] kv)
		{
			StringBuilder sb = new StringBuilder("{");
			for (int i = 0; i + 1 < kv.Length; i += 2)
			{
				if (i > 0)
				{
					sb.Append(',');
				}
				sb.Append(Quote((string)kv[i])).Append(':').Append(Value(kv[i + 1]));
			}
			return new Json(sb.Append('}').ToString());
		}

		public static Json Arr(IEnumerable items)
		{
			StringBuilder sb = new StringBuilder("[");
			bool first = true;
			foreach (object o in items)
			{
				if (!first)
				{
					sb.Append(',');
				}
				first = false;
				sb.Append(Value(o));
			}
			return new Json(sb.Append(']').ToString());
		}

		static string Value(object v)
		{
			if (v == null)
			{
				return "null";
			}
			if (v is Json)
			{
				return v.ToString();
			}
			if (v is string)
			{
				return Quote((string)v);
			}
			if (v is bool)
			{
				return (bool)v ? "true" : "false";
			}
			if (v is int || v is long || v is short || v is byte)
			{
				return Convert.ToString(v, CultureInfo.InvariantCulture);
			}
			if (v is IEnumerable)
			{
				return Arr((IEnumerable)v).ToString();
			}
			return Quote(Convert.ToString(v, CultureInfo.InvariantCulture));
		}

		static string Quote(string s)
		{
			StringBuilder sb = new StringBuilder("\"");
			foreach (char c in s)
			{
				if (c == '"' || c == '\\')
				{
					sb.Append('\\').Append(c);
				}
				else if (c < ' ')
				{
					sb.Append("\\u").Append(((int)c).ToString("x4"));
				}
				else
				{
					sb.Append(c);
				}
			}
			return sb.Append('"').ToString();
		}
	}
}
