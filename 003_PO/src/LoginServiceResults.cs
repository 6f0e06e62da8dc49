// The result classes and completion arguments that LoginService.cs (the SOAP client of the login
// web service) names and does not hold, written in the form of the rest of that client.


[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/TalionLoginServer")]
public class CResLoginHIVEData {
}

/// <summary>
/// The XmlType namespace is how the XML serializer matches the service's elements to these classes,
/// so it has to stay the same as the service's data contract namespace.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/TalionLoginServer")]
public class CResGetServerGroupInfo {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/TalionLoginServer")]
public class CResMyAccountInfo {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/TalionLoginServer")]
public class CResGetAccountFlag {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/TalionLoginServer")]
public class CResWriteAccountFlag {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/TalionLoginServer")]
public class MercuryEventInfo {
}

/// <summary>
/// Completion arguments of the asynchronous Version_Login call. results is the array the SOAP
/// client hands over, and the call's return value is at index 0.
/// </summary>
public class Version_LoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    /// <summary>
    /// These are internal, so only the client in this assembly builds them. The results array is
    /// stored as given, not copied.
    /// </summary>
    internal Version_LoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public string Result {
        get {
            // When the call failed, this throws a TargetInvocationException wrapping Error. When
            // it was cancelled, it throws InvalidOperationException. So results[0] is read only
            // after a successful call.
            this.RaiseExceptionIfNecessary();
            // A null element gives a null string. An element of another type throws
            // InvalidCastException.
            return ((string)(this.results[0]));
        }
    }
}

/// <summary>
/// Every class below follows the same rule: the first element of results, cast to that call's
/// result class.
/// </summary>
public class ReqLoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal ReqLoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public CResLoginData Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((CResLoginData)(this.results[0]));
        }
    }
}

public class ReqLoginByHIVECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal ReqLoginByHIVECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public CResLoginHIVEData Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((CResLoginHIVEData)(this.results[0]));
        }
    }
}

public class ReqGetServerGroupInfosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal ReqGetServerGroupInfosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public CResGetServerGroupInfo Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((CResGetServerGroupInfo)(this.results[0]));
        }
    }
}

/// <summary>
/// This gives the same result class as ReqGetServerGroupInfosCompletedEventArgs.
/// </summary>
public class ReqGetServerGroupInfosByHiveCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal ReqGetServerGroupInfosByHiveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public CResGetServerGroupInfo Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((CResGetServerGroupInfo)(this.results[0]));
        }
    }
}

public class ReqMyAccountInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal ReqMyAccountInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public CResMyAccountInfo Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((CResMyAccountInfo)(this.results[0]));
        }
    }
}

public class ReqGetAccountFlagCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal ReqGetAccountFlagCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public CResGetAccountFlag Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((CResGetAccountFlag)(this.results[0]));
        }
    }
}

public class ReqWriteAccountFlagCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal ReqWriteAccountFlagCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public CResWriteAccountFlag Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((CResWriteAccountFlag)(this.results[0]));
        }
    }
}

public class ReqMercuryEventInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal ReqMercuryEventInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public MercuryEventInfo Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((MercuryEventInfo)(this.results[0]));
        }
    }
}
