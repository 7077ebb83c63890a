/*
 * Computes a modulo-11 check digit for an integer and returns an empty string when the number has
 * fewer than seven characters.
 */
using System;

namespace RENVEVIA {
    class Utils {
        public string digitoVerificador(int rut) {
            int peso = 2, suma = 0, restante = rut, resultado;
            string digito;
            // Converto a string y veo su tamaño.
            if (Convert.ToString(rut).Length < 7) {
                return ""; // rut inválido.
            } else {
                // Digits are taken from the rightmost, with weights 2 through 7 that then cycle
                // back to 2.
                for (; restante != 0; restante /= 10) {
                    suma += restante % 10 * peso;
                    peso++;
                    if (peso == 8) {
                        peso = 2;
                    }
                }

                resultado = 11 - suma % 11;
                digito = resultado.ToString().Trim();
                // A remainder of 1 gives 10, written as K; a remainder of 0 gives 11, written as
                // 0.
                if (resultado == 10) {
                    digito = "K";
                }
                if (resultado == 11) {
                    digito = "0";
                }
            }
            return digito;
        }
    }
}
