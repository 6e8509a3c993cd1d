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
        // The names Form1.getXoverMode gives the cut combos' entries (index 0..6). They name no
        // slope, and a cut point is one biquad, so each joins the family's 12 dB/oct member;
        // LINK_RILEY and LR are both Linkwitz-Riley, THOMSON is Bessel's other name.
        E_XOVER_MOD_BUTTERWORTH = BUTTERWORTH12,
        E_XOVER_MOD_BESSEL = BESSEL12,
        E_XOVER_MOD_LR = LINKWITZRILEY12,
        E_XOVER_MOD_CHEBYSHEV = 11,
        E_XOVER_MOD_LINK_RILEY = LINKWITZRILEY12,
        E_XOVER_MOD_GAUSSIAN = 12,
        E_XOVER_MOD_THOMSON = BESSEL12,
    }
}
