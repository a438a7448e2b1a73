using System.Collections.Generic;
using System.Dynamic;
using System.Reflection;
using static gRPC_Helper.ProtoMakerModels;

namespace gRPC_Helper
{
    public class gRPCProtoMaker
    {
        /// <summary>
        /// Public properties become reply fields, and the type's short name names the package and
        /// messages, so Order gives Order_get_request. No csharp_namespace option is written.
        /// </summary>
        public Proto MakeProtoFromObject(object o)
        {
            // gather the public properties, name to value
            IDictionary<string, object> properties = new ExpandoObject();
            foreach (PropertyInfo prop in o.GetType().GetProperties())
            {
                properties[prop.Name] = prop.GetValue(o);
            }

            // build the proto under the type's name
            return new SQL2gRPC().MakeProtoFromExpando(properties, o.GetType().Name);
        }

    }
}
