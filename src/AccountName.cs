/// <summary>
/// Four account variants, each pairing a name with Android or iOS, numbered 0 to 3.
/// </summary>
public enum AccountName
{
    TiKTokAndroid=0,
    RPSAndroid=1,
    TikTokIOS=2,
    RPSIOS=3,

}
