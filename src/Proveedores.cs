/*
 * Plain data holder for a supplier record: an untyped identifier plus string properties.
 */
namespace RENVEVIA {
    class Proveedores {
        public object _id { get; set; }
        public string rut { get; set; }
        public string nombre { get; set; }
        public string telefono { get; set; }
        public string email { get; set; }
        public string registro { get; set; }
    }
}
