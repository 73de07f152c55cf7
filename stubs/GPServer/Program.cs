// Stand-in for the remote registry server. It hosts the contract IGPServer (SOAP over HTTP,
// BasicHttpBinding) on 127.0.0.1 and keeps what the stations send, in memory and as one file per
// item under a data folder, so a restart keeps it.
// Usage: mono GPServer.exe <port> <data folder>
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Xml;
using ALRELIA.GP.Web.SolreNo;

namespace Stubs.GPServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            Uri address = new Uri("http://127.0.0.1:" + int.Parse(args[0]) + "/GPServer");
            ServiceHost host = new ServiceHost(new Registry(args[1]), address);
            BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max };
            ServiceEndpoint endpoint = host.AddServiceEndpoint(typeof(IGPServer), binding, "");
            // Mono takes [XmlSerializerFormat] only from an operation, not from the contract.
            foreach (OperationDescription op in endpoint.Contract.Operations)
            {
                if (op.Behaviors.Find<XmlSerializerOperationBehavior>() == null)
                {
                    op.Behaviors.Remove<DataContractSerializerOperationBehavior>();
                    op.Behaviors.Add(new XmlSerializerOperationBehavior(op));
                }
            }
            host.Open();
            Console.WriteLine("GPServer listening on " + address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
