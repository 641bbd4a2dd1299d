/*
 * Builds either the CFDI 4.0 XML or its original string (cadena original) from the same sequence
 * of calls, chosen by the GenerarCadena flag passed to each helper. In cadena mode, attribute
 * values are trimmed and appended in call order to a shared list, and element calls do nothing. In
 * XML mode, the same calls write elements and attributes to an XmlTextWriter. CadenaOriginal joins
 * the collected values with pipes inside double-pipe delimiters.
 */
#region Using Directives

using System.Xml;
using System;
using System.Collections.Generic;
using CFDLib.Entities.CartaPorte20;
using CFDLib.Entities.Cfd33;
using CFDLib.Entities.CCE11;

#endregion

namespace CFDLib
{
    public partial class CFD40
    {
        #region CFDI 4.0 - Funciones internas de generacion de cadena original

        /// <summary>
        /// Insertion order is the order of values in the cadena, so the order of attribute calls
        /// decides the result.
        /// </summary>
        private List<string> valoresCadena = new List<string>();

        //Cadena original en la forma del SAT: ||v1|v2|...||
        public string CadenaOriginal
        {
            // Values "4.0" and "A" give "||4.0|A||"; an empty list gives "||||".
            get { return "||" + string.Join("|", valoresCadena) + "||"; }
        }

        private void AddToList(string value)
        {
            valoresCadena.Add(value);
        }

        /// <summary>
        /// Returns 0 to 4. It reads Complemento.CartaPorte20.Mercancias without null checks, so
        /// those must be set.
        /// </summary>
        private int CantidadTransporte20(Comprobante comprobante)
        {
            int cant = 0;
            if (comprobante.Complemento.CartaPorte20.Mercancias.Autotransporte != null)
            {
                cant = cant + 1;
            }
            if (comprobante.Complemento.CartaPorte20.Mercancias.TransporteMaritimo != null)
            {
                cant = cant + 1;
            }
            if (comprobante.Complemento.CartaPorte20.Mercancias.TransporteAereo != null)
            {
                cant = cant + 1;
            }
            if (comprobante.Complemento.CartaPorte20.Mercancias.TransporteFerroviario != null)
            {
                cant = cant + 1;
            }
            return cant;
        }

        private void CfdiWriteAttribute(bool GenerarCadena, XmlTextWriter writer, string name, string value)
        {

            var vname = string.IsNullOrWhiteSpace(name) ? string.Empty : name.Trim();
            // A null or whitespace value becomes empty but still takes a slot: "a", null, "b" give
            // "||a||b||".
            var vvalue = string.IsNullOrWhiteSpace(value) ? string.Empty : value.Trim();

            // Cadena mode ignores the name and never touches the writer. XML mode uses the writer
            // without the null check the element helpers have.
            if (GenerarCadena)
            {
                //Genero la cadena original
                AddToList(vvalue);
            }
            else
            {
                writer.WriteStartAttribute(vname);
                writer.WriteString(vvalue);
                writer.WriteEndAttribute();
            }
        }
        
        private void CfdiWriteStartElement(bool GenerarCadena, XmlTextWriter writer, string name)
        {
            //No genero la cadena original
            if (!GenerarCadena && writer != null)
            {
                writer.WriteStartElement(name);
            }
        }

        private void CfdiWriteEndElement(bool GenerarCadena, XmlTextWriter writer)
        {
            //No genero la cadena original
            if (!GenerarCadena && writer != null)
            {
                writer.WriteEndElement();
            }
        }

        #endregion
    }
}
