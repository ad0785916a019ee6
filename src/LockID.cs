/// <summary>
/// Lock identifiers: None is 0, and the rest follow as 1 to 8.
/// </summary>
public enum LockID
{
    None = 0,
    Momcare,
    Sleeping,
    Checkup,
    BuyMedicine,
    surgery,
    baby_cleaning,
    BabyCare,
    lastScene

}
