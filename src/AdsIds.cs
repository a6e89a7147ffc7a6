/// <summary>
/// This app's own ids; a cross-promotion slot whose game URL equals appId advertises this app.
/// </summary>
public static class AdsIds
{
    // This app's store link, the one IncentiveRate.Clicked opens.
    public static string appId = "https://itunes.apple.com/app/idYOUR_APP_ID";
}
