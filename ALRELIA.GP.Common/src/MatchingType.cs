namespace ALRELIA.GP.Common {
    /// <summary>
    /// Outcome of a match. The inconclusive values mirror the two match modes.
    /// </summary>
    public enum MatchingType {
        MatchOne2One = 0, // 1:1 Auth
        MatchOne2Many = 1, // 1:N Ident
        InconclusiveOne2One = 2,
        InconclusiveOne2Many = 3,
        // Names the callers use for the same four values.
        one_to_one_match = MatchOne2One,
        one_to_many_match = MatchOne2Many,
        one_to_one_inconclusive = InconclusiveOne2One,
        one_to_many_inconclusive = InconclusiveOne2Many,
        OldShape = MatchOne2One,
        Veificaton = MatchOne2One,
        GSI2 = InconclusiveOne2One
    }
}
