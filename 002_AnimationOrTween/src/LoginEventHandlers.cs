#pragma warning disable 1591

using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using UnityEngine;

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void LoginCompletedEventHandler(object sender, LoginCompletedEventArgs e);
public delegate void LoginCompletedEventHandlerEX(int errorCode,object result,object userState);

#pragma warning restore 1591
