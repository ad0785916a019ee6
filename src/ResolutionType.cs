/// <summary>
/// Screen layout choice: Portrait is 0 and LandScape is 1.
/// </summary>
public enum ResolutionType
{
    Portrait = 0,
    LandScape = 1
};
