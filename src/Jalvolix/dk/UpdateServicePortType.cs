using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace Jalvolix.dk
{
    [ServiceContract(Namespace="http://www.jalvolix.dk/nzbcc/update.php", ConfigurationName="Jalvolix.dk.UpdateServicePortType")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal interface UpdateServicePortType
    {
        [OperationContract(Action="http://www.jalvolix.dk/nzbcc/update.php/checkupdate", ReplyAction="*")]
        [XmlSerializerFormat(Style=OperationFormatStyle.Rpc, SupportFaults=true, Use=OperationFormatUse.Encoded)]
        checkupdateResponse checkupdate(checkupdateRequest request);
    }

    [MessageContract(IsWrapped=true, WrapperName="checkupdate", WrapperNamespace="http://soapinterop.org/")]
    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal partial class checkupdateRequest
    {
        [MessageBodyMember(Namespace="", Order=0)]
        public string version;
        
        [MessageBodyMember(Namespace="", Order=1)]
        public int state;
        
        public checkupdateRequest()
        {
        }
        
        public checkupdateRequest(string version, int state)
        {
            this.version = version;
            this.state = state;
        }
    }

    [MessageContract(IsWrapped=true, WrapperName="checkupdateResponse", WrapperNamespace="http://soapinterop.org/")]
    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal partial class checkupdateResponse
    {
        [MessageBodyMember(Namespace="", Order=0)]
        public int c;
        
        public checkupdateResponse()
        {
        }
        
        public checkupdateResponse(int c)
        {
            this.c = c;
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    internal partial class UpdateServicePortTypeClient : ClientBase<UpdateServicePortType>, UpdateServicePortType
    {
        public UpdateServicePortTypeClient()
        {
        }
        
        public UpdateServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }

        public UpdateServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public UpdateServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public UpdateServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        checkupdateResponse UpdateServicePortType.checkupdate(checkupdateRequest request)
        {
            return Channel.checkupdate(request);
        }

        public int checkupdate(string version, int state)
        {
            checkupdateRequest inValue = new checkupdateRequest();
            inValue.version = version;
            inValue.state = state;
            checkupdateResponse retVal = ((UpdateServicePortType)(this)).checkupdate(inValue);
            return retVal.c;
        }
    }
}
