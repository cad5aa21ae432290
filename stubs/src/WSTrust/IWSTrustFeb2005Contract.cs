// Stands in for the WS-Trust (Feb 2005) issue contract of Windows Identity Foundation's
// Microsoft.IdentityModel, which the .NET Framework does not carry (its serializers it does carry).
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Microsoft.IdentityModel.Protocols.WSTrust
{
    [ServiceContract]
    public interface IWSTrustFeb2005Contract
    {
        [OperationContract(Action = "http://schemas.xmlsoap.org/ws/2005/02/trust/RST/Issue", ReplyAction = "http://schemas.xmlsoap.org/ws/2005/02/trust/RSTR/Issue", AsyncPattern = true)]
        IAsyncResult BeginIssue(Message request, AsyncCallback callback, object state);

        Message EndIssue(IAsyncResult asyncResult);
    }
}
