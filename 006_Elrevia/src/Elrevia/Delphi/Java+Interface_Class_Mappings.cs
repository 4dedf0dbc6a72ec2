using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Elrevia.Vcl;

namespace Elrevia.Delphi
{
	public interface IFreeNotify
	{
		void BeforeFree();
	}

	/// <summary>
	/// Receives the instance being freed, so a handler can drop references to it.
	/// </summary>
	public delegate void TVCLFreeNotify(object AInstance);
	
	/// <summary>
	/// Returns the class name to use, given the type and a suggested name.
	/// </summary>
	public delegate string TVCLGetClassName(System.Type AType, string ASuggestedName);

	public delegate void TVCLInitLocaleOverride();
    

	public delegate void _FinalizeHandler();

    public interface IProxySystemSupport
	{
		bool GetMethodAddress([TAliasType(typeof(ClassReference))] ClassReference AClass, [In] string AName, out System.Reflection.MemberInfo ACode);
	}
}
