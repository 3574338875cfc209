/// <summary>
/// Error codes of the game service calls; the proxies pass 0 to their EX callbacks on success.
/// </summary>
public class WebServiceErrDefine
{
	public const int Err_Success = 0;
}
