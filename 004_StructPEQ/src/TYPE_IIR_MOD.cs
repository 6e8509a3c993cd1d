namespace StructPEQ
{
    /// <summary>
    /// Stored as a byte, so each value fits in one byte. Values are fixed numbers rather than
    /// positions, and new shapes append after 16.
    /// </summary>
    public enum TYPE_IIR_MOD : byte
    {
        PEAKING = 0,
        LOW_SHELF = 1,
        HIGH_SHELF = 2,
        LOWPASS = 3,
        HIGHPASS = 4,
        ALLPASS = 5,
        BT_LPF = 6,
        BT_HPF = 7,
        BS_LPF = 8,
        BS_HPF = 9,
        CBSV_LPF = 10,
        CBSV_HPF = 11,
        HIGHERORDER_LPF = 12,
        HIGHERORDER_HPF = 13,
        ALLPASS1 = 14,
        BT_LPF1 = 15,
        BT_HPF1 = 16,
        // The names myEQ uses for peak, low pass and high pass.
        PK = PEAKING,
        LPF = LOWPASS,
        HPF = HIGHPASS,
        E_IIR_MOD_PEAK = PEAKING,   // the name Form1's reset buttons use
    }
}
