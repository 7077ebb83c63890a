/*
 * Stores one name string behind a read-write property that does no checking.
 */
using System;

namespace RENVEVIA
{
    //Class Comunas
    class Comunas
    {
        //attributes
        private String _nombre;

        public String nombre
        {
            get { return this._nombre; }
            set { this._nombre = value; }
        }
    }
}
