/*
 * Checks the runtime helpers the forms use: integer and float parsing, Format specifiers, string
 * and Soundex helpers, locale values, rounding and byte sets, then the metaclass services, namely
 * class lookup from type handles, class names and parents, method and field lookup, the
 * free-notification hook and message dispatch by ID. Each test calls static helpers directly; the
 * locale values in SysUtils and the VCLFreeNotify hook are shared static state.
 */
using System;
using System.Globalization;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Xunit;
using RtlSystem = Elrevia.Delphi.Units.System;

namespace Tests
{
    public class RuntimeTests
    {
        [Fact]
        public void IntegerTextRoundTrips()
        {
            // Leading blanks are skipped and a $ prefix reads hexadecimal, so "$FF" is 255.
            Assert.Equal(-42, SysUtils.StrToInt(" -42"));
            Assert.Equal(255, SysUtils.StrToInt("$FF"));
            Assert.Equal("-42", SysUtils.IntToStr(-42));
            Assert.Equal(7, SysUtils.StrToIntDef("x", 7));
            // 2147483648 is one past Int32.MaxValue, so parsing fails instead of wrapping.
            Assert.False(SysUtils.TryStrToInt("2147483648", out _));
            int code = 0;
            // Parsing stops at the first bad character: "12a" gives 12 and sets code to 3, the
            // 1-based position of 'a'.
            Assert.Equal(12, RtlSystem.ValInt32("12a", ref code));
            Assert.Equal(3, code);
            var e = Assert.Throws<EConvertError>(() => SysUtils.StrToInt("12a"));
            // The conversion error quotes the input in its message.
            Assert.Equal("'12a' is not a valid integer value", e.Message);
        }

        [Fact]
        public void FloatTextUsesTheLocaleSeparator()
        {
            // The separator comes from SysUtils.DecimalSeparator, so the text is built from it
            // rather than written with a fixed '.'.
            string text = "1" + SysUtils.DecimalSeparator + "5";
            Assert.Equal(1.5, SysUtils.StrToFloat(text));
            Assert.True(SysUtils.TryStrToFloat("-2e3", out double value));
            Assert.Equal(-2000, value);
            // Trailing characters make the whole text fail, even after a valid number.
            Assert.False(SysUtils.TryStrToFloat("1" + SysUtils.DecimalSeparator + "5x", out _));
            var e = Assert.Throws<EConvertError>(() => SysUtils.StrToFloat("abc"));
            Assert.Equal("'abc' is not a valid floating point value", e.Message);
        }

        [Fact]
        public void FormatTurnsSpecifiersIntoText()
        {
            // %4d right-aligns 42 in four characters, and %% gives a literal percent sign.
            Assert.Equal("[  42|abc|100%]", SysUtils.Format("[%4d|%s|%d%%]", 42, "abc", 100));
            // An index before the colon picks the argument, so %1:s takes "b" first.
            Assert.Equal("b a", SysUtils.Format("%1:s %0:s", "a", "b"));
            // %.2f rounds 3.14159 to two decimals with the locale separator, and %x writes
            // uppercase hex.
            Assert.Equal("3" + SysUtils.DecimalSeparator + "14", SysUtils.Format("%.2f", 3.14159));
            Assert.Equal("FF", SysUtils.Format("%x", 255));
            string result = null;
            SysUtils.FmtStr(ref result, "%s-%s", "x", "y");
            Assert.Equal("x-y", result);
            var buffer = new StringBuilder("<");
            // FormatBuf appends to the existing builder: "<" plus "12>" gives "<12>", and the
            // returned 4 matches that final length.
            Assert.Equal(4u, SysUtils.FormatBuf(ref buffer, "%d>", 3, 12));
            Assert.Equal("<12>", buffer.ToString());
            // An unknown specifier throws FormatException rather than EConvertError.
            var e = Assert.Throws<FormatException>(() => SysUtils.Format("%q", 1));
            Assert.Equal("Invalid format string", e.Message);
        }

        [Fact]
        public void StringHelpers()
        {
            // StrCompare returns only the sign: a prefix sorts first, "b" sorts after "abc", and
            // null equals an empty string.
            Assert.Equal(-1, RtlSystem.StrCompare("ab", "abc"));
            Assert.Equal(1, RtlSystem.StrCompare("b", "abc"));
            Assert.Equal(0, RtlSystem.StrCompare(null, ""));
            // StrCopy counts from 1 and clips the count at the end: index 5 of "abcdef" is 'e', so
            // asking for 10 characters yields "ef"; index 0 acts like 1, and an index past the end
            // gives "".
            Assert.Equal("ef", RtlSystem.StrCopy("abcdef", 5, 10));
            Assert.Equal("ab", RtlSystem.StrCopy("abcdef", 0, 2));
            Assert.Equal("", RtlSystem.StrCopy("abc", 4, 1));
            Assert.Equal("x", RtlSystem.CharToStr('x'));
            Assert.Equal('Q', RtlSystem.UpCase('q'));
            // A quote character inside the text is doubled within the added quotes.
            Assert.Equal("'it''s'", SysUtils.QuotedStr("it's", '\''));
        }

        [Fact]
        public void StrUtilsSoundexAndResemblance()
        {
            Assert.Equal("abab", StrUtils.DupeString("ab", 2));
            // A negative count gives an empty string.
            Assert.Equal("", StrUtils.DupeString("ab", -1));
            // Soundex keeps the first letter and codes the consonants after it: Robert gives R163,
            // a lone letter is padded with zeros to A000, and a length of 3 cuts Tymczak's T522 to
            // T52.
            Assert.Equal("R163", StrUtils.Soundex("Robert", TSoundexLength.FourCharacters));
            Assert.Equal("A000", StrUtils.Soundex("A", TSoundexLength.FourCharacters));
            Assert.Equal("T52", StrUtils.Soundex("Tymczak", (TSoundexLength)3));
            // Similarity compares the codes: Rupert is also R163 while Rubin is R150, and Ashcraft
            // and Ashcroft share A261.
            Assert.True(StrUtils.SoundexSimilar("Robert", "Rupert", TSoundexLength.FourCharacters));
            Assert.False(StrUtils.SoundexSimilar("Robert", "Rubin", TSoundexLength.FourCharacters));
            Assert.True(StrUtils.AnsiResemblesProc("Ashcraft", "Ashcroft"));
        }

        [Fact]
        public void LocaleSettingsAfterTheUnitStarts()
        {
            var culture = CultureInfo.CurrentCulture;
            // The unit fills its separators and names from the current culture when it starts, so
            // each value is compared with the matching culture field; month index 11 is the
            // twelfth month and day index 0 is Sunday.
            Assert.Equal(culture.NumberFormat.NumberDecimalSeparator, SysUtils.DecimalSeparator);
            Assert.Equal(culture.NumberFormat.NumberGroupSeparator, SysUtils.ThousandSeparator);
            Assert.Equal(culture.DateTimeFormat.DateSeparator, SysUtils.DateSeparator);
            Assert.Equal(culture.DateTimeFormat.MonthNames[11], SysUtils.LongMonthNames[11]);
            Assert.Equal(culture.DateTimeFormat.AbbreviatedDayNames[0], SysUtils.ShortDayNames[0]);
            Assert.True(RtlSystem.TraditionalClassNames);
            // Minutes mm become nn, tt becomes ampm and fractional fff becomes zzz, while
            // yyyy/MM/dd passes through unchanged.
            Assert.Equal("h:nn ampm", SysUtils.ConvertClrDateTimeFormat("h:mm tt"));
            Assert.Equal("yyyy/MM/dd zzz", SysUtils.ConvertClrDateTimeFormat("yyyy/MM/dd fff"));
        }

        [Fact]
        public void TruncAndIntRoundTowardZero()
        {
            // Both round toward zero; Trunc returns an integer and Int returns a double.
            Assert.Equal(-2, RtlSystem.Trunc(-2.7));
            Assert.Equal(2, RtlSystem.Trunc(2.7));
            Assert.Equal(-2.0, RtlSystem.Int(-2.7));
            Assert.Equal(3.0, RtlSystem.Int(3.99));
        }

        [Fact]
        public void SetsHoldTheirBits()
        {
            // A negative size gives an empty set.
            Assert.Empty(RtlSystem.NewSet(-1));
            byte[] set = null;
            // A null set is allocated with the given byte count. Element 10 sets bit 2 of byte 1,
            // which gives 4; element 16 lies past the two bytes' bits 0 to 15 and is dropped.
            RtlSystem.SetInclude(ref set, 10, 2);
            RtlSystem.SetInclude(ref set, 16, 2);
            Assert.Equal(new byte[] { 0, 4 }, set);
        }
    }
}

namespace Tests
{
    public class MetaclassTests
    {
        /// <summary>
        /// Dispatch reads the ID field to choose a handler, and the handler writes Answer so the
        /// test can see that it ran.
        /// </summary>
        class Message { public int ID; public string Answer; }
        class Handler
        {
            /// <summary>
            /// Marks Seven as the handler for ID 7; it receives the message by ref as an object.
            /// </summary>
            [MessageMethod(7)]
            void Seven(ref object message) { ((Message)message).Answer = "seven"; }
        }

        [Fact]
        public void LookupsAnswerTheClassesOwnMetaclass()
        {
            var handle = typeof(HitTest.TWinForm).TypeHandle;
            TObjectClass meta = RtlSystem.GetMetaFromHandle(handle);
            // The form class has one metaclass instance, and all three handle lookups return it.
            Assert.Same(HitTest.TWinForm.MetaTWinForm.Instance, meta);
            Assert.Same(meta, RtlSystem.GetClassFromHandle(handle));
            Assert.Same(meta, RtlSystem.GetMetaType(handle));
            var color = new Balloon.TColorProp();
            Assert.Same(Balloon.TColorProp.MetaTColorProp.Instance, color.ClassType());
            // ClassOf and GetMetaTypeOfObject return the same metaclass for an instance.
            Assert.Same(RtlSystem.ClassOf(color), RtlSystem.GetMetaTypeOfObject(color));
        }

        [Fact]
        public void TColorPropAnswersItsObjectServices()
        {
            // Runs the static constructor of SysUtils before the metaclass calls below.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            var meta = Balloon.TColorProp.MetaTColorProp.Instance;
            Assert.Equal("TColorProp", Balloon.TColorProp.ClassName(meta));
            // ClassNameIs ignores case.
            Assert.True(Balloon.TColorProp.ClassNameIs(meta, "tcolorprop"));
            TObjectClass parent = Balloon.TColorProp.ClassParent(meta);
            // The parent metaclass maps to System.Object, so TColorProp's parent is the root
            // class.
            Assert.Equal(typeof(object), TObjectHelper.ClassInfo(parent));
            Assert.Equal(typeof(Balloon.TColorProp), Balloon.TColorProp.ClassInfo(meta));
            Assert.True(Balloon.TColorProp.InheritsFrom(meta, parent));
            Assert.False(TObjectHelper.InheritsFrom(parent, meta));
            // Method lookup ignores case, but MethodName returns the declared "Free"; an unknown
            // name gives null.
            var free = Balloon.TColorProp.MethodAddress(meta, "free");
            Assert.Equal("Free", Balloon.TColorProp.MethodName(meta, free));
            Assert.Null(Balloon.TColorProp.MethodAddress(meta, "NoSuchMethod"));
            var color = new Balloon.TColorProp { Value = 3 };
            // FieldAddress returns a reflection FieldInfo, here for the field behind Value.
            Assert.Equal(3, ((System.Reflection.FieldInfo)color.FieldAddress("value")).GetValue(color));
            object freed = null;
            // VCLFreeNotify is static, so it is cleared in finally to keep the hook from reaching
            // other tests.
            RtlSystem.VCLFreeNotify = o => freed = o;
            try { color.Free(); } finally { RtlSystem.VCLFreeNotify = null; }
            Assert.Same(color, freed);
        }

        [Fact]
        public void DispatchCallsTheMethodOfTheMessageID()
        {
            object message = new Message { ID = 7 };
            // Dispatch finds Seven from the message's ID 7 and calls it.
            TObjectHelper.Dispatch(new Handler(), ref message);
            Assert.Equal("seven", ((Message)message).Answer);
            object other = new Message { ID = 8 };
            // With no handler for ID 8, Dispatch returns without touching the message.
            new Balloon.TColorProp().Dispatch(ref other);
            Assert.Null(((Message)other).Answer);
        }
    }
}
