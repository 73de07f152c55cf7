namespace ALRELIA.GP.Common {
    /// <summary>
    /// Outcome of a match. The inconclusive values mirror the two match modes.
    /// </summary>
    public enum MatchingType {
        MatchOne2One = 0, // 1:1 Auth
        MatchOne2Many = 1, // 1:N Ident
        InconclusiveOne2One = 2,
        InconclusiveOne2Many = 3
    }
}
