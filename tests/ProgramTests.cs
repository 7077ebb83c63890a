/*
 * Tests Program.Main end to end by capturing console output and exit codes. The storage tests need
 * a reachable MongoDB.
 */
using System;
using System.IO;
using Xunit;

namespace RENVEVIA
{
    //Class ProgramTests
    public class ProgramTests
    {
        /// <summary>
        /// Redirects Console to a StringWriter, so salida holds everything Main printed during this
        /// run.
        /// </summary>
        private static int Ejecutar(out String salida, params String[] args)
        {
            StringWriter escritor = new StringWriter();
            Console.SetOut(escritor);
            int codigo = Program.Main(args);
            salida = escritor.ToString();
            return codigo;
        }

        [Theory]
        [InlineData("12345678", "5")]
        [InlineData("1000005", "K")]
        [InlineData("1000013", "0")]
        [InlineData("123456", "rut inválido")]
        public void DvDaElDigito(String rut, String esperado)
        {
            Assert.Equal(0, Ejecutar(out String salida, "dv", rut));
            // Trim drops the newline WriteLine adds; "123456" expects the invalid-RUT text with
            // exit code 0.
            Assert.Equal(esperado, salida.Trim());
        }

        [Theory]
        [InlineData("empresas")]
        [InlineData("proveedores")]
        [InlineData("comunas")]
        public void GuardaYListaDosDocumentos(String comando)
        {
            // Fresh Guid values keep documents left by earlier runs from satisfying the checks.
            String primero = Guid.NewGuid().ToString(), segundo = Guid.NewGuid().ToString();
            Assert.Equal(0, Ejecutar(out String salida, comando, "nombre=" + primero));
            Assert.Equal(0, Ejecutar(out salida, comando, "nombre=" + segundo));
            // The second listing reads the whole collection, so it shows both documents.
            Assert.Contains(primero, salida);
            Assert.Contains(segundo, salida);
        }

        [Fact]
        public void CampoDesconocidoSale1()
        {
            // Empresas has no nombr member, so deserialization throws and Main returns 1.
            Assert.Equal(1, Ejecutar(out String salida, "empresas", "nombr=x"));
            Assert.Contains("Element 'nombr' does not match", salida);
        }
    }
}
