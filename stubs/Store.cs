// Stand-in for the in-app purchase service, which is not rebuilt here: nothing is bought, so it
// answers unpaid. Only a test's own call sets isThisPurchased.
public static class Store
{
	public static bool isThisPurchased;
}
