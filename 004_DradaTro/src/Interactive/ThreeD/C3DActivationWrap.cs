/*
 * Declares the activation and deactivation option enums for 3D content. C3DActivationInfoWrap is a
 * plain managed record that groups one value of each enum with two display flags. Nothing here
 * holds a native pointer or needs disposal.
 */
using TellevikPDFCore.Interactive.ThreeD;
using DradaTro.Base.Object;

namespace DradaTro.Interactive.ThreeD
{
    public enum ET3DWrapActivationCircumstance
    {
        /// <summary>
        /// Every enum here starts at 0 with its Unknown or Undefined member, so a fresh
        /// C3DActivationInfoWrap holds those values until it is set.
        /// </summary>
        Unknown = 0,
        OnOpen = 1,
        OnPage = 2,
        OnAnnot = 3,
        OnUser = 4
    };
    public enum ET3DWrapActivationState
    {
        Undefined = 0,
        Manualy = 1,
        Live = 2,
        Deferred = 3,
        Activated = 4,
        Error = 5
    };
    public enum ET3DWrapDeactivationCircumstance
    {
        Unknown = 0,
        OnClose = 1,
        OnPage = 2,
        OnAnnot = 3,
        OnUser = 4
    };
    public enum ET3DWrapDeactivationState
    {
        Undefined = 0,
        Manualy = 1,
        Normal = 2,
        Error = 3
    };

    /// <summary>
    /// The fields are public and unchecked, so any enum value, including one outside the named
    /// members, can be stored.
    /// </summary>
    public class C3DActivationInfoWrap
    {
        public ET3DWrapActivationCircumstance actCircumstance;
        public ET3DWrapActivationState actState;
        public ET3DWrapDeactivationCircumstance deactCircumstance;
        public ET3DWrapDeactivationState deactState;
        public bool isToolbarShow;
        public bool isNavigationShow;
    }
}
