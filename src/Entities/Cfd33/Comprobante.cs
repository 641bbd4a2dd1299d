/*
 * Links a Comprobante to a CartaPorte through a Complemento holder, reached as CartaPorte20.
 */
using CFDLib.Entities.CartaPorte20;

namespace CFDLib.Entities.Cfd33
{
    public class Comprobante
    {
        public Complemento Complemento { get; set; }
    }

    public class Complemento
    {
        public CartaPorte CartaPorte20 { get; set; }
    }
}
