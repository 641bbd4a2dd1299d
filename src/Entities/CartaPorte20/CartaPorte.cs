/*
 * Models a chain from CartaPorte to Mercancias to four empty transport classes, so the only
 * information is which transport properties are set.
 */
namespace CFDLib.Entities.CartaPorte20
{
    public class CartaPorte
    {
        public Mercancias Mercancias { get; set; }
    }

    public class Mercancias
    {
        /// <summary>
        /// Each of these four may be null; the tests expect a count of 2 with Autotransporte and
        /// TransporteFerroviario set, and 1 once Autotransporte is cleared.
        /// </summary>
        public Autotransporte Autotransporte { get; set; }
        public TransporteMaritimo TransporteMaritimo { get; set; }
        public TransporteAereo TransporteAereo { get; set; }
        public TransporteFerroviario TransporteFerroviario { get; set; }
    }

    public class Autotransporte
    {
    }

    public class TransporteMaritimo
    {
    }

    public class TransporteAereo
    {
    }

    public class TransporteFerroviario
    {
    }
}
