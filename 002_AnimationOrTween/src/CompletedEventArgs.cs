// The event arguments of the two SOAP proxies' asynchronous calls, in wsdl's usual shape:
// Result is the value the synchronous method returns.

public partial class refreshAppGameServicesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	/// <summary>
	/// Holds the reply's values in order; Result reads only index 0, so an empty array would make
	/// the getter throw IndexOutOfRangeException.
	/// </summary>
	private object[] results;

	/// <summary>
	/// Error, Cancelled and UserState live in the AsyncCompletedEventArgs base, so a completion
	/// handler can check them without touching Result.
	/// </summary>
	internal refreshAppGameServicesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		// Keeps the caller's array itself, not a copy, so later changes to that array show through
		// Result.
		this.results = results;
	}

	public string Result {
		get {
			// Throws before results is read. A failed call's Error comes back wrapped in a
			// TargetInvocationException, and a cancelled call raises InvalidOperationException, so
			// check Error and Cancelled first.
			this.RaiseExceptionIfNecessary();
			// A reference cast: a null first value stays null, and any non-string value throws
			// InvalidCastException.
			return ((string)(this.results[0]));
		}
	}
}

public partial class LoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	/// <summary>
	/// Same layout as the class above: the reply values, of which only the first is exposed.
	/// </summary>
	private object[] results;

	internal LoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		// The array is stored as passed; nothing here checks its length or element types.
		this.results = results;
	}

	public string Result {
		get {
			// Reading Result after a failed or cancelled login throws instead of returning a
			// value.
			this.RaiseExceptionIfNecessary();
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBToGetNewOTPCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	/// <summary>
	/// Only results[0] is ever read; any further elements are carried but unused.
	/// </summary>
	private object[] results;

	internal CBToGetNewOTPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			// A null reply comes back as null here, so callers must handle a missing string
			// themselves.
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBToGetNewLCCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	/// <summary>
	/// Unlike Error or Cancelled, Result is the one member here that can throw.
	/// </summary>
	private object[] results;

	internal CBToGetNewLCCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			// The value is cast on each read and never cached, so every read repeats the exception
			// check.
			return ((string)(this.results[0]));
		}
	}
}

public partial class BBToGetFriendCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	/// <summary>
	/// Built with internal access, so only code in this assembly creates these arguments.
	/// </summary>
	internal BBToGetFriendCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			// The string is returned as stored, and any parsing of it is left to the caller.
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBGetPlayerFBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBGetPlayerFBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	/// <summary>
	/// The one property here typed long; the others return string or int.
	/// </summary>
	public long Result {
		get {
			this.RaiseExceptionIfNecessary();
			// Unboxing needs the exact boxed type: a boxed long 7 unboxes fine, but a boxed int 7
			// throws InvalidCastException, and a null first value throws NullReferenceException.
			return ((long)(this.results[0]));
		}
	}
}

public partial class CBGetAppleVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBGetAppleVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		// The reference is kept, so the reply is read lazily when Result is first asked for.
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			// After a failed call the getter throws at the line above and never reaches this cast.
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBSelectStageRandom3SongsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBSelectStageRandom3SongsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		// Same shape as the other string replies: one value at index 0.
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBUseMoneyRestoreAllPowerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBUseMoneyRestoreAllPowerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		// Error and Cancelled are set once here through the base constructor and not changed
		// afterwards.
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBAddStageRandomMoreSongCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBAddStageRandomMoreSongCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		// Nothing is validated at construction; a wrong element type only shows when Result is
		// read.
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBWantNewSongsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBWantNewSongsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		// The reply array is stored unchanged.
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBUpdatePlayerMoneyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBUpdatePlayerMoneyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	/// <summary>
	/// Whether Error is set or the call was cancelled, reading this property throws rather than
	/// returning stale or empty data.
	/// </summary>
	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBGetPlayerInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBGetPlayerInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			// Reference cast: null passes through unchanged.
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBGetSectionDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	/// <summary>
	/// The base constructor receives exception, cancelled and userState in that order, matching the
	/// parameters.
	/// </summary>
	internal CBGetSectionDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBSetFinalGameDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBSetFinalGameDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	/// <summary>
	/// Typed int, so the first value must be a boxed int exactly.
	/// </summary>
	public int Result {
		get {
			this.RaiseExceptionIfNecessary();
			// Unboxing a null first value throws NullReferenceException, and a boxed long or short
			// throws InvalidCastException; no widening or narrowing happens here.
			return ((int)(this.results[0]));
		}
	}
}

public partial class CBCreatePlayerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBCreatePlayerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	/// <summary>
	/// Another int reply, read the same way as the one above.
	/// </summary>
	public int Result {
		get {
			this.RaiseExceptionIfNecessary();
			return ((int)(this.results[0]));
		}
	}
}

public partial class CBSetCloseUnknownFriendFlagCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBSetCloseUnknownFriendFlagCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	/// <summary>
	/// Int reply: the getter throws rather than returning 0 when the call failed.
	/// </summary>
	public int Result {
		get {
			this.RaiseExceptionIfNecessary();
			return ((int)(this.results[0]));
		}
	}
}

public partial class CBGetAndUpdatePlayerPowerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBGetAndUpdatePlayerPowerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			// A string reply, so a null value passes through unchanged.
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBInviteFBFriendGetPowerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBInviteFBFriendGetPowerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBAddPendingFriendCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBAddPendingFriendCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	/// <summary>
	/// As with the other int replies, exactly a boxed int is accepted.
	/// </summary>
	public int Result {
		get {
			this.RaiseExceptionIfNecessary();
			return ((int)(this.results[0]));
		}
	}
}

public partial class CBReceiveFriendPowerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBReceiveFriendPowerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public int Result {
		get {
			this.RaiseExceptionIfNecessary();
			// An unboxing cast: only a boxed int succeeds.
			return ((int)(this.results[0]));
		}
	}
}

public partial class CBGiveFriendPowerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBGiveFriendPowerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public int Result {
		get {
			this.RaiseExceptionIfNecessary();
			// Same unboxing rule as the other int replies; a failed call throws at the line above
			// first.
			return ((int)(this.results[0]));
		}
	}
}

public partial class CBAuditFriendCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBAuditFriendCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			// Reference cast; a non-string first value throws InvalidCastException.
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBDeleteGameFriendPairCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBDeleteGameFriendPairCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public int Result {
		get {
			this.RaiseExceptionIfNecessary();
			// A boxed int is required; any other boxed number type fails here.
			return ((int)(this.results[0]));
		}
	}
}

public partial class CBGetStageFriendBillBoardListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBGetStageFriendBillBoardListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			// Rows of a list reply arrive inside this one string, and splitting them up is left to
			// the caller.
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBGetSendDataListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBGetSendDataListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBAwardSendDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBAwardSendDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBGetRandomFriendListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBGetRandomFriendListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		// Stored as passed; the getter below reads only the first element.
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBGetNonAPFriendListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBGetNonAPFriendListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBGetPendingFriendListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBGetPendingFriendListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			// The same single-string reply shape as the other list calls above.
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBGetCanGivePowerFriendListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBGetCanGivePowerFriendListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBGetReceivePowerFriendListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBGetReceivePowerFriendListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBPreparePlaySectionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBPreparePlaySectionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			// The reply string is returned as is; an absent value gives null.
			return ((string)(this.results[0]));
		}
	}
}

public partial class CBPreparePlaySectionAgainCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal CBPreparePlaySectionAgainCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			// Same reading rule as the call above: one string at index 0.
			return ((string)(this.results[0]));
		}
	}
}

public partial class TestFriendCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal TestFriendCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			// Throws first, then casts; the order keeps a failed call from reading results.
			return ((string)(this.results[0]));
		}
	}
}

public partial class TestBBGetMuseicSDKRetrieveInventoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal TestBBGetMuseicSDKRetrieveInventoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			return ((string)(this.results[0]));
		}
	}
}

public partial class TestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal TestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	public string Result {
		get {
			this.RaiseExceptionIfNecessary();
			// A reference cast that gives back null for a null value.
			return ((string)(this.results[0]));
		}
	}
}

public partial class TestBBGetInviteFBFriendCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	internal TestBBGetInviteFBFriendCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	/// <summary>
	/// The last int reply in this set, under the same exact-type unboxing rule as the others.
	/// </summary>
	public int Result {
		get {
			this.RaiseExceptionIfNecessary();
			// A boxed int 3 unboxes to 3, but a boxed long 3 throws InvalidCastException, because
			// unboxing does not convert between number types.
			return ((int)(this.results[0]));
		}
	}
}
