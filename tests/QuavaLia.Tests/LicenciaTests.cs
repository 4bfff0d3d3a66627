/*
 * Exercises CRalmeviaLicense: the machine identifier round trip, its error messages, the parsing
 * of version text and the keys checked by CalcularFechaVencimiento and EsValido. The identifier
 * test compares the decoded fields with values the class reads from the running machine, so it
 * needs no fixed expected values.
 */
using System;
using IXLALIN;
using Xunit;

namespace QuavaLia.Tests
{
    public class LicenciaTests
    {
        static readonly byte[] MacInventada = { 0x02, 0x5A, 0x11, 0x22, 0x33, 0x44 };
        static readonly DateTime Vence = new DateTime(2030, 6, 15);

        [Fact]
        public void IdentificadorDeEstaMaquinaSeDecodifica()
        {
            string id = CRalmeviaLicense.CodificarIdentificador("QuavaLia");

            byte[] mac = null;
            int cuenta = -1;
            bool indice0 = false;
            string producto = null, version = null;
            CRalmeviaLicense.DecodificarIdentificador(id, ref mac, ref cuenta, ref indice0, ref producto, ref version);

            byte[] esperada = CRalmeviaLicense.ObtenerMAC(0);
            // indice0 must be true exactly when adapter 0 gives a six-byte address; otherwise the
            // identifier carries the address from ObtenerMAC with no argument.
            Assert.Equal(esperada.Length == 6, indice0);
            if (!indice0) esperada = CRalmeviaLicense.ObtenerMAC();
            Assert.Equal(esperada, mac);
            Assert.Equal(CRalmeviaLicense.CuentaTarjetasRed(), cuenta);
            Assert.Equal("QuavaLia", producto);
            Assert.Equal("V" + CRalmeviaLicense.ObtenerVersionStr(), version);
        }

        [Fact]
        public void IdentificadorDanadoDaElError()
        {
            byte[] mac = null;
            int cuenta = 0;
            bool indice0 = false;
            string producto = null, version = null;
            string id = CRalmeviaLicense.CodificarIdentificador("QuavaLia");

            // Removing "-QuavaLia" fails the format check, while changing only the first character
            // gives the other message.
            Assert.Equal("Error en la clave. Formato.",
                CRalmeviaLicense.DecodificarIdentificador(id.Replace("-QuavaLia", ""), ref mac, ref cuenta, ref indice0, ref producto, ref version));
            Assert.Equal("Error en la clave 1",
                CRalmeviaLicense.DecodificarIdentificador("0" + id.Substring(1), ref mac, ref cuenta, ref indice0, ref producto, ref version));
        }

        [Fact]
        public void VersionEnTextoAArreglo()
        {
            // Only text with four dot-separated numbers gives bytes; three parts, a part that is
            // not a number, or empty text each give an empty array.
            Assert.Equal(new byte[] { 1, 2, 30, 255 }, CRalmeviaLicense.version_str2array("V1.2.30.255"));
            Assert.Empty(CRalmeviaLicense.version_str2array("V1.2.3"));
            Assert.Empty(CRalmeviaLicense.version_str2array("V1.2.x.4"));
            Assert.Empty(CRalmeviaLicense.version_str2array(""));
        }

        [Fact]
        public void ClaveCalculadaPasaElChecksum()
        {
            string clave = CRalmeviaLicense.CalcularClave(MacInventada, new byte[] { 1, 0, 2, 0 }, Vence, "Empresa de Prueba");
            bool ok = false;
            DateTime fecha = DateTime.MinValue;

            // CalcularFechaVencimiento answers a key that fails its check with one fixed date; the
            // untouched key must give another date, while a changed first character or a key
            // missing its first five characters gives that fixed date.
            Assert.NotEqual(new DateTime(2000, 1, 1), CRalmeviaLicense.CalcularFechaVencimiento(clave, ref ok, ref fecha));

            string cambiada = (clave[0] == 'd' ? "u" : "d") + clave.Substring(1);
            Assert.Equal(new DateTime(2000, 1, 1), CRalmeviaLicense.CalcularFechaVencimiento(cambiada, ref ok, ref fecha));
            Assert.Equal(new DateTime(2000, 1, 1), CRalmeviaLicense.CalcularFechaVencimiento(clave.Substring(5), ref ok, ref fecha));
        }

        [Fact]
        public void ClaveDeOtraMaquinaNoEsValida()
        {
            // Version, expiry date and company all match the EsValido call and only the address is
            // made up, so the rejection rests on the address.
            string clave = CRalmeviaLicense.CalcularClave(MacInventada, CRalmeviaLicense.ObtenerVersion(), Vence, "Empresa de Prueba");

            Assert.False(CRalmeviaLicense.EsValido(clave, Vence, "Empresa de Prueba"));
        }
    }
}
