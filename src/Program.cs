using System;
using System.Dynamic;
using System.IO;
using gRPC_Helper.Services;

using static gRPC_Helper.ProtoMakerModels;

namespace gRPC_Helper
{
    class Program
    {
        /// <summary>
        /// Expects the JSON row file path, the C# namespace and an optional package name. Missing
        /// either of the first two throws into the catch, which returns 1.
        /// </summary>
        public static int Main(string[] args)
        {
            try
            {
                // read the row file
                string json = File.ReadAllText(args[0]);

                // make the proto, keeping the method's default name when none is given
                SQL2gRPC maker = new SQL2gRPC();
                Proto proto = args.Length > 2 ? maker.MakeProtoFromSQLQuery(json, args[1], args[2]) : maker.MakeProtoFromSQLQuery(json, args[1]);

                // write the proto text
                Console.Write(proto.ProtoToFile());
                return 0;
            }
            catch (Exception e)
            {
                // report the failure
                PrintErr(e.Message);
                return 1;
            }
        }

        public static void PrintErr(string err)
        {
            // Sending errors to the debug output leaves standard output holding only the proto
            // text.
            System.Diagnostics.Debug.WriteLine(err);
        }
    }
}
