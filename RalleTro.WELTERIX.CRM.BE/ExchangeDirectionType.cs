/*
 * Bit values for exchange directions, so one value can mark several.
 */
namespace RalleTro.WELTERIX.CRM.BE
{
    public enum ExchangeDirectionType
    { 
        /// <summary>Неопределенный</summary>
        undefined = 0,
        abonentIfns141 = 1,
        abonentUpfr = 2,
        abonentTogs = 4,
        abonentIfns534 = 8,
        abonentFss = 16,
        abonentIfnsTX = 32,
        abonentIfnsGPR = 64,
        /// <summary>
        /// First five directions: 1 + 2 + 4 + 8 + 16 = 31.
        /// </summary>
        AllAsInHTiModel = abonentIfns141 | abonentUpfr | abonentTogs | abonentIfns534 | abonentFss,
        /// <summary>
        /// All seven directions: 31 + 32 + 64 = 127.
        /// </summary>
        AllinJalmevoModel = abonentIfns141 | abonentUpfr | abonentTogs | abonentIfns534 | abonentFss | abonentIfnsTX | abonentIfnsGPR,
    }
}
