/*
 * Command-line tool that either prints a check digit for a RUT or stores and lists documents in
 * MongoDB. Main picks the action from the first argument. The empresas, proveedores and comunas
 * commands all go through Registrar, and any FormatException raised on the way ends with exit code
 * 1.
 */
using System;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Bson.Serialization.Conventions;
using MongoDB.Driver;

namespace RENVEVIA
{
    //Class Program
    class Program
    {
        static Program()
        {
            // Comunas has no _id member, but the server gives every stored document one.
            ConventionPack convenciones = new ConventionPack { new IgnoreExtraElementsConvention(true) };
            // The convention applies only to Comunas, so Empresas and Proveedores still reject
            // elements they have no member for.
            ConventionRegistry.Register("Comunas", convenciones, tipo => tipo == typeof(Comunas));
        }

        public static int Main(string[] args)
        {
            try
            {
                // With no arguments the empty string reaches the default case and prints the usage
                // line.
                switch (args.Length > 0 ? args[0] : "")
                {
                    // dv with any other argument count falls to the default case.
                    case "dv" when args.Length == 2:
                        String digito = new Utils().digitoVerificador(int.Parse(args[1]));
                        // An empty result means an invalid RUT, yet the exit code stays 0.
                        Console.WriteLine(digito == "" ? "rut inválido" : digito);
                        return 0;
                    case "empresas":
                        return Registrar<Empresas>(args);
                    case "proveedores":
                        return Registrar<Proveedores>(args);
                    case "comunas":
                        return Registrar<Comunas>(args);
                    default:
                        Console.WriteLine("uso: dv RUT | empresas|proveedores|comunas [campo=valor ...]");
                        return 1;
                }
            }
            catch (FormatException e)
            {
                // Also reached from Registrar, for example for nombr=x with empresas.
                Console.WriteLine(e.Message);
                return 1;
            }
        }

        /// <summary>
        /// Stores one document built from the campo=valor arguments, if any, then lists the collection.
        /// </summary>
        private static int Registrar<T>(string[] args)
        {
            MongoClient cliente = new MongoClient(Environment.GetEnvironmentVariable("RENVEVIA_MONGO") ?? "mongodb://localhost:27017");
            // Each type gets its own collection named after its class.
            IMongoCollection<T> coleccion = cliente.GetDatabase("RENVEVIA").GetCollection<T>(typeof(T).Name);
            if (args.Length > 1)
            {
                // The driver generates no value for an _id typed object.
                BsonDocument campos = new BsonDocument("_id", ObjectId.GenerateNewId());
                for (int i = 1; i < args.Length; i++)
                {
                    // Splitting only at the first '=' keeps later '=' signs in the value; a
                    // repeated campo overwrites the earlier one.
                    String[] par = args[i].Split('=', 2);
                    campos[par[0]] = par[1];
                }
                // Deserializing first lets T's class map reject unknown fields, so nothing is
                // inserted when it throws.
                coleccion.InsertOne(BsonSerializer.Deserialize<T>(campos));
            }
            // The listing runs after the insert, so it includes the new document.
            foreach (T documento in coleccion.Find(FilterDefinition<T>.Empty).ToList())
            {
                Console.WriteLine(documento.ToJson());
            }
            return 0;
        }
    }
}
