namespace TorvoTor.Licensing.DataTypes
{
    public enum LicenseVersion
    {
        Unknown,
        Version1,
        Version2,
        Version3,
        Version4,
        TrialExtension,
        Timed,
        // The add-in names the timed (subscription, expiring) version, number 6, in these ways.
        TimedProduct = Timed,
        NonPerpetual = Timed,
        V6 = Timed,
        Version6 = Timed
    }

    /// <summary>
    /// Timed is pinned to 7, so values 3 to 6 have no name; stored numbers must keep these values.
    /// </summary>
    public enum LicenseType
    {
        Pro,
        Standard,
        Extension,
        Timed = 7,
        // The add-in's names: a trial extension key, and a key whose type could not be read.
        TrialExtension = Extension,
        Unknown = -1,
    }

    /// <summary>
    /// Bit flags, one per product, so values may be combined with bitwise OR. None (0) means no
    /// product locked.
    /// </summary>
    [System.Flags]
    public enum ProductLocks
    {
        None = 0,
        PowerPoint = 1,
        FormatIt = 2,
        Autofix = 4,
        Product4 = 8,
        Product5 = 16,
        Product6 = 32,
        Product7 = 64,
        Product8 = 128,
        // Word needs no product bit (Word is always activated); PowerPoint is its own bit.
        PerfectIt = None,
        PerfectItForPowerPoint = PowerPoint,
    }

    /// <summary>
    /// Bit flags, one per style guide, combinable with bitwise OR; None (0) locks nothing.
    /// </summary>
    [System.Flags]
    public enum StyleLocks
    {
        None = 0,
        CMOS = 1,
        Microsoft = 2,
        Style3 = 4,
        Style4 = 8,
        Style5 = 16,
        Style6 = 32,
        Style7 = 64,
        Style8 = 128,
        ChicagoManualOfStyle = CMOS,
        MicrosoftOfficeWord = Microsoft,
        // No style bit: PerfectIt's own styles and an unset lock lock nothing. The branding
        // locks take the next free bits.
        PerfectIt = None,
        NotSet = None,
        PoweredByImage = Style3,
        StyleProperties = Style4,
        Partnership = Style5,
    }
}
