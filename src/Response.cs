/// <summary>
/// Keys of the payment SDK's callback, beside SDKUnityProtocolKeys.
/// </summary>
public class Response {

	public static string TYPE = "LISTENER_TYPE";
	public static string DATA = "data";
	public static long LISTENER_TYPE_INIT = 1;
	public static long LISTENER_TYPE_PAY = 2;
}
