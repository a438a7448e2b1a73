using static gRPC_Helper.ProtoMakerModels;

namespace gRPC_Helper
{
    public class gRPCProtoMaker
    {
        public Proto MakeProtoFromObject(object o)
        {
            Proto p = new Proto();

            return p;
        }

    }
}
