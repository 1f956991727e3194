/*
 * Defines the WCF messages and contracts for one command-style operation. A Request carries a
 * command and argument string in its body. The Response returns a success flag and text as
 * must-understand headers, with an optional stream as its body. Both interfaces share one contract
 * name, so a client can use the Begin/End form against the same service.
 */
using System;
using System.IO;
using System.ServiceModel;

namespace VB3XRecorderService
{
    [MessageContract]
    public class Request
    {
        [MessageBodyMember]
        public string Command;
        [MessageBodyMember]
        public string Args;

        /// <summary>
        /// Chains to empty command and args, so neither field starts null.
        /// </summary>
        public Request() : this(string.Empty) { }
        public Request(string command) : this(command, string.Empty)
        {
        }
        public Request(string command, string args)
        {
            Command = command;
            Args = args;
        }
        public override string ToString() => $"{Command} {Args}";
    }

    [MessageContract]
    public class Response : IDisposable
    {
        [MessageHeader(MustUnderstand = true)]
        public bool Success;
        [MessageHeader(MustUnderstand = true)]
        public string ResponseString;

        /// <summary>
        /// The stream is the only body member; the status values travel as headers.
        /// </summary>
        [MessageBodyMember(Order = 1)]
        public Stream Stream;

        public Response() : this(true, string.Empty) { }
        /// <summary>
        /// Defaults the body to Stream.Null, an empty stream, rather than null.
        /// </summary>
        public Response(bool success, string responseString) : this(success, responseString, Stream.Null)
        {
        }
        public Response(bool success, string responseString, Stream stream)
        {
            Success = success;
            ResponseString = responseString;
            Stream = stream;
        }

        /// <summary>
        /// Swallows errors from closing and disposing, then nulls the field so a second call does
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            if (Stream != null)
            {
                try
                {
                    Stream.Close();
                    Stream.Dispose();
                }
                catch { }
                Stream = null;
            }
        }
    }

    [ServiceContract()]
    public interface IVB3XRecorderService
    {
        [OperationContract()]
        Response Request(Request request);
    }
    [ServiceContract(Name = "IVB3XRecorderService")]
    public interface IVB3XRecorderServiceAsync
    {
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginRequest(Request request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// Takes the IAsyncResult from BeginRequest and yields its Response.
        /// </summary>
        Response EndRequest(IAsyncResult result);
    }
}
