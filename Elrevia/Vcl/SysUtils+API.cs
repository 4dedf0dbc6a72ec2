/*
 * Holds one _cpinfo value in an internal struct with no other members or behavior.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Elrevia.Delphi;
using Elrevia.Vcl;
using System.Runtime.CompilerServices;

using Math = Elrevia.Vcl.Units.Math;
using SysUtils = Elrevia.Vcl.Units.SysUtils;

namespace Elrevia.Vcl
{
	/// <summary>
	/// Auto layout lets the runtime order fields, so this struct cannot be marshaled to native
	/// code.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct AnsiCodePageState
	{
		public _cpinfo AnsiCPInfo;
	}

}
