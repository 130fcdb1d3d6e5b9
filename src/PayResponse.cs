/// <summary>
/// Keys of the data of a payment answer.
/// </summary>
public class PayResponse {

	public static string PRO_ID = "product_id";
	public static string PRO_NAME = "product_name";
}
