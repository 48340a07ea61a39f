/*
 * Provides a seeded 48-bit linear congruential random generator and a static cache of platform,
 * screen and device facts. GameRandom keeps its whole state in one seed field, so two instances
 * built from the same seed return the same sequence of NextInt results. GameSysInfo must have Init
 * called before its properties are read. Until then they hold default zeros and null, and Init
 * fills them once in a fixed order.
 */
using UnityEngine;


public class GameRandom
{
    private ulong seed;

    public GameRandom(ulong seed)
    {
        // Mixes the given seed with the same multiplier that Next uses, then keeps only the low 48
        // bits, which is the width Next works in.
        this.seed = (seed ^ 0x5DEECE66DL) & ((1L << 48) - 1);
    }

    public int NextInt(int n)
    {
        if (n <= 0)
        {
            throw new System.ArgumentException("n must be positive");
        }

        // A power of two has exactly one set bit, so n & -n equals n. The 31 random bits are then
        // scaled by n: for n = 8 and Next(31) = 2^30, 8·2^30 >> 31 gives 4.
        if ((n & -n) == n)  // i.e., n is a power of 2
            return (int)((n * (long)Next(31)) >> 31);

        long bits, val;
        do
        {
            bits = Next(31);
            // For other n, the 31 random bits are reduced modulo n. For example, n = 10 and bits =
            // 1234567 give 7.
            val = bits % (uint)n;
        } while (bits - val + (n - 1) < 0L);
        return (int)val;
    }


    /// <summary>
    /// Advances the state by one multiply-add step modulo 2^48 and returns its highest bits. For
    /// bits = 31, the shift is 48 - 31 = 17.
    /// </summary>
    protected uint Next(int bits)
    {
        seed = (seed * 0x5DEECE66DL + 0xBL) & ((1L << 48) - 1);
        return (uint)(seed >> (48 - bits));
    }
}

public class GameSysInfo
{
    static private RuntimePlatform mPlatform;
    static private int mScreenWidth;
    static private int mScreenHeight;

    static private int mScreenWorldWidth;
    static private int mScreenWorldHeight;

    static private int mScreenOffset;

    static private Vector3 mScreenLTPos;
    static private Vector3 mScreenLBPos;
    static private Vector3 mScreenRTPos;
    static private Vector3 mScreenRBPos;
    static private Vector3 mScreenLeftPos;
    static private Vector3 mScreenRightPos;

    static private string m_deviceUniqueIdentifier;

    static private bool isInit = false;
    static public void Init()
    {
        // A repeat call returns at once, so the screen size captured by the first call stays even
        // if the resolution later changes.
        if (isInit) return;

        isInit = true;

        PlatformInit();
        // ScreenInit must run before ScreenPosInit, which divides by the stored height. A height
        // of 0 would make that division throw DivideByZeroException.
        ScreenInit();
        ScreenPosInit();
        DeviceUniqueInit();
    }

    #region 系统
    static public RuntimePlatform Platform
    {
        get { return mPlatform; }
    }

    static private void PlatformInit()
    {
        mPlatform = Application.platform;
    }
    #endregion

    #region 屏幕
    static public int ScreenWidth
    {
        get { return mScreenWidth; }
    }

    static public int ScreenHeight
    {
        get { return mScreenHeight; }
    }

    static private void ScreenInit()
    {
        mScreenWidth = Screen.width;
        mScreenHeight = Screen.height;
    }

    static public int ScreenWorldWidth
    {
        get { return mScreenWorldWidth; }
    }

    static public int ScreenWorldHeight
    {
        get { return mScreenWorldHeight; }
    }

    static public int ScreenOffset
    {
        get { return mScreenOffset; }
    }

    static public Vector3 ScreenLTPos { get { return mScreenLTPos; } }
    static public Vector3 ScreenLBPos { get { return mScreenLBPos; } }
    static public Vector3 ScreenRTPos { get { return mScreenRTPos; } }
    static public Vector3 ScreenRBPos { get { return mScreenRBPos; } }
    static public Vector3 ScreenLeftPos { get { return mScreenLeftPos; } }
    static public Vector3 ScreenRightPos { get { return mScreenRightPos; } }

    static private void ScreenPosInit()
    {
        mScreenWorldHeight = 768;
        // World height is fixed at 768, and width follows the screen's aspect ratio using integer
        // division. For 1920x1080: 1920*768/1080 = 1365, the offset is 1365-1024 = 341, the half
        // width is 682, and ScreenLTPos becomes (-682, 384, 0).
        mScreenWorldWidth = mScreenWidth * mScreenWorldHeight / mScreenHeight;
        mScreenOffset = mScreenWorldWidth - 1024;

        int halfHorizontal = (int)(mScreenWorldWidth * 0.5f);

        mScreenLTPos = new Vector3(-halfHorizontal, mScreenWorldHeight * 0.5f, 0);
        mScreenLBPos = new Vector3(-halfHorizontal, -mScreenWorldHeight * 0.5f, 0);
        mScreenRTPos = new Vector3(halfHorizontal, mScreenWorldHeight * 0.5f, 0);
        mScreenRBPos = new Vector3(halfHorizontal, -mScreenWorldHeight * 0.5f, 0);
        mScreenLeftPos = new Vector3(-halfHorizontal, 0, 0);
        mScreenRightPos = new Vector3(halfHorizontal, 0, 0);
    }
    #endregion

    #region 唯一标识
    static public string DeviceUnique
    {
        get { return m_deviceUniqueIdentifier; }
    }

    static private void DeviceUniqueInit()
    {
        m_deviceUniqueIdentifier = SystemInfo.deviceUniqueIdentifier;
    }
    #endregion
}
