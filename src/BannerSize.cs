/*
 * Five banner size choices numbered 0 to 4, starting with Banner.
 */
using UnityEngine;

public enum BannerSize
{
    Banner = 0,
    SmartBanner = 1,
    MediumRectangle = 2,
    IABBanner = 3,
    Leaderboard = 4
}
