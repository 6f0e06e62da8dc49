using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1590.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="LoginServerEndPoint", Namespace="http://tempuri.org/")]
public class LoginService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    private System.Threading.SendOrPostCallback Version_LoginOperationCompleted;
    
    private System.Threading.SendOrPostCallback ReqLoginOperationCompleted;
    
    private System.Threading.SendOrPostCallback ReqLoginByHIVEOperationCompleted;
    
    private System.Threading.SendOrPostCallback ReqGetServerGroupInfosOperationCompleted;
    
    private System.Threading.SendOrPostCallback ReqGetServerGroupInfosByHiveOperationCompleted;
    
    private System.Threading.SendOrPostCallback ReqMyAccountInfoOperationCompleted;
    
    private System.Threading.SendOrPostCallback ReqGetAccountFlagOperationCompleted;
    
    private System.Threading.SendOrPostCallback ReqWriteAccountFlagOperationCompleted;
    
    private System.Threading.SendOrPostCallback ReqMercuryEventInfoOperationCompleted;
    
    public LoginService() {
        this.Url = "http://login-dev.example:30100/LoginService.svc";
    }
    
    public event Version_LoginCompletedEventHandler Version_LoginCompleted;
    
    public event ReqLoginCompletedEventHandler ReqLoginCompleted;
    
    public event ReqLoginByHIVECompletedEventHandler ReqLoginByHIVECompleted;
    
    public event ReqGetServerGroupInfosCompletedEventHandler ReqGetServerGroupInfosCompleted;
    
    public event ReqGetServerGroupInfosByHiveCompletedEventHandler ReqGetServerGroupInfosByHiveCompleted;
    
    public event ReqMyAccountInfoCompletedEventHandler ReqMyAccountInfoCompleted;
    
    public event ReqGetAccountFlagCompletedEventHandler ReqGetAccountFlagCompleted;
    
    public event ReqWriteAccountFlagCompletedEventHandler ReqWriteAccountFlagCompleted;
    
    public event ReqMercuryEventInfoCompletedEventHandler ReqMercuryEventInfoCompleted;

    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ILoginService/Version_Login", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string Version_Login() {
        object[] results = this.Invoke("Version_Login", new object[0]);
        return ((string)(results[0]));
    }
    
    public System.IAsyncResult BeginVersion_Login(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("Version_Login", new object[0], callback, asyncState);
    }
    
    public string EndVersion_Login(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }
    
    public void Version_LoginAsync() {
        this.Version_LoginAsync(null);
    }
    
    public void Version_LoginAsync(object userState) {
        if ((this.Version_LoginOperationCompleted == null)) {
            this.Version_LoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVersion_LoginOperationCompleted);
        }
        this.InvokeAsync("Version_Login", new object[0], this.Version_LoginOperationCompleted, userState);
    }
    
    private void OnVersion_LoginOperationCompleted(object arg) {
        if ((this.Version_LoginCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.Version_LoginCompleted(this, new Version_LoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ILoginService/ReqLogin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public CResLoginData ReqLogin(byte nLoginType, [System.Xml.Serialization.XmlIgnoreAttribute()] bool nLoginTypeSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sAuthKey, int serviceGroupId, [System.Xml.Serialization.XmlIgnoreAttribute()] bool serviceGroupIdSpecified, int version, [System.Xml.Serialization.XmlIgnoreAttribute()] bool versionSpecified) {
        object[] results = this.Invoke("ReqLogin", new object[] {
                    nLoginType,
                    nLoginTypeSpecified,
                    sAuthKey,
                    serviceGroupId,
                    serviceGroupIdSpecified,
                    version,
                    versionSpecified});
        return ((CResLoginData)(results[0]));
    }
    
    public System.IAsyncResult BeginReqLogin(byte nLoginType, bool nLoginTypeSpecified, string sAuthKey, int serviceGroupId, bool serviceGroupIdSpecified, int version, bool versionSpecified, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("ReqLogin", new object[] {
                    nLoginType,
                    nLoginTypeSpecified,
                    sAuthKey,
                    serviceGroupId,
                    serviceGroupIdSpecified,
                    version,
                    versionSpecified}, callback, asyncState);
    }
    
    public CResLoginData EndReqLogin(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((CResLoginData)(results[0]));
    }
    
    public void ReqLoginAsync(byte nLoginType, bool nLoginTypeSpecified, string sAuthKey, int serviceGroupId, bool serviceGroupIdSpecified, int version, bool versionSpecified) {
        this.ReqLoginAsync(nLoginType, nLoginTypeSpecified, sAuthKey, serviceGroupId, serviceGroupIdSpecified, version, versionSpecified, null);
    }
    
    public void ReqLoginAsync(byte nLoginType, bool nLoginTypeSpecified, string sAuthKey, int serviceGroupId, bool serviceGroupIdSpecified, int version, bool versionSpecified, object userState) {
        if ((this.ReqLoginOperationCompleted == null)) {
            this.ReqLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReqLoginOperationCompleted);
        }
        this.InvokeAsync("ReqLogin", new object[] {
                    nLoginType,
                    nLoginTypeSpecified,
                    sAuthKey,
                    serviceGroupId,
                    serviceGroupIdSpecified,
                    version,
                    versionSpecified}, this.ReqLoginOperationCompleted, userState);
    }
    
    private void OnReqLoginOperationCompleted(object arg) {
        if ((this.ReqLoginCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.ReqLoginCompleted(this, new ReqLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ILoginService/ReqLoginByHIVE", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public CResLoginHIVEData ReqLoginByHIVE([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sAuth_Token, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sAppID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string sDID, long nPlayerID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool nPlayerIDSpecified, int serviceGroupId, [System.Xml.Serialization.XmlIgnoreAttribute()] bool serviceGroupIdSpecified, int version, [System.Xml.Serialization.XmlIgnoreAttribute()] bool versionSpecified) {
        object[] results = this.Invoke("ReqLoginByHIVE", new object[] {
                    sAuth_Token,
                    sAppID,
                    sDID,
                    nPlayerID,
                    nPlayerIDSpecified,
                    serviceGroupId,
                    serviceGroupIdSpecified,
                    version,
                    versionSpecified});
        return ((CResLoginHIVEData)(results[0]));
    }
    
    public System.IAsyncResult BeginReqLoginByHIVE(string sAuth_Token, string sAppID, string sDID, long nPlayerID, bool nPlayerIDSpecified, int serviceGroupId, bool serviceGroupIdSpecified, int version, bool versionSpecified, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("ReqLoginByHIVE", new object[] {
                    sAuth_Token,
                    sAppID,
                    sDID,
                    nPlayerID,
                    nPlayerIDSpecified,
                    serviceGroupId,
                    serviceGroupIdSpecified,
                    version,
                    versionSpecified}, callback, asyncState);
    }
    
    public CResLoginHIVEData EndReqLoginByHIVE(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((CResLoginHIVEData)(results[0]));
    }
    
    public void ReqLoginByHIVEAsync(string sAuth_Token, string sAppID, string sDID, long nPlayerID, bool nPlayerIDSpecified, int serviceGroupId, bool serviceGroupIdSpecified, int version, bool versionSpecified) {
        this.ReqLoginByHIVEAsync(sAuth_Token, sAppID, sDID, nPlayerID, nPlayerIDSpecified, serviceGroupId, serviceGroupIdSpecified, version, versionSpecified, null);
    }
    
    public void ReqLoginByHIVEAsync(string sAuth_Token, string sAppID, string sDID, long nPlayerID, bool nPlayerIDSpecified, int serviceGroupId, bool serviceGroupIdSpecified, int version, bool versionSpecified, object userState) {
        if ((this.ReqLoginByHIVEOperationCompleted == null)) {
            this.ReqLoginByHIVEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReqLoginByHIVEOperationCompleted);
        }
        this.InvokeAsync("ReqLoginByHIVE", new object[] {
                    sAuth_Token,
                    sAppID,
                    sDID,
                    nPlayerID,
                    nPlayerIDSpecified,
                    serviceGroupId,
                    serviceGroupIdSpecified,
                    version,
                    versionSpecified}, this.ReqLoginByHIVEOperationCompleted, userState);
    }
    
    private void OnReqLoginByHIVEOperationCompleted(object arg) {
        if ((this.ReqLoginByHIVECompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.ReqLoginByHIVECompleted(this, new ReqLoginByHIVECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ILoginService/ReqGetServerGroupInfos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public CResGetServerGroupInfo ReqGetServerGroupInfos([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string playerId) {
        object[] results = this.Invoke("ReqGetServerGroupInfos", new object[] {
                    playerId});
        return ((CResGetServerGroupInfo)(results[0]));
    }
    
    public System.IAsyncResult BeginReqGetServerGroupInfos(string playerId, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("ReqGetServerGroupInfos", new object[] {
                    playerId}, callback, asyncState);
    }
    
    public CResGetServerGroupInfo EndReqGetServerGroupInfos(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((CResGetServerGroupInfo)(results[0]));
    }
    
    public void ReqGetServerGroupInfosAsync(string playerId) {
        this.ReqGetServerGroupInfosAsync(playerId, null);
    }
    
    public void ReqGetServerGroupInfosAsync(string playerId, object userState) {
        if ((this.ReqGetServerGroupInfosOperationCompleted == null)) {
            this.ReqGetServerGroupInfosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReqGetServerGroupInfosOperationCompleted);
        }
        this.InvokeAsync("ReqGetServerGroupInfos", new object[] {
                    playerId}, this.ReqGetServerGroupInfosOperationCompleted, userState);
    }
    
    private void OnReqGetServerGroupInfosOperationCompleted(object arg) {
        if ((this.ReqGetServerGroupInfosCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.ReqGetServerGroupInfosCompleted(this, new ReqGetServerGroupInfosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ILoginService/ReqGetServerGroupInfosByHive", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public CResGetServerGroupInfo ReqGetServerGroupInfosByHive([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string token, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string appID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string dID, long playerID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool playerIDSpecified) {
        object[] results = this.Invoke("ReqGetServerGroupInfosByHive", new object[] {
                    token,
                    appID,
                    dID,
                    playerID,
                    playerIDSpecified});
        return ((CResGetServerGroupInfo)(results[0]));
    }
    
    public System.IAsyncResult BeginReqGetServerGroupInfosByHive(string token, string appID, string dID, long playerID, bool playerIDSpecified, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("ReqGetServerGroupInfosByHive", new object[] {
                    token,
                    appID,
                    dID,
                    playerID,
                    playerIDSpecified}, callback, asyncState);
    }
    
    public CResGetServerGroupInfo EndReqGetServerGroupInfosByHive(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((CResGetServerGroupInfo)(results[0]));
    }
    
    public void ReqGetServerGroupInfosByHiveAsync(string token, string appID, string dID, long playerID, bool playerIDSpecified) {
        this.ReqGetServerGroupInfosByHiveAsync(token, appID, dID, playerID, playerIDSpecified, null);
    }
    
    public void ReqGetServerGroupInfosByHiveAsync(string token, string appID, string dID, long playerID, bool playerIDSpecified, object userState) {
        if ((this.ReqGetServerGroupInfosByHiveOperationCompleted == null)) {
            this.ReqGetServerGroupInfosByHiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReqGetServerGroupInfosByHiveOperationCompleted);
        }
        this.InvokeAsync("ReqGetServerGroupInfosByHive", new object[] {
                    token,
                    appID,
                    dID,
                    playerID,
                    playerIDSpecified}, this.ReqGetServerGroupInfosByHiveOperationCompleted, userState);
    }
    
    private void OnReqGetServerGroupInfosByHiveOperationCompleted(object arg) {
        if ((this.ReqGetServerGroupInfosByHiveCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.ReqGetServerGroupInfosByHiveCompleted(this, new ReqGetServerGroupInfosByHiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ILoginService/ReqMyAccountInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public CResMyAccountInfo ReqMyAccountInfo(long playerID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool playerIDSpecified) {
        object[] results = this.Invoke("ReqMyAccountInfo", new object[] {
                    playerID,
                    playerIDSpecified});
        return ((CResMyAccountInfo)(results[0]));
    }
    
    public System.IAsyncResult BeginReqMyAccountInfo(long playerID, bool playerIDSpecified, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("ReqMyAccountInfo", new object[] {
                    playerID,
                    playerIDSpecified}, callback, asyncState);
    }
    
    public CResMyAccountInfo EndReqMyAccountInfo(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((CResMyAccountInfo)(results[0]));
    }
    
    public void ReqMyAccountInfoAsync(long playerID, bool playerIDSpecified) {
        this.ReqMyAccountInfoAsync(playerID, playerIDSpecified, null);
    }
    
    public void ReqMyAccountInfoAsync(long playerID, bool playerIDSpecified, object userState) {
        if ((this.ReqMyAccountInfoOperationCompleted == null)) {
            this.ReqMyAccountInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReqMyAccountInfoOperationCompleted);
        }
        this.InvokeAsync("ReqMyAccountInfo", new object[] {
                    playerID,
                    playerIDSpecified}, this.ReqMyAccountInfoOperationCompleted, userState);
    }
    
    private void OnReqMyAccountInfoOperationCompleted(object arg) {
        if ((this.ReqMyAccountInfoCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.ReqMyAccountInfoCompleted(this, new ReqMyAccountInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ILoginService/ReqGetAccountFlag", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public CResGetAccountFlag ReqGetAccountFlag([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string token, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string appID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string dID, long playerID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool playerIDSpecified) {
        object[] results = this.Invoke("ReqGetAccountFlag", new object[] {
                    token,
                    appID,
                    dID,
                    playerID,
                    playerIDSpecified});
        return ((CResGetAccountFlag)(results[0]));
    }
    
    public System.IAsyncResult BeginReqGetAccountFlag(string token, string appID, string dID, long playerID, bool playerIDSpecified, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("ReqGetAccountFlag", new object[] {
                    token,
                    appID,
                    dID,
                    playerID,
                    playerIDSpecified}, callback, asyncState);
    }
    
    public CResGetAccountFlag EndReqGetAccountFlag(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((CResGetAccountFlag)(results[0]));
    }
    
    public void ReqGetAccountFlagAsync(string token, string appID, string dID, long playerID, bool playerIDSpecified) {
        this.ReqGetAccountFlagAsync(token, appID, dID, playerID, playerIDSpecified, null);
    }
    
    public void ReqGetAccountFlagAsync(string token, string appID, string dID, long playerID, bool playerIDSpecified, object userState) {
        if ((this.ReqGetAccountFlagOperationCompleted == null)) {
            this.ReqGetAccountFlagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReqGetAccountFlagOperationCompleted);
        }
        this.InvokeAsync("ReqGetAccountFlag", new object[] {
                    token,
                    appID,
                    dID,
                    playerID,
                    playerIDSpecified}, this.ReqGetAccountFlagOperationCompleted, userState);
    }
    
    private void OnReqGetAccountFlagOperationCompleted(object arg) {
        if ((this.ReqGetAccountFlagCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.ReqGetAccountFlagCompleted(this, new ReqGetAccountFlagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ILoginService/ReqWriteAccountFlag", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public CResWriteAccountFlag ReqWriteAccountFlag([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string token, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string appID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string dID, long playerID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool playerIDSpecified, byte flags, [System.Xml.Serialization.XmlIgnoreAttribute()] bool flagsSpecified) {
        object[] results = this.Invoke("ReqWriteAccountFlag", new object[] {
                    token,
                    appID,
                    dID,
                    playerID,
                    playerIDSpecified,
                    flags,
                    flagsSpecified});
        return ((CResWriteAccountFlag)(results[0]));
    }
    
    public System.IAsyncResult BeginReqWriteAccountFlag(string token, string appID, string dID, long playerID, bool playerIDSpecified, byte flags, bool flagsSpecified, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("ReqWriteAccountFlag", new object[] {
                    token,
                    appID,
                    dID,
                    playerID,
                    playerIDSpecified,
                    flags,
                    flagsSpecified}, callback, asyncState);
    }
    
    public CResWriteAccountFlag EndReqWriteAccountFlag(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((CResWriteAccountFlag)(results[0]));
    }
    
    public void ReqWriteAccountFlagAsync(string token, string appID, string dID, long playerID, bool playerIDSpecified, byte flags, bool flagsSpecified) {
        this.ReqWriteAccountFlagAsync(token, appID, dID, playerID, playerIDSpecified, flags, flagsSpecified, null);
    }
    
    public void ReqWriteAccountFlagAsync(string token, string appID, string dID, long playerID, bool playerIDSpecified, byte flags, bool flagsSpecified, object userState) {
        if ((this.ReqWriteAccountFlagOperationCompleted == null)) {
            this.ReqWriteAccountFlagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReqWriteAccountFlagOperationCompleted);
        }
        this.InvokeAsync("ReqWriteAccountFlag", new object[] {
                    token,
                    appID,
                    dID,
                    playerID,
                    playerIDSpecified,
                    flags,
                    flagsSpecified}, this.ReqWriteAccountFlagOperationCompleted, userState);
    }
    
    private void OnReqWriteAccountFlagOperationCompleted(object arg) {
        if ((this.ReqWriteAccountFlagCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.ReqWriteAccountFlagCompleted(this, new ReqWriteAccountFlagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ILoginService/ReqMercuryEventInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public MercuryEventInfo ReqMercuryEventInfo([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string token, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string appID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string deviceID, int serviceGroupID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool serviceGroupIDSpecified, long playerID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool playerIDSpecified) {
        object[] results = this.Invoke("ReqMercuryEventInfo", new object[] {
                    token,
                    appID,
                    deviceID,
                    serviceGroupID,
                    serviceGroupIDSpecified,
                    playerID,
                    playerIDSpecified});
        return ((MercuryEventInfo)(results[0]));
    }
    
    public System.IAsyncResult BeginReqMercuryEventInfo(string token, string appID, string deviceID, int serviceGroupID, bool serviceGroupIDSpecified, long playerID, bool playerIDSpecified, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("ReqMercuryEventInfo", new object[] {
                    token,
                    appID,
                    deviceID,
                    serviceGroupID,
                    serviceGroupIDSpecified,
                    playerID,
                    playerIDSpecified}, callback, asyncState);
    }
    
    public MercuryEventInfo EndReqMercuryEventInfo(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((MercuryEventInfo)(results[0]));
    }
    
    public void ReqMercuryEventInfoAsync(string token, string appID, string deviceID, int serviceGroupID, bool serviceGroupIDSpecified, long playerID, bool playerIDSpecified) {
        this.ReqMercuryEventInfoAsync(token, appID, deviceID, serviceGroupID, serviceGroupIDSpecified, playerID, playerIDSpecified, null);
    }
    
    public void ReqMercuryEventInfoAsync(string token, string appID, string deviceID, int serviceGroupID, bool serviceGroupIDSpecified, long playerID, bool playerIDSpecified, object userState) {
        if ((this.ReqMercuryEventInfoOperationCompleted == null)) {
            this.ReqMercuryEventInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReqMercuryEventInfoOperationCompleted);
        }
        this.InvokeAsync("ReqMercuryEventInfo", new object[] {
                    token,
                    appID,
                    deviceID,
                    serviceGroupID,
                    serviceGroupIDSpecified,
                    playerID,
                    playerIDSpecified}, this.ReqMercuryEventInfoOperationCompleted, userState);
    }
    
    private void OnReqMercuryEventInfoOperationCompleted(object arg) {
        if ((this.ReqMercuryEventInfoCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.ReqMercuryEventInfoCompleted(this, new ReqMercuryEventInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    public new void CancelAsync(object userState) {
        base.CancelAsync(userState);
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1590.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/TalionLoginServer")]
public class CResLoginData {
    
    private long aIDXField;
    
    private bool aIDXFieldSpecified;
    
    private byte errorResultField;
    
    private bool errorResultFieldSpecified;
    
    private bool firstLoginField;
    
    private bool firstLoginFieldSpecified;
    
    private int loginKeyField;
    
    private bool loginKeyFieldSpecified;
    
    public long AIDX {
        get {
            return this.aIDXField;
        }
        set {
            this.aIDXField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AIDXSpecified {
        get {
            return this.aIDXFieldSpecified;
        }
        set {
            this.aIDXFieldSpecified = value;
        }
    }
    
    public byte ErrorResult {
        get {
            return this.errorResultField;
        }
        set {
            this.errorResultField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ErrorResultSpecified {
        get {
            return this.errorResultFieldSpecified;
        }
        set {
            this.errorResultFieldSpecified = value;
        }
    }
    
    public bool FirstLogin {
        get {
            return this.firstLoginField;
        }
        set {
            this.firstLoginField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool FirstLoginSpecified {
        get {
            return this.firstLoginFieldSpecified;
        }
        set {
            this.firstLoginFieldSpecified = value;
        }
    }
    
    public int LoginKey {
        get {
            return this.loginKeyField;
        }
        set {
            this.loginKeyField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LoginKeySpecified {
        get {
            return this.loginKeyFieldSpecified;
        }
        set {
            this.loginKeyFieldSpecified = value;
        }
    }
}
