using System.Runtime.Serialization.Json;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace LMSOfficeWinService
{
    /// <summary>
    /// The web behaviour of the service's endpoint. It adds the CORS headers to every answer, so
    /// that the browser pages that call the service can read it (GetOptions answers their
    /// preflight), and it reads the wrapped JSON bodies of the operations with two or more
    /// parameters itself: Mono's WebHttpBehavior reads the body anew for each parameter with the
    /// first parameter's serializer, and fails on the second.
    /// </summary>
    public class JWebHttpBehavior : WebHttpBehavior, IDispatchMessageInspector
    {
        public override void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            base.ApplyDispatchBehavior(endpoint, endpointDispatcher);
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(this);
        }

        protected override IDispatchMessageFormatter GetRequestDispatchFormatter(OperationDescription operationDescription, ServiceEndpoint endpoint)
        {
            IDispatchMessageFormatter formatter = base.GetRequestDispatchFormatter(operationDescription, endpoint);
            return operationDescription.Messages[0].Body.Parts.Count > 1 ? new WrappedJsonFormatter(operationDescription, formatter) : formatter;
        }

        public object AfterReceiveRequest(ref Message request, System.ServiceModel.IClientChannel channel, System.ServiceModel.InstanceContext instanceContext)
        {
            return null;
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            var response = (HttpResponseMessageProperty)reply.Properties[HttpResponseMessageProperty.Name];
            response.Headers["Access-Control-Allow-Origin"] = "*";
            response.Headers["Access-Control-Allow-Methods"] = "POST, OPTIONS";
            response.Headers["Access-Control-Allow-Headers"] = "Content-Type";
        }

        /// <summary>
        /// Reads {"name": value, …} once, each member with the serializer of the parameter of
        /// that name; the answer is written by the formatter of WebHttpBehavior.
        /// </summary>
        private class WrappedJsonFormatter : IDispatchMessageFormatter
        {
            private readonly OperationDescription operation;
            private readonly IDispatchMessageFormatter formatter;

            public WrappedJsonFormatter(OperationDescription operation, IDispatchMessageFormatter formatter)
            {
                this.operation = operation;
                this.formatter = formatter;
            }

            public void DeserializeRequest(Message message, object[] parameters)
            {
                var reader = message.GetReaderAtBodyContents();
                reader.ReadStartElement("root");
                while (reader.IsStartElement())
                {
                    MessagePartDescription part = null;
                    foreach (var p in operation.Messages[0].Body.Parts)
                    {
                        if (p.Name == reader.LocalName) part = p;
                    }
                    if (part == null)
                    {
                        reader.Skip();
                    }
                    else
                    {
                        parameters[part.Index] = new DataContractJsonSerializer(part.Type, part.Name).ReadObject(reader);
                    }
                }
            }

            public Message SerializeReply(System.ServiceModel.Channels.MessageVersion messageVersion, object[] parameters, object result)
            {
                return formatter.SerializeReply(messageVersion, parameters, result);
            }
        }
    }
}
