/*
 * Holds one crossover point: its frequency, filter family and cut mode.
 */
namespace StructPEQ
{
    public struct TYPE_XOVER
    {
        public double f;
        public TYPE_XOVER_MOD filterType;
        public XOVER_MOD_CTRL cutMode;

        /// <summary>
        /// Only f comes from the caller; the other two fields get fixed defaults.
        /// </summary>
        public TYPE_XOVER(double f0)
        {
            this.f = f0;
            this.filterType = TYPE_XOVER_MOD.LINKWITZRILEY12;
            this.cutMode = XOVER_MOD_CTRL.OFF;
        }
    }
}
