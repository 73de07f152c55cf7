namespace ALRELIA.GP.GPMATCH.GPMATCH
{
    /// <summary>
    /// The area around one spot that a matching spot of another image may fall in: a 64 x 64
    /// cell window centred on the spot, one 64-bit row per word (bit x = column x). Stored as
    /// 512 bytes, lowest byte first (Helper.GetBytes).
    /// </summary>
    public class Shadow
    {
        public const int Size = 64;

        public ulong[] bits = new ulong[Size];
    }
}
