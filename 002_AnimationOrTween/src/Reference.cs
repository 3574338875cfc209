using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void BBToGetFriendCompletedEventHandler(object sender, BBToGetFriendCompletedEventArgs e);
public delegate void BBToGetFriendCompletedEventHandlerEX(int errorCode, object result, object userState);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBAddPendingFriendCompletedEventHandler(object sender, CBAddPendingFriendCompletedEventArgs e);
public delegate void CBAddPendingFriendCompletedEventHandlerEX(int errorCode, object result, object userState);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBAddStageRandomMoreSongCompletedEventHandler(object sender, CBAddStageRandomMoreSongCompletedEventArgs e);
public delegate void CBAddStageRandomMoreSongCompletedEventHandlerEX(int errorCode, object result, object userState);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBAuditFriendCompletedEventHandler(object sender, CBAuditFriendCompletedEventArgs e);
public delegate void CBAuditFriendCompletedEventHandlerEX(int errorCode, object result, object userState);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBAwardSendDataCompletedEventHandler(object sender, CBAwardSendDataCompletedEventArgs e);
public delegate void CBAwardSendDataCompletedEventHandlerEX(int errorCode, object result, object userState);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBCreatePlayerCompletedEventHandler(object sender, CBCreatePlayerCompletedEventArgs e);
public delegate void CBCreatePlayerCompletedEventHandlerEX(int errorCode, object result, object userState);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBDeleteGameFriendPairCompletedEventHandler(object sender, CBDeleteGameFriendPairCompletedEventArgs e);
public delegate void CBDeleteGameFriendPairCompletedEventHandlerEX(int errorCode, object result, object userState);
