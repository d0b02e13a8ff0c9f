/// <summary>
/// Lists six banner positions; the smart-banner variants exist only for upper and lower center.
/// </summary>
public enum TypePosBanner
{
    UpperLeft,
    UpperCenter,
    UpperRight,
    LowerLeft,
    LowerCenter,
    LowerRight,
    SmartBanner_UpperCenter,
    SmartBanner_LowerCenter
}
