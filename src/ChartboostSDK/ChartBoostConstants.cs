using UnityEngine;

namespace ChartboostSDK
{
    /**
 * A enum that handles the setting of either show, hide or show and stretch the status bar
 * in addition to resizing the Unity view if deemed necessary.
 */
    //! @abstract Listing which enum that handles the setting of either show, hide or show and stretch the status bar.

    public enum CBStatusBarBehavior
    {
        //! @abstract Default behavior. SDK must be told otherwise about how to handle the status bar
        Ignore = 0,
        //! @abstract Status bar will be enabled, but size will be unchanged
        RespectButtons = 1,
        //! @abstract Status bar will be enabled and view size will be adjusted accordingly
        Respect = 2
    }

    /**
 * A enum that specifies the type of tracking level
 */
    //! @abstract Listing which enum that specifies the type of tracking level.
    public enum CBLevelType
    {
        //! @abstract end-game score level type
        HIGHEST_LEVEL_REACHED = 1,
        //! @abstract location based level type
        CURRENT_AREA = 2,
        //! @abstract Character level type
        CHARACTER_LEVEL = 3,
        //! @abstract Other sequential level type
        OTHER_SEQUENTIAL = 4,
        //! @abstract Other non-sequential level type
        OTHER_NONSEQUENTIAL = 5
    }
}
