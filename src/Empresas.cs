/*
 * Holds one company record as plain values: an identifier typed object plus nine strings, each
 * kept in a private field and exposed through a read-write property that stores and returns it
 * unchanged, with no validation, trimming or null checks.
 */
using System;

namespace RENVEVIA
{
    //Class Empresas
    class Empresas
    {
        //attributes
        private object id;
        private String _rut;
        private String _nombre;
        private String _direccion;
        private String _comuna;
        private String _region;
        private String _giro;
        private String _telefono;
        private String _email;
        private String _registro;

        /// <summary>
        /// The identifier is typed object, so any value, including null or a boxed number, passes
        /// through as is, and callers must cast it back themselves.
        /// </summary>
        public object _id
        {
            get { return this.id; }
            set { this.id = value; }
        }
        public String rut 
        {
            get { return this._rut; }
            set { this._rut = value; } 
        }
        public String nombre
        {
            get { return this._nombre; }
            set { this._nombre = value; }
        }
        public String direccion
        {
            get { return this._direccion; }
            set { this._direccion = value; }
        }
        /// <summary>
        /// The commune is kept as a plain string, not as a Comunas instance, so nothing in these
        /// classes links the two.
        /// </summary>
        public String comuna
        {
            get { return this._comuna; }
            set { this._comuna = value; }
        }
        public String region
        {
            get { return this._region; }
            set { this._region = value; }
        }
        public String giro
        {
            get { return this._giro; }
            set { this._giro = value; }
        }
        public String telefono
        {
            get { return this._telefono; }
            set { this._telefono = value; }
        }
        public String email
        {
            get { return this._email; }
            set { this._email = value; }
        }
        public String registro
        {
            get { return this._registro; }
            set { this._registro = value; }
        }
    }
}
