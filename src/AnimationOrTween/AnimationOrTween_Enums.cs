using UnityEngine;

namespace AnimationOrTween
{
    // Note: Do not reorder these! Serialization is done by value.
    public enum Trigger
    {
        /// <summary>
        /// The values are the declaration positions 0-13, so adding one anywhere but the end shifts
        /// every saved trigger.
        /// </summary>
        OnClick,
        OnHover,
        OnPress,
        OnHoverTrue,
        OnHoverFalse,
        OnPressTrue,
        OnPressFalse,
        OnActivate,
        OnActivateTrue,
        OnActivateFalse,
        OnDoubleClick,
        OnSelect,
        OnSelectTrue,
        OnSelectFalse
    }

    // Note: Do not reorder these! Serialization is done by value.
    public enum Direction
    {
        /// <summary>
        /// The sign gives the play direction; 0 flips whichever direction is current.
        /// </summary>
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }

    // Note: Do not reorder these! Serialization is done by value.
    public enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay = 1,
    }

    // Note: Do not reorder these! Serialization is done by value.
    public enum DisableCondition
    {
        /// <summary>
        /// The signs match Direction, so -1 and 1 disable after a reverse or forward play.
        /// </summary>
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }
}
