/*
 * Supplies two fixed floating-point tolerances and an empty static initialization method.
 */
using System;
using System.Windows.Forms;

using Elrevia.Vcl;
using System.Runtime.CompilerServices;

using SysUtils = Elrevia.Vcl.Units.SysUtils;

namespace Elrevia.Vcl.Units
{
	public sealed partial class Math
	{
		/// <summary>
		/// Static readonly rather than const, so callers read the value at run time instead of
		/// embedding it.
		/// </summary>
		internal static readonly double TinyTolerance = 1e-15;

		internal static readonly double SmallTolerance = 1e-12;

		public static void InitializeState()
		{
		}
	}
}
