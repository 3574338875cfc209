using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBGetSectionDataCompletedEventHandler(object sender, CBGetSectionDataCompletedEventArgs e);
public delegate void CBGetSectionDataCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBPreparePlaySectionAgainCompletedEventHandler(object sender, CBPreparePlaySectionAgainCompletedEventArgs e);
public delegate void CBPreparePlaySectionAgainCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBPreparePlaySectionCompletedEventHandler(object sender, CBPreparePlaySectionCompletedEventArgs e);
public delegate void CBPreparePlaySectionCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBSetFinalGameDataCompletedEventHandler(object sender, CBSetFinalGameDataCompletedEventArgs e);
public delegate void CBSetFinalGameDataCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBWantNewSongsCompletedEventHandler(object sender, CBWantNewSongsCompletedEventArgs e);
public delegate void CBWantNewSongsCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBGetAndUpdatePlayerPowerCompletedEventHandler(object sender, CBGetAndUpdatePlayerPowerCompletedEventArgs e);
public delegate void CBGetAndUpdatePlayerPowerCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBGetPlayerFBCompletedEventHandler(object sender, CBGetPlayerFBCompletedEventArgs e);
public delegate void CBGetPlayerFBCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBGetRandomFriendListCompletedEventHandler(object sender, CBGetRandomFriendListCompletedEventArgs e);
public delegate void CBGetRandomFriendListCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBGiveFriendPowerCompletedEventHandler(object sender, CBGiveFriendPowerCompletedEventArgs e);
public delegate void CBGiveFriendPowerCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBReceiveFriendPowerCompletedEventHandler(object sender, CBReceiveFriendPowerCompletedEventArgs e);
public delegate void CBReceiveFriendPowerCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBGetPlayerInfoCompletedEventHandler(object sender, CBGetPlayerInfoCompletedEventArgs e);
public delegate void CBGetPlayerInfoCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBGetSendDataListCompletedEventHandler(object sender, CBGetSendDataListCompletedEventArgs e);
public delegate void CBGetSendDataListCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBGetAppleVersionCompletedEventHandler(object sender, CBGetAppleVersionCompletedEventArgs e);
public delegate void CBGetAppleVersionCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBGetStageFriendBillBoardListCompletedEventHandler(object sender, CBGetStageFriendBillBoardListCompletedEventArgs e);
public delegate void CBGetStageFriendBillBoardListCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBGetCanGivePowerFriendListCompletedEventHandler(object sender, CBGetCanGivePowerFriendListCompletedEventArgs e);
public delegate void CBGetCanGivePowerFriendListCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBGetPendingFriendListCompletedEventHandler(object sender, CBGetPendingFriendListCompletedEventArgs e);
public delegate void CBGetPendingFriendListCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBGetReceivePowerFriendListCompletedEventHandler(object sender, CBGetReceivePowerFriendListCompletedEventArgs e);
public delegate void CBGetReceivePowerFriendListCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBGetNonAPFriendListCompletedEventHandler(object sender, CBGetNonAPFriendListCompletedEventArgs e);
public delegate void CBGetNonAPFriendListCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBSetCloseUnknownFriendFlagCompletedEventHandler(object sender, CBSetCloseUnknownFriendFlagCompletedEventArgs e);
public delegate void CBSetCloseUnknownFriendFlagCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBInviteFBFriendGetPowerCompletedEventHandler(object sender, CBInviteFBFriendGetPowerCompletedEventArgs e);
public delegate void CBInviteFBFriendGetPowerCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBUpdatePlayerMoneyCompletedEventHandler(object sender, CBUpdatePlayerMoneyCompletedEventArgs e);
public delegate void CBUpdatePlayerMoneyCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBToGetNewOTPCompletedEventHandler(object sender, CBToGetNewOTPCompletedEventArgs e);
public delegate void CBToGetNewOTPCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBUseMoneyRestoreAllPowerCompletedEventHandler(object sender, CBUseMoneyRestoreAllPowerCompletedEventArgs e);
public delegate void CBUseMoneyRestoreAllPowerCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void TestCompletedEventHandler(object sender, TestCompletedEventArgs e);
public delegate void TestCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void TestBBGetMuseicSDKRetrieveInventoryCompletedEventHandler(object sender, TestBBGetMuseicSDKRetrieveInventoryCompletedEventArgs e);
public delegate void TestBBGetMuseicSDKRetrieveInventoryCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void TestBBGetInviteFBFriendCountCompletedEventHandler(object sender, TestBBGetInviteFBFriendCountCompletedEventArgs e);
public delegate void TestBBGetInviteFBFriendCountCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void TestFriendCompletedEventHandler(object sender, TestFriendCompletedEventArgs e);
public delegate void TestFriendCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBSelectStageRandom3SongsCompletedEventHandler(object sender, CBSelectStageRandom3SongsCompletedEventArgs e);
public delegate void CBSelectStageRandom3SongsCompletedEventHandlerEX(int errorCode, object result, object userState);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void CBToGetNewLCCompletedEventHandler(object sender, CBToGetNewLCCompletedEventArgs e);
public delegate void CBToGetNewLCCompletedEventHandlerEX(int errorCode, object result, object userState);
