using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1590.0")]
public delegate void ReqGetAccountFlagCompletedEventHandler(object sender, ReqGetAccountFlagCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1590.0")]
public delegate void ReqGetServerGroupInfosByHiveCompletedEventHandler(object sender, ReqGetServerGroupInfosByHiveCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1590.0")]
public delegate void ReqGetServerGroupInfosCompletedEventHandler(object sender, ReqGetServerGroupInfosCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1590.0")]
public delegate void ReqLoginByHIVECompletedEventHandler(object sender, ReqLoginByHIVECompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1590.0")]
public delegate void ReqLoginCompletedEventHandler(object sender, ReqLoginCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1590.0")]
public delegate void ReqMercuryEventInfoCompletedEventHandler(object sender, ReqMercuryEventInfoCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1590.0")]
public delegate void ReqMyAccountInfoCompletedEventHandler(object sender, ReqMyAccountInfoCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1590.0")]
public delegate void ReqWriteAccountFlagCompletedEventHandler(object sender, ReqWriteAccountFlagCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1590.0")]
public delegate void Version_LoginCompletedEventHandler(object sender, Version_LoginCompletedEventArgs e);
