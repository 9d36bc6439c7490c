using System;
using System.ComponentModel;
using System.Configuration;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;

/// <summary>
/// Client of the licence activation web service. Its address is the "ActivationServiceUrl" app
/// setting.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
[WebServiceBinding(Name = "ActivationServiceSoap", Namespace = "http://tempuri.org/")]
public partial class ActivationService : SoapHttpClientProtocol
{
    private SendOrPostCallback RequestActivateOperationCompleted;

    public ActivationService()
    {
        string urlSetting = ConfigurationManager.AppSettings["ActivationServiceUrl"];
        if (urlSetting != null)
        {
            this.Url = urlSetting;
        }
        else
        {
            this.Url = "http://127.0.0.1:8731/ActivationService.asmx";
        }
    }

    public event RequestActivateCompletedEventHandler RequestActivateCompleted;

    [SoapDocumentMethod("http://tempuri.org/RequestActivate", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string RequestActivate(string licenseNo, string machineCode)
    {
        object[] results = this.Invoke("RequestActivate", new object[] { licenseNo, machineCode });
        return ((string)(results[0]));
    }

    public void RequestActivateAsync(string licenseNo, string machineCode)
    {
        this.RequestActivateAsync(licenseNo, machineCode, null);
    }

    public void RequestActivateAsync(string licenseNo, string machineCode, object userState)
    {
        if ((this.RequestActivateOperationCompleted == null))
        {
            this.RequestActivateOperationCompleted = new SendOrPostCallback(this.OnRequestActivateOperationCompleted);
        }
        this.InvokeAsync("RequestActivate", new object[] { licenseNo, machineCode }, this.RequestActivateOperationCompleted, userState);
    }

    private void OnRequestActivateOperationCompleted(object arg)
    {
        if ((this.RequestActivateCompleted != null))
        {
            InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
            this.RequestActivateCompleted(this, new RequestActivateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.1432")]
public partial class RequestActivateCompletedEventArgs : AsyncCompletedEventArgs
{
    private object[] results;

    internal RequestActivateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    /// <summary>
    /// The service's answer; reading it throws the request's error, if there was one.
    /// </summary>
    public string Result
    {
        get
        {
            this.RaiseExceptionIfNecessary();
            return ((string)(this.results[0]));
        }
    }
}
