/// <summary>
/// Shop indexes whose selling time DataSave.GetShopTime reports.
/// </summary>
public static class ShopTimeCount
{
	public const int StarterPackage = 0;
}
