using System;

namespace gRPC_Helper.Services
{
    public class TypeConvert
    {
        public static string ConvertType(string type)
        {
            switch (type)
            {
                case "Int32":
                    return "int32";
                case "JsonElement":
                    return "string";
            }

            return "UNKNOWN_TYPE[" + type + "]";
        }
    }
}
