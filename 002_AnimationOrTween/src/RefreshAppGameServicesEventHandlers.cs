#pragma warning disable 1591  // Disable Warning - Missing XML comment for publicly visible type or member
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Web.Services;
using System.Reflection;
using UnityEngine;

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void refreshAppGameServicesCompletedEventHandler(object sender, refreshAppGameServicesCompletedEventArgs e);
public delegate void refreshAppGameServicesCompletedEventHandlerEX(int errorCode, object result, object userState);

#pragma warning restore 1591
