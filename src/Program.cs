using System.Dynamic;
using gRPC_Helper.Services;

using static gRPC_Helper.ProtoMakerModels;

namespace gRPC_Helper
{
    class Program
    {
        public static void PrintErr(string err)
        {
            System.Diagnostics.Debug.WriteLine(err);
        }
    }
}
