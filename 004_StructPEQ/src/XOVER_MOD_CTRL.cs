/*
 * Selects a crossover point's cut: none, low-pass or high-pass, stored as byte codes.
 */
namespace StructPEQ
{
    public enum XOVER_MOD_CTRL : byte
    {
        OFF = 16,
        LPF = 20,
        HPF = 24
    }
}
