using System.Resources;

using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	[TSubrange]
	[TUInt32Subrange(1u, 2147483647u, typeof(uint))]
	public enum TSoundexLength : uint
	{
		MinValue = 1,
		MaxValue = 2147483647,
	}
}
