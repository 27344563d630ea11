// Типы событий асинхронных вызовов web-сервисов Reference.cs

public delegate void GetLinkToUpdateCompletedEventHandler(object sender, GetLinkToUpdateCompletedEventArgs e);

public partial class GetLinkToUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    /// <summary>
    /// The results array is not kept; only the exception, cancelled flag and user state reach the
    /// base class.
    /// </summary>
    internal GetLinkToUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
    }
}

/// <summary>
/// Handlers get these arguments when a CheckINN call completes.
/// </summary>
public delegate void CheckINNCompletedEventHandler(object sender, CheckINNCompletedEventArgs e);

public partial class CheckINNCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    /// <summary>
    /// As above, the result array is dropped here.
    /// </summary>
    internal CheckINNCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
    }
}
