using System;
using System.Reflection;

namespace Elrevia.Delphi
{
    /// <summary>
    ///        The interface that enables objects to receive a FreeNotification when the instance is about to be
    ///        destroyed.
    /// </summary>
    public interface IFreeNotify
    {
        /// <summary>
        /// Called when an instance is about to be destroyed.
        /// </summary>
        void BeforeFree();
    }

    /// <summary>
    ///        The interface that enables proxy support for classes and their member, used when directly (early
    ///        binding) accessing CLR classes and methods.
    ///        AClass - The class for which to look for the function.
    ///        Name - The name of the method we're retrieving.
    ///        Code - The retrieved method pointer.
    ///        Returns True if the method was found.
    /// </summary>
    public interface IProxySystemSupport
    {
        bool GetMethodAddress([TAliasType(typeof(TObjectClass))] TObjectClass AClass, [System.Runtime.InteropServices.In] string AName, out System.Reflection.MemberInfo ACode);
    }

    /// <summary>
    /// Receives the instance whose destruction is being announced, matching IFreeNotify.BeforeFree
    /// on the object itself.
    /// </summary>
    public delegate void TVCLFreeNotify(object AInstance);
    /// <summary>
    /// Given the CLR type and a proposed name, returns the class name to report for that type.
    /// </summary>
    public delegate string TVCLGetClassName(System.Type AType, string ASuggestedName);
    /// <summary>
    /// Hook that applies a user-interface language override; SysUtils.Initialization installs
    /// InitLocaleOverride here.
    /// </summary>
    public delegate void TVCLInitLocaleOverride();

    /// <summary>
    /// Parameterless callback with no result.
    /// </summary>
    public delegate void _FinalizeHandler();
}
