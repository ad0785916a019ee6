/// <summary>
/// Seven banner placements, with Bottom as 0 and Center as 6.
/// </summary>
public enum BannerPosition
{
    Bottom=0,
    Top=1,
    TopLeft=2,
    TopRight=3,
    BottomLeft=4,
    BottomRight=5,
    Center=6
}
