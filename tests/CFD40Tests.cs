/*
 * Calls private instance methods of CFD40 through reflection and checks three behaviours. With the
 * first flag true, the methods build the original-string text; with it false, they write XML to
 * the given writer. A third method counts the set transport properties in a Comprobante. Each test
 * starts from a new CFD40.
 */
using System.IO;
using System.Reflection;
using System.Xml;
using CFDLib.Entities.CartaPorte20;
using CFDLib.Entities.Cfd33;
using Xunit;

namespace CFDLib.Tests
{
    public class CFD40Tests
    {
        /// <summary>
        /// Finds a non-public instance method by name and invokes it on cfd; an unknown name makes
        /// GetMethod return null, so the call throws NullReferenceException.
        /// </summary>
        private static object Llamar(CFD40 cfd, string nombre, params object[] args)
        {
            return typeof(CFD40).GetMethod(nombre, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cfd, args);
        }

        [Fact]
        public void CadenaOriginal()
        {
            var cfd = new CFD40();
            Llamar(cfd, "CfdiWriteStartElement", true, null, "cfdi:Comprobante");
            Llamar(cfd, "CfdiWriteAttribute", true, null, "Version", " 4.0 ");
            // The expected string shows " 4.0 " trimmed to 4.0 and the whitespace-only Serie kept
            // as an empty field.
            Llamar(cfd, "CfdiWriteAttribute", true, null, "Serie", "  ");
            Llamar(cfd, "CfdiWriteEndElement", false, null);
            Assert.Equal("||4.0|||", cfd.CadenaOriginal);
        }

        [Fact]
        public void Xml()
        {
            var cfd = new CFD40();
            var texto = new StringWriter();
            var writer = new XmlTextWriter(texto);
            Llamar(cfd, "CfdiWriteStartElement", false, writer, "cfdi:Emisor");
            // The name and value are both padded, and the expected XML shows both trimmed.
            Llamar(cfd, "CfdiWriteAttribute", false, writer, " Rfc ", " AAA010101AAA ");
            Llamar(cfd, "CfdiWriteEndElement", false, writer);
            // Flush moves any buffered output into the StringWriter before it is read.
            writer.Flush();
            Assert.Equal("<cfdi:Emisor Rfc=\"AAA010101AAA\" />", texto.ToString());
        }

        [Fact]
        public void CantidadTransporte20()
        {
            var mercancias = new Mercancias { Autotransporte = new Autotransporte(), TransporteFerroviario = new TransporteFerroviario() };
            var comprobante = new Comprobante { Complemento = new Complemento { CartaPorte20 = new CartaPorte { Mercancias = mercancias } } };
            Assert.Equal(2, Llamar(new CFD40(), "CantidadTransporte20", comprobante));
            mercancias.Autotransporte = null;
            Assert.Equal(1, Llamar(new CFD40(), "CantidadTransporte20", comprobante));
        }
    }
}
