using UnityEngine;

namespace ChartboostSDK
{
    /// <summary>
    /// Each value is set explicitly, 0 to 3; keep them stable when adding codes.
    /// </summary>
    public enum CBClickError
    {
        //! @abstract An error occured while attempting to handle the click, likely due to a malformed URI
        UriInvalid = 0,
        //! @abstract An attempt was made to open a URI that is not handled by any application on the device
        UriUnrecognized = 1,
        //! @abstract The AgeGate could not be presented
        //! @discussion This can occur if additional click interactions are injected while the gate is visible
        AgeGateFailure = 2,
        //! @abstract An internal error occurred
        Internal = 3,
    };
}
