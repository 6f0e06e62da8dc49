/// <summary>
/// Declares two link callback interfaces, a property-changed delegate and eArgument, whose _1 to _5
/// equal 0 to 4.
/// </summary>
public enum eArgument
{
    _1,
    _2,
    _3,
    _4,
    _5
}

public interface SingularDeferredDeepLinkHandler
{
    void OnDeferredDeepLink(string deepLink);
}

public interface SingularLinkHandler
{
    void OnSingularLinkResolved(SingularLinkParams linkParams);
}

public delegate void SROptionsPropertyChanged(object sender, string propertyName);
