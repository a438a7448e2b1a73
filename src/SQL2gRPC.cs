using gRPC_Helper.Services;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Text.Json;
using static gRPC_Helper.ProtoMakerModels;

namespace gRPC_Helper
{
    public class SQL2gRPC
    {
        /// <summary>
        /// The query is the JSON text of one row object, and its keys become reply fields. The
        /// namespace is set here because MakeProtoFromExpando never sets it.
        /// </summary>
        public Proto MakeProtoFromSQLQuery(string query, string csharpnamespace, string name = "art")
        {
            // parse the row and keep the C# namespace
            Proto p = MakeProtoFromExpando(JsonSerializer.Deserialize<ExpandoObject>(query), name);
            p.CSharpNamespace = csharpnamespace;
            return p;
        }

        /// <summary>
        /// o must be an IDictionary&lt;string, object&gt;. Each entry becomes a reply field
        /// numbered from 1 in enumeration order, and the get request stays empty.
        /// </summary>
        public Proto MakeProtoFromExpando(object o, string name)
        {
            
            Proto p = new Proto();

            p.Syntax = ((int)SyntaxMode.Proto3).ToString();
            p.Package = name;

            p.Service = new ProtoService();
            p.Service.Name = $"{name}_Service";

            // add servicelines for get, insert, and update
            p.Service.Lines = new List<ServiceLine>();
            ServiceLine requestLine = ServiceLine.InitGetRequest(name);
            p.Service.Lines.Add(requestLine);
            
            
            foreach (var column in o as IDictionary<string, object>)
            {
                // a JSON number stands as the integer it holds, true or false as a bool, and a null, holding no type, as a string
                object value = column.Value;
                if (value is JsonElement element && element.ValueKind == JsonValueKind.Number)
                {
                    // 42 gives int32 and 5000000000 gives int64. 1.5 fits neither, so it stays a
                    // JsonElement and later maps to string.
                    value = element.TryGetInt32(out int number) ? number : element.TryGetInt64(out long large) ? large : value;
                }
                else if (value is JsonElement flag && flag.ValueKind is JsonValueKind.True or JsonValueKind.False)
                {
                    value = flag.GetBoolean();
                }

                // Convert SQL type to gRPC type
                string gRPCtype = TypeConvert.ConvertType(value?.GetType().Name ?? "String");
                MessageProperty newField = new MessageProperty()
                { PropertyName = column.Key, Type = gRPCtype, Index = (requestLine.Reply.Properties.Count + 1).ToString()};

                requestLine.Reply.Properties.Add(newField);
            }


            return p;
        }
    }
}
