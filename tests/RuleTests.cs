/*
 * Tests how failed service calls become error codes and how the message box reacts to the shared
 * ErrorFlagSingleton flags. Fault wraps the given XML in a SoapException detail and Handle runs an
 * error through PlayerService.HandleResult, returning its out code. The message box test drives
 * the box only by setting flags and waiting a frame.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Web.Services.Protocols;
using System.Xml;
using UnityEngine;
using Xunit;

// The rules the jobs rest on: how a failed call becomes an error code, and how the message box
// shows each range of codes.
public class RuleTests
{
	static ErrorFlagSingleton Flags { get { return Singleton<ErrorFlagSingleton>.instance(); } }

	static SoapException Fault(string detailXml)
	{
		XmlDocument doc = new XmlDocument();
		// The wrapper is the detail root, so the given XML becomes its children; with no Error
		// element the code is -1001.
		doc.LoadXml("<detail>" + detailXml + "</detail>");
		return new SoapException("fault", SoapException.ServerFaultCode, "", doc.DocumentElement);
	}

	static int Handle(Exception error)
	{
		int code;
		// The name passed here is the one later found in Flags.methodName.
		new nsPlayerService.PlayerService().HandleResult(new AsyncCompletedEventArgs(error, false, null), "CBGetPlayerInfoAsyncEX", out code);
		return code;
	}

	[Fact]
	public void FailedGameCallsBecomeErrorCodesAndFlags()
	{
		Flags.errorFlag = 0;
		Assert.Equal(0, Handle(null));
		Assert.Equal(0, Flags.errorFlag);

		Assert.Equal(55, Handle(Fault("<Error><ErrorNumber>55</ErrorNumber><ErrorMessage>Full</ErrorMessage><ErrorSource>S</ErrorSource></Error>")));
		Assert.Equal(55, Flags.errorFlag);
		Assert.Equal(55, Flags.errorClickFlag);
		Assert.Equal("Full", Flags.errorMessage);
		Assert.Equal("CBGetPlayerInfoAsyncEX", Flags.methodName);

		Assert.Equal(-1001, Handle(Fault("<Other/>")));
		Assert.Equal(-1, Handle(new WebException("down")));
		Assert.Equal(-1002, Handle(new InvalidOperationException()));
		// The flags are singletons, so a leftover code would open a box in a later test.
		Flags.errorFlag = 0;
		Flags.errorClickFlag = 0;
	}

	[Fact]
	public void FailedLoginReportsItsCodeToTheCaller()
	{
		int code;
		new System.Web.Services.Protocols.LoginService().HandleResult(new AsyncCompletedEventArgs(new WebException("down"), false, null), out code);
		Assert.Equal(1, code);
	}

	[Fact]
	public void MessageBoxShowsEachRangeOfCodes()
	{
		Game.Boot("player");
		Game.UntilTitleReady();
		GameObject box = GameObject.Find("MessageBox");
		Assert.Null(box);

		Flags.errorMessage = "\n網路通訊中，請稍候...";
		// 10000 shows the box with no OK button; 20000 closes it.
		Flags.errorFlag = 10000;
		Game.Run("wait 0.1");
		Assert.Contains("網路通訊中", Game.Label("Label_ErrorMsg"));
		Assert.Null(GameObject.Find("Button_OK"));

		Flags.errorFlag = 20000;
		Game.Run("wait 0.1");
		Assert.Null(GameObject.Find("MessageBox"));

		Flags.errorMessage = "done";
		// A small code shows an OK box, moves into errorClickFlag and clears errorFlag.
		Flags.errorFlag = 2;
		Game.Run("wait 0.1");
		Assert.Equal("確定", Game.Label("Label_OK"));
		Assert.NotNull(GameObject.Find("Checkbox_X"));
		Assert.Equal(2, Flags.errorClickFlag);
		Assert.Equal(0, Flags.errorFlag);
		Game.Run("click Button_OK");
		Assert.Null(GameObject.Find("MessageBox"));

		Flags.errorMessage = "bye";
		Flags.errorFlag = -1001;
		Game.Run("wait 0.1");
		Assert.Equal("離開遊戲", Game.Label("Label_OK"));
		Game.Run("click Button_OK");
		// A negative code's OK requests a quit; the host flag is reset for later tests.
		Assert.True(Host.QuitRequested);
		Host.QuitRequested = false;
		Flags.errorClickFlag = 0;
	}
}
