namespace StructPEQ
{
    /// <summary>
    /// Numbers are explicit, so BUTTERWORTH6 takes 10 instead of sitting next to the other
    /// Butterworth entries.
    /// </summary>
    public enum TYPE_XOVER_MOD : byte
    {
        LINKWITZRILEY12 = 0,
        LINKWITZRILEY24 = 1,
        LINKWITZRILEY36 = 2,
        LINKWITZRILEY48 = 3,
        BUTTERWORTH12 = 4,
        BUTTERWORTH18 = 5,
        BUTTERWORTH24 = 6,
        BESSEL12 = 7,
        BESSEL18 = 8,
        BESSEL24 = 9,
        BUTTERWORTH6=10, 
    }
}
