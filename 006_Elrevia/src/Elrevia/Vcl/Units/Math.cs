using System;
using System.Windows.Forms;

using Elrevia.Vcl;
using System.Runtime.CompilerServices;

using SysUtils = Elrevia.Vcl.SysUtils;

namespace Elrevia.Vcl.Units
{
	public sealed class Math
	{
		public static readonly float MinSingle = float.MinValue;
		
		public static readonly float MaxSingle = float.MaxValue;
		
		public static readonly double MinDouble = double.MinValue;

		public static readonly double MaxDouble = double.MaxValue;

		/// <summary>
		/// Extended has no wider .NET type here, so its limits equal the double limits.
		/// </summary>
		public static readonly double MinExtended = double.MinValue;

		public static readonly double MaxExtended = double.MaxValue;

		/// <summary>
		/// MinComp is one above long.MinValue, so the range is symmetric and MinComp == -MaxComp.
		/// </summary>
		public static readonly long MinComp = -9223372036854775807;

		public static readonly long MaxComp = 9223372036854775807;

		/// <summary>
		/// Absolute tolerances; they only suit values near magnitude 1.
		/// </summary>
		internal static readonly double TinyTolerance = 1e-15;

		internal static readonly double SmallTolerance = 1e-12;

		static Math()
		{
			// Forces these units' static constructors to run first, so their state exists before
			// InitializeState.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysConst).TypeHandle);
			InitializeState();
		}

		public static void InitializeState()
		{
		}
	}
}
