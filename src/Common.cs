/*
 * Builds the text of a .proto file from a Proto model as an extension method, appending in a fixed
 * order: the syntax line, an optional C# namespace option, the package, one service block with an
 * rpc per service line, then every request message and then every reply message. Request and reply
 * types are written with a leading dot and the package, so they are fully qualified names.
 */
using static gRPC_Helper.ProtoMakerModels;

namespace gRPC_Helper
{
    public static class Common
    {
        public static string ProtoToFile(this Proto protoObj)
        {
            // start syntax 
            string protoString = $"syntax = \"proto{protoObj.Syntax}\";\n";

            // add csharp namespace if available.
            protoString += string.IsNullOrWhiteSpace(protoObj.CSharpNamespace) ? "" : $"option csharp_namespace = \"{protoObj.CSharpNamespace}\";\n";

            // add package 
            protoString += $"package {protoObj.Package};\n";

            // add service info
            protoString += $"service {protoObj.Service.Name} {{\n";

            // add all service lines.
            foreach (ServiceLine line in protoObj.Service.Lines)
            {
                // Each rpc takes its name from the request message. For example, package "art"
                // with request "art_get_request" and reply "art" gives "rpc art_get_request
                // (.art.art_get_request) returns (.art.art);".
                protoString += $"  rpc {line.Request.Name} (.{protoObj.Package}.{line.Request.Name}) returns (.{protoObj.Package}.{line.Reply.Name});\n";
            }

            // terminate service
            protoString += $"}}\n";

            // Add request messages
            foreach (ServiceLine line in protoObj.Service.Lines)
            {
                protoString += $"message {line.Request.Name} {{\n";

                foreach(MessageProperty prop in line.Request.Properties)
                {
                    // Fields are written in list order with the stored Index text, so Type
                    // "int32", PropertyName "id" and Index "1" give "  int32 id = 1;".
                    protoString += $"  {prop.Type} {prop.PropertyName} = {prop.Index};\n";
                }

                // terminate request message
                protoString += $"}}\n";
            }

            // Add Reply messages
            foreach (ServiceLine line in protoObj.Service.Lines)
            {
                // Reply messages come after all request messages, so the messages are grouped by
                // kind and not by rpc.
                protoString += $"message {line.Reply.Name} {{\n";

                foreach (MessageProperty prop in line.Reply.Properties)
                {
                    protoString += $"  {prop.Type} {prop.PropertyName} = {prop.Index};\n";
                }

                // terminate reply message
                protoString += $"}}\n";
            }

            return protoString;
        }
    }
}
