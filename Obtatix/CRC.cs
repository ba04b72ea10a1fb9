namespace Obtatix
{
    /// <summary>
    /// The device module's name for the CRC-16 and MD5 helper of the start part.
    /// </summary>
    public class CRC : BelroRix.CRC
    {
        public CRC(InitialCrcValue initialValue) : base(initialValue)
        {
        }
    }
}
