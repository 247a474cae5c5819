using DevExpress.Xpf.Core;

namespace DXKioskApp
{
    public enum ModuleMsgType
    {
        Main,
        MainModel,
        Result

    }

    /// <summary>
    /// Each value equals the grade number used as an id in Listings.
    /// </summary>
    public enum MaterialType
    {
        None = 0,
        Kevler29 = 29,
        Kevler49 = 49,
        Kevler129 = 129
    }

}
