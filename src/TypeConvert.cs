/*
 * Maps a .NET type name to a proto scalar type name, with JsonElement mapped to string. Any
 * unmatched name comes back inside a marker, such as "UNKNOWN_TYPE[Double]".
 */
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
                case "Int64":
                    return "int64";
                case "String":
                    return "string";
                case "Boolean":
                    return "bool";
                case "JsonElement":
                    return "string";
            }

            return "UNKNOWN_TYPE[" + type + "]";
        }
    }
}
